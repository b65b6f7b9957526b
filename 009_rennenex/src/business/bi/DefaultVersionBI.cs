/*
 * Declares a version record that ties a version number to software by SOFTID, with an id and a
 * description.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultVersionBI.
	/// </summary>
	public interface DefaultVersionBI:BusinessInterface, BaseBI
	{
		string VERSIONID {get;set;}
		string SOFTID {get;set;}
		string VERSIONNO {get;set;}
		string DESCRIPTION {get;set;}


	}
}
