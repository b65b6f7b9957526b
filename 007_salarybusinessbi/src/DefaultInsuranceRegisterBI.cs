/*
 * Exposes the fifteen t_insuranceregister columns as read-write string properties on top of
 * BusinessInterface.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_insuranceregister表的字段
	/// </summary>
	public interface DefaultInsuranceRegisterBI : BusinessInterface
	{
		string INSURANCEREGISTERID {get; set;}
		string REGISTERDATE {get; set;}
		string EMPLOYEEID {get; set;}
		/// <summary>
		/// The insurance is identified here by INSURANCENAME; there is no INSURANCEID property.
		/// </summary>
		string INSURANCENAME {get; set;}
		string INSURANCENO {get; set;}
		string DEFAULTAMOUNT {get; set;}
		string PERSONALAMOUNT {get; set;}
		string COMPANYAMOUNT {get; set;}
		string LASTEFFECTDATE {get; set;}
		string EXPIRATIONDATE {get; set;}
		string DESCRIPTION {get; set;}
		/// <summary>
		/// ISCANCEL is a string too, so a check on it compares text, not a bool.
		/// </summary>
		string ISCANCEL {get; set;}
		string CANCELDATE {get; set;}
		string CANCELCAUSE {get; set;}
		string PERIODS {get; set;}
	}
}
