/*
 * Chinese labels for the nine insurance fields, listed in Columns in the same order as
 * InsuranceEnColumn.Columns.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 保险中文属性
	/// 主键InsuranceID
	/// </summary>
	public struct InsuranceCnColumn 
	{
		public const string INSURANCEID = "保险编号";
		public const string INSURANCENAME = "保险名称";
		public const string PERIODS = "投保周期";
		public const string DEFAULTAMOUNT = "默认投保金额";
		/// <summary>
		/// The label text itself carries the "(%)" unit marker, so this rate and COMPANYRATE mark
		/// percentages while the AMOUNT labels carry none.
		/// </summary>
		public const string PERSONALRATE = "个人支付比例(%)";
		public const string PERSONALAMOUNT = "个人支付金额";
		public const string COMPANYRATE = "公司支付比例(%)";
		public const string COMPANYAMOUNT = "公司支付金额";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[]{
			INSURANCEID, INSURANCENAME, PERIODS, DEFAULTAMOUNT, PERSONALRATE,
			PERSONALAMOUNT, COMPANYRATE, COMPANYAMOUNT, DESCRIPTION };
	}
}
