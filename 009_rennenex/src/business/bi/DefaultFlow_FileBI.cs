/*
 * Declares a link record joining a flow to a file, carrying its own id and both linked ids.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultFlow_FileBI.
	/// </summary>
	public interface DefaultFlow_FileBI:BusinessInterface, BaseBI
	{
		string FLOW_FILEID {get;set;}
		string FLOWID {get;set;}
		string FILEID {get;set;}

	}
}
