/*
 * Lists the attendance company table's nine column names. The Chinese-named struct holds
 * lower-case identifiers rather than Chinese text, and this file defines no English counterpart.
 */
namespace salary.business.bi
{
	/// <summary>
	/// 考勤公司表 - 中文列名
	/// </summary>
	public struct ERCompanyCnColumn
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
		/// Has nine entries, from company_id at index 0 to serial_no at index 8, in declaration
		/// order.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{
			ERCompanyCnColumn.COMPANY_ID,
			ERCompanyCnColumn.COMPANY_CH_NAME,
			ERCompanyCnColumn.COMPANY_EN_NAME,
			ERCompanyCnColumn.COMPANY_ADDRESS,
			ERCompanyCnColumn.PHONE_CODE,
			ERCompanyCnColumn.FAX_CODE,
			ERCompanyCnColumn.PRINCIPAL,
			ERCompanyCnColumn.MACHINE_CODE,
			ERCompanyCnColumn.SERIAL_NO
		};
	}
}
