namespace att.business.bi
{
	///<summary>
	/// 表[AttFingerPrint]的英文类型值对象的字段名集。
	///</summary>
	public struct AttFingerPrintEnColumn
	{
		public const string ATTFINGERPRINTID = "attfingerprintid" ;
		public const string EMPLOYEEID = "employeeid" ;
		public const string FINGERINDEX = "fingerindex" ;
		public const string TEXTPRINT = "textprint" ;
		public const string IMAGEPRINT = "imageprint" ;
		public const string DESCRIPTION = "description" ;
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attfingerprintid] 指纹信息编号 */
			AttFingerPrintEnColumn.ATTFINGERPRINTID,
			/* 1 [employeeid] 员工编号 */
			AttFingerPrintEnColumn.EMPLOYEEID,
			/* 2 [fingerindex] 指纹索引 */
			AttFingerPrintEnColumn.FINGERINDEX,
			/* 3 [textprint] 文本指纹 */
			AttFingerPrintEnColumn.TEXTPRINT,
			/* 4 [imageprint] 图片指纹 */
			AttFingerPrintEnColumn.IMAGEPRINT,
			/* 5 [description] 备注 */
			AttFingerPrintEnColumn.DESCRIPTION
		};
	}
}
