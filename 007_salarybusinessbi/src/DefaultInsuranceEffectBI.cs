/*
 * Exposes the t_insuranceeffect columns as read-write strings: the owning INSURANCEREGISTERID,
 * effect and expiration dates, amounts and SALARYMONTH, all held as text.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_insuranceeffect表的字段
	/// </summary>
	public interface DefaultInsuranceEffectBI : BusinessInterface
	{
		string INSURANCEEFFECTID {get; set;}
		string INSURANCEREGISTERID {get; set;}
		string EFFECTDATE {get; set;}
		string EXPIRATIONDATE {get; set;}
		string AMOUNT {get; set;}
		string PERSONALAMOUNT {get; set;}
		string COMPANYAMOUNT {get; set;}
		string SALARYMONTH {get; set;}
		string DESCRIPTION {get; set;}
	}
}
