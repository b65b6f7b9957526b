/*
 * Declares one parameter of a report template, shaped like the module parameters but tied by
 * REPORTTEMPLATEID. It adds a default value, which is also a string.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultRTempParamsBI.
	/// </summary>
	public interface DefaultRTempParamsBI:BusinessInterface, BaseBI
	{
		string DATATYPE {get;set;}
		string DEFAULTVALUE {get;set;}
		string DESCRIPTION {get;set;}
		string DISPLAYNAME {get;set;}
		string PARAMNAME {get;set;}
		string REPORTTEMPLATEID {get;set;}
		string RTEMPPARAMSID {get;set;}

	}
}
