/*
 * Declares a stored indicator property value as eleven string properties. It carries evaluation,
 * indicator, property and object ids plus an EVALUATIONDATE, with PROPERTYVALUE and TEXTVALUE held
 * as separate members.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultIndicatorpropertyvalueBI : BusinessInterface
	{
		string EVALUATIONID {get; set;}
		string INDICATORID {get; set;}
		string INDICATORPROPERTYID {get; set;}
		string EVALUATIONDATE {get; set;}
		string OBJECTID {get; set;}
		string PROPERTYVALUE {get; set;}
		string TEXTVALUE {get; set;}
		string ASSESSOR {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
		string INDICATORPROPERTYVALUEID {get; set;}
	}
}
