/*
 * Declares one stored record property value as five strings that join a RECORDPROPERTYID to an
 * EVALUATIONRECORDID, with PROPERTYVALUE and TEXTVALUE held separately.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultRecordpropertyvalueBI : BusinessInterface
	{
		string RECORDPROPERTYID {get; set;}
		string EVALUATIONRECORDID {get; set;}
		string PROPERTYVALUE {get; set;}
		string TEXTVALUE {get; set;}
		string RECORDPROPERTYVALUEID {get; set;}
	}
}
