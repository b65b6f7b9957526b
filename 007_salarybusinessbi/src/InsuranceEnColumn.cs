/*
 * Lowercase identifiers for the nine insurance fields; Columns follows InsuranceCnColumn.Columns
 * in order, so index 4 gives "personalrate" here and "个人支付比例(%)" there.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 保险 英文属性
	/// 主键InsuranceId
	/// </summary>
	public struct InsuranceEnColumn 
	{
		public const string INSURANCEID = "insuranceid";
		public const string INSURANCENAME = "insurancename";
		public const string PERIODS = "periods";
		public const string DEFAULTAMOUNT = "defaultamount";
		public const string PERSONALRATE = "personalrate";
		public const string PERSONALAMOUNT = "personalamount";
		public const string COMPANYRATE = "companyrate";
		public const string COMPANYAMOUNT = "companyamount";
		public const string DESCRIPTION = "description";
		/// <summary>
		/// Rates and amounts alternate in this list: PERSONALRATE, PERSONALAMOUNT, then
		/// COMPANYRATE, COMPANYAMOUNT at indices 4 to 7.
		/// </summary>
		public static readonly string[] Columns = new string[]{
			INSURANCEID, INSURANCENAME, PERIODS, DEFAULTAMOUNT, PERSONALRATE,
			PERSONALAMOUNT, COMPANYRATE, COMPANYAMOUNT, DESCRIPTION };
	}
}
