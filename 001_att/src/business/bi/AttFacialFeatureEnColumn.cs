namespace att.business.bi
{
	///<summary>
	/// 表[AttFacialFeature]的英文类型值对象的字段名集。
	///</summary>
	public struct AttFacialFeatureEnColumn
	{
		public const string ATTFACIALFEATUREID = "attfacialfeatureid" ;
		public const string EMPLOYEEID = "employeeid" ;
		public const string FACIALFEATURE = "facialfeature" ;
		public const string PHOTO = "photo" ;
		public const string DESCRIPTION = "description" ;
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attfacialfeatureid] 脸部特征编号 */
			AttFacialFeatureEnColumn.ATTFACIALFEATUREID,
			/* 1 [employeeid] 员工编号 */
			AttFacialFeatureEnColumn.EMPLOYEEID,
			/* 2 [facialfeature] 脸部特征码 */
			AttFacialFeatureEnColumn.FACIALFEATURE,
			/* 3 [photo] 照片 */
			AttFacialFeatureEnColumn.PHOTO,
			/* 4 [description] 备注 */
			AttFacialFeatureEnColumn.DESCRIPTION
		};
	}
}
