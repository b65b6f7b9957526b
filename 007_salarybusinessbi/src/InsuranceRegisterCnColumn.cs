/*
 * Chinese labels for the fifteen insurance register fields, listed in Columns in the same order as
 * InsuranceRegisterEnColumn.Columns, so one index pairs a label with its identifier.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键InsuranceRegisterID
	/// </summary>
	public struct InsuranceRegisterCnColumn 
	{
		public const string INSURANCEREGISTERID = "登记编号";
		public const string REGISTERDATE = "登记日期";
		public const string EMPLOYEEID = "员工编号";
		public const string INSURANCENAME = "保险名称";
		public const string INSURANCENO = "保险单号";
		public const string DEFAULTAMOUNT = "默认投保基数";
		public const string PERSONALAMOUNT = "个人支付金额";
		public const string COMPANYAMOUNT = "公司支付金额";
		public const string LASTEFFECTDATE = "最新投保日期";
		public const string EXPIRATIONDATE = "最新失效日期";
		public const string DESCRIPTION = "备注";
		/// <summary>
		/// ISCANCEL, CANCELDATE and CANCELCAUSE sit together at Columns indices 11 to 13, with
		/// PERIODS after them as the last entry, index 14.
		/// </summary>
		public const string ISCANCEL = "是否退保";
		public const string CANCELDATE = "退保日期";
		public const string CANCELCAUSE = "退保原因";
		public const string PERIODS = "投保周期";
		public static readonly string[] Columns = new string[]{
			INSURANCEREGISTERID, REGISTERDATE, EMPLOYEEID, INSURANCENAME, INSURANCENO,
			DEFAULTAMOUNT, PERSONALAMOUNT, COMPANYAMOUNT, LASTEFFECTDATE, EXPIRATIONDATE,
			DESCRIPTION, ISCANCEL, CANCELDATE, CANCELCAUSE, PERIODS };
	}
}
