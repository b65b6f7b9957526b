namespace att.business.bi
{
	///<summary>
	/// 表[AttFingerPrint]的中文类型值对象的字段名集。
	///</summary>
	public struct AttFingerPrintCnColumn
	{
		public const string ATTFINGERPRINTID = "指纹信息编号" ;
		public const string EMPLOYEEID = "员工编号" ;
		public const string FINGERINDEX = "指纹索引" ;
		public const string TEXTPRINT = "文本指纹" ;
		public const string IMAGEPRINT = "图片指纹" ;
		public const string DESCRIPTION = "备注" ;
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attfingerprintid] 指纹信息编号 */
			AttFingerPrintCnColumn.ATTFINGERPRINTID,
			/* 1 [employeeid] 员工编号 */
			AttFingerPrintCnColumn.EMPLOYEEID,
			/* 2 [fingerindex] 指纹索引 */
			AttFingerPrintCnColumn.FINGERINDEX,
			/* 3 [textprint] 文本指纹 */
			AttFingerPrintCnColumn.TEXTPRINT,
			/* 4 [imageprint] 图片指纹 */
			AttFingerPrintCnColumn.IMAGEPRINT,
			/* 5 [description] 备注 */
			AttFingerPrintCnColumn.DESCRIPTION
		};
	}
}
