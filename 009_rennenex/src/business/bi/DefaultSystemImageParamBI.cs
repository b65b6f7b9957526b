/*
 * Declares a named system parameter whose value is held in the PARAMIMGAGE string property, beside
 * an id and a description.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultSystemImageParamBI.
	/// </summary>
	public interface DefaultSystemImageParamBI:BusinessInterface, BaseBI
	{
		string PARAMID {get;set;}
		string PARAMNAME {get;set;}
		string PARAMIMGAGE {get;set;}
		string DESCRIPTION {get;set;}

	}
}
