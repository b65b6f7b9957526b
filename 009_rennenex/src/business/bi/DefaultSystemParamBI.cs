/*
 * Declares a system-wide name and value pair with an id and a description. The value is a string
 * whatever it holds.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultSystemParamBI.
	/// </summary>
	public interface DefaultSystemParamBI:BusinessInterface, BaseBI
	{
		string PARAMID {get;set;}
		string PARAMNAME {get;set;}
		string PARAMVALUE {get;set;}
		string DESCRIPTION {get;set;}

	}
}
