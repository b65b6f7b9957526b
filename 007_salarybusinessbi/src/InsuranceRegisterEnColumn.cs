/*
 * Lowercase identifiers for the fifteen insurance register fields; Columns keeps declaration order
 * and matches InsuranceRegisterCnColumn.Columns index by index.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 英文属性
	/// 主键InsuranceRegisterID
	/// </summary>
	public struct InsuranceRegisterEnColumn 
	{
		public const string INSURANCEREGISTERID = "insuranceregisterid";
		public const string REGISTERDATE = "registerdate";
		public const string EMPLOYEEID = "employeeid";
		public const string INSURANCENAME = "insurancename";
		public const string INSURANCENO = "insuranceno";
		public const string DEFAULTAMOUNT = "defaultamount";
		public const string PERSONALAMOUNT = "personalamount";
		public const string COMPANYAMOUNT = "companyamount";
		public const string LASTEFFECTDATE = "lasteffectdate";
		/// <summary>
		/// Its Chinese label reads as the latest expiration date, yet the identifier text equals
		/// InsuranceEffectEnColumn.EXPIRATIONDATE.
		/// </summary>
		public const string EXPIRATIONDATE = "expirationdate";
		public const string DESCRIPTION = "description";
		public const string ISCANCEL = "iscancel";
		public const string CANCELDATE = "canceldate";
		public const string CANCELCAUSE = "cancelcause";
		public const string PERIODS = "periods";
		/// <summary>
		/// Fifteen entries; Columns[0] is "insuranceregisterid" and Columns[14] is "periods", so
		/// PERIODS is the last element rather than next to the other insurance terms.
		/// </summary>
		public static readonly string[] Columns = new string[]{
			INSURANCEREGISTERID, REGISTERDATE, EMPLOYEEID, INSURANCENAME, INSURANCENO,
			DEFAULTAMOUNT, PERSONALAMOUNT, COMPANYAMOUNT, LASTEFFECTDATE, EXPIRATIONDATE,
			DESCRIPTION, ISCANCEL, CANCELDATE, CANCELCAUSE, PERIODS };
	}
}
