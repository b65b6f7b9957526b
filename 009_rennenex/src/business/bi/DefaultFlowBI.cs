/*
 * Declares the flow record: an id, a name, a description and a type, each a string property over
 * BusinessInterface.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultFlowBI.
	/// </summary>
	public interface DefaultFlowBI:BusinessInterface, BaseBI
	{
		string FLOWID {get;set;}
        string FLOWNAME { get; set; }
        string DESCRIPTION { get; set; }
        string FLOWTYPE { get; set; }
	}
}
