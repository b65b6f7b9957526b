/*
 * Declares an update-file record: a file name, a VERSIONNOS string and a description, each a
 * string property.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultUpdateFileBI.
	/// </summary>
	public interface DefaultUpdateFileBI:BusinessInterface, BaseBI
	{
		string UPDATEFILEID {get;set;}
		string VERSIONNOS {get;set;}
		string FILENAME {get;set;}
		string DESCRIPTION {get;set;}

	}
}
