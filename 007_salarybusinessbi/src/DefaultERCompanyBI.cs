/*
 * Exposes the nine t_ercompany columns, COMPANY_ID through SERIAL_NO, as read-write string
 * properties on top of BusinessInterface.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_ercompany表的字段
	/// </summary>
	public interface DefaultERCompanyBI : BusinessInterface
	{
		string COMPANY_ID {get; set;}
		string COMPANY_CH_NAME {get; set;}
		string COMPANY_EN_NAME {get; set;}
		string COMPANY_ADDRESS {get; set;}
		string PHONE_CODE {get; set;}
		string FAX_CODE {get; set;}
		string PRINCIPAL {get; set;}
		string MACHINE_CODE {get; set;}
		string SERIAL_NO {get; set;}
	}
}
