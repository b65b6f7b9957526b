/*
 * Exposes the nine t_insurance columns as read-write strings; rates and amounts, personal and
 * company alike, are text and need parsing before arithmetic.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_insurance表的字段
	/// </summary>
	public interface DefaultInsuranceBI : BusinessInterface
	{
		string INSURANCEID {get; set;}
		string INSURANCENAME {get; set;}
		string PERIODS {get; set;}
		string DEFAULTAMOUNT {get; set;}
		string PERSONALRATE {get; set;}
		string PERSONALAMOUNT {get; set;}
		string COMPANYRATE {get; set;}
		string COMPANYAMOUNT {get; set;}
		string DESCRIPTION {get; set;}
	}
}
