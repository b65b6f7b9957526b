/*
 * Declares a link record joining a flow object to a file by their two ids, plus its own id.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultFlowObject_FileBI.
	/// </summary>
	public interface DefaultFlowObject_FileBI:BusinessInterface, BaseBI
	{
		string FLOWOBJECT_FILEID {get;set;}
		string FLOWOBJECTID {get;set;}
		string FILEID {get;set;}

	}
}
