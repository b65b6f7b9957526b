/*
 * Declares the indicator property contract as nine string properties on BusinessInterface.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultIndicatorpropertyBI : BusinessInterface
	{
		string INDICATORPROPERTYID {get; set;}
		string PROPERTYGROUPID {get; set;}
		string PROPERTYNAME {get; set;}
		string VALUETYPE {get; set;}
		string PROPERTYTYPE {get; set;}
		/// <summary>
		/// DIGIT and ORDERED are strings, so any numeric use of them needs parsing by the caller or
		/// implementer.
		/// </summary>
		string DIGIT {get; set;}
		string SUMMARYFUNCTION {get; set;}
		string DESCRIPTION {get; set;}
		string ORDERED {get; set;}
	}
}
