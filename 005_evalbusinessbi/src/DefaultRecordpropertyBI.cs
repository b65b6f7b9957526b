/*
 * Declares the record property contract as nine string properties under an EVALUATIONACCOUNTID. It
 * shares the DEFAULTVALUE, DISPLAYFORMULAR and DBFORMULAR member names with DefaultDefaultvalueBI.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultRecordpropertyBI : BusinessInterface
	{
		string RECORDPROPERTYID {get; set;}
		string EVALUATIONACCOUNTID {get; set;}
		string PROPERTYNAME {get; set;}
		string VALUETYPE {get; set;}
		string DEFAULTVALUE {get; set;}
		string DISPLAYFORMULAR {get; set;}
		string DBFORMULAR {get; set;}
		string DESCRIPTION {get; set;}
		string ORDERED {get; set;}
	}
}
