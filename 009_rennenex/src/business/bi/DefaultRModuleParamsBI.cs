/*
 * Declares one parameter of a report module, tied to the module by REPORTMODULEID. It holds the
 * parameter's name, display name, data type and description.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultRModuleParamsBI.
	/// </summary>
	public interface DefaultRModuleParamsBI:BusinessInterface, BaseBI
	{
		string DATATYPE {get;set;}
		string DESCRIPTION {get;set;}
		string DISPLAYNAME {get;set;}
		string PARAMNAME {get;set;}
		string REPORTMODULEID {get;set;}
		string RMODULEPARAMSID {get;set;}

	}
}
