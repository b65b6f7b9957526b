/*
 * Lowercase identifiers for the nine insurance effect fields; Columns runs in declaration order
 * and lines up index by index with InsuranceEffectCnColumn.Columns.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// InsuranceEffect 英文属性
	/// 主键InsuranceEffectId
	/// </summary>
	public struct InsuranceEffectEnColumn 
	{
		public const string INSURANCEEFFECTID = "insuranceeffectid";
		/// <summary>
		/// Same identifier text as InsuranceRegisterEnColumn.INSURANCEREGISTERID; Columns[1] holds
		/// it, right after the key at Columns[0].
		/// </summary>
		public const string INSURANCEREGISTERID = "insuranceregisterid";
		public const string EFFECTDATE = "effectdate";
		public const string EXPIRATIONDATE = "expirationdate";
		public const string AMOUNT = "amount";
		public const string PERSONALAMOUNT = "personalamount";
		public const string COMPANYAMOUNT = "companyamount";
		public const string SALARYMONTH = "salarymonth";
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns = new string[]{
			INSURANCEEFFECTID, INSURANCEREGISTERID, EFFECTDATE, EXPIRATIONDATE, AMOUNT,
			PERSONALAMOUNT, COMPANYAMOUNT, SALARYMONTH, DESCRIPTION };
	}
}
