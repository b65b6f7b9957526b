/*
 * Chinese labels for the nine insurance effect fields, in the same Columns order as
 * InsuranceEffectEnColumn.Columns.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键InsuranceEffectID
	/// </summary>
	public struct InsuranceEffectCnColumn 
	{
		public const string INSURANCEEFFECTID = "投保编号";
		/// <summary>
		/// Same text as InsuranceRegisterCnColumn.INSURANCEREGISTERID, and PERSONALAMOUNT and
		/// COMPANYAMOUNT repeat labels used by the insurance and register structs.
		/// </summary>
		public const string INSURANCEREGISTERID = "登记编号";
		public const string EFFECTDATE = "投保日期";
		public const string EXPIRATIONDATE = "失效日期";
		public const string AMOUNT = "投保基数";
		public const string PERSONALAMOUNT = "个人支付金额";
		public const string COMPANYAMOUNT = "公司支付金额";
		public const string SALARYMONTH = "工资月份";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[]{
			INSURANCEEFFECTID, INSURANCEREGISTERID, EFFECTDATE, EXPIRATIONDATE, AMOUNT,
			PERSONALAMOUNT, COMPANYAMOUNT, SALARYMONTH, DESCRIPTION };
	}
}
