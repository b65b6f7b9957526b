/*
 * Declares the default-value record contract as nine read-write string properties on
 * BusinessInterface. DefaultvalueBI extends it with lookup methods keyed by indicator and property
 * ids.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultDefaultvalueBI : BusinessInterface
	{
		string DEFAULTVALUEID {get; set;}
		string INDICATORID {get; set;}
		string INDICATORPROPERTYID {get; set;}
		string DEFAULTVALUE {get; set;}
		string DEFAULTTEXTVALUE {get; set;}
		string DISPLAYFORMULAR {get; set;}
		string DBFORMULAR {get; set;}
		string LEVELGROUPID {get; set;}
		string DESCRIPTION {get; set;}
	}
}
