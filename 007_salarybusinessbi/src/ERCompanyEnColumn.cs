/*
 * Gathers lowercase, underscore-separated company field identifiers as string constants and lists
 * all nine in Columns in declaration order, so callers can name one field or walk the whole set.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 公司信息 英文属性
	/// </summary>
	public struct ERCompanyEnColumn 
	{
		public const string COMPANY_ID = "company_id";
		public const string COMPANY_CH_NAME = "company_ch_name";
		public const string COMPANY_EN_NAME = "company_en_name";
		public const string COMPANY_ADDRESS = "company_address";
		public const string PHONE_CODE = "phone_code";
		public const string FAX_CODE = "fax_code";
		public const string PRINCIPAL = "principal";
		public const string MACHINE_CODE = "machine_code";
		public const string SERIAL_NO = "serial_no";
		/// <summary>
		/// Built from the constants above, so Columns[0] is "company_id" and Columns[8] is
		/// "serial_no".
		/// </summary>
		public static readonly string[] Columns = new string[]{
			COMPANY_ID, COMPANY_CH_NAME, COMPANY_EN_NAME, COMPANY_ADDRESS, PHONE_CODE,
			FAX_CODE, PRINCIPAL, MACHINE_CODE, SERIAL_NO };
	}
}
