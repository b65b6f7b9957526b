namespace att.business.bi
{
	///<summary>
	/// 表[AttFacialFeature]的中文类型值对象的字段名集。
	///</summary>
	public struct AttFacialFeatureCnColumn
	{
		public const string ATTFACIALFEATUREID = "脸部特征编号" ;
		public const string EMPLOYEEID = "员工编号" ;
		public const string FACIALFEATURE = "脸部特征码" ;
		public const string PHOTO = "照片" ;
		public const string DESCRIPTION = "备注" ;
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attfacialfeatureid] 脸部特征编号 */
			AttFacialFeatureCnColumn.ATTFACIALFEATUREID,
			/* 1 [employeeid] 员工编号 */
			AttFacialFeatureCnColumn.EMPLOYEEID,
			/* 2 [facialfeature] 脸部特征码 */
			AttFacialFeatureCnColumn.FACIALFEATURE,
			/* 3 [photo] 照片 */
			AttFacialFeatureCnColumn.PHOTO,
			/* 4 [description] 备注 */
			AttFacialFeatureCnColumn.DESCRIPTION
		};
	}
}
