/*
 * Maps the four position pay factor columns to their Chinese captions; members with the same name
 * in the two structs refer to the same field.
 */
namespace hr.business.bi
{
	#region  字段常量定义

	public struct PositionFactorRefEnColumn
	{
		// 岗薪系数编号
		public const string POSITIONFACTORREFID="positionfactorrefid";
		// 岗薪系数名称
		public const string FACTORNAME="factorname";
		// 岗位薪资
		public const string POSITIONPAY="positionpay";
		// 备注
		public const string DESCRIPTION="description";
		
		/// <summary>
		/// Uses the same order as PositionFactorRefCnColumn.Columns, so index 2 is positionpay here
		/// and 岗位薪资 there.
		/// </summary>
		public static readonly string[] Columns={POSITIONFACTORREFID,FACTORNAME,POSITIONPAY,DESCRIPTION};
	}

	public struct PositionFactorRefCnColumn
	{
		// 岗薪系数编号
		public const string POSITIONFACTORREFID="岗薪系数编号";
		// 岗薪系数名称
		public const string FACTORNAME="岗薪系数名称";
		// 岗位薪资
		public const string POSITIONPAY="岗位薪资";
		// 备注
		public const string DESCRIPTION="备注";

		public static readonly string[] Columns={POSITIONFACTORREFID,FACTORNAME,POSITIONPAY,DESCRIPTION};
	}
	#endregion
}
