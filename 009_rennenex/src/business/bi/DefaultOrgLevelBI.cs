/*
 * Declares an organisation-level record with only an id, a name and a description, all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultOrgLevelBI.
	/// </summary>
	public interface DefaultOrgLevelBI:BusinessInterface, BaseBI
	{
		string ORGLEVELID {get;set;}
		string ORGLEVELNAME {get;set;}
		string DESCRIPTION {get;set;}

	}
}
