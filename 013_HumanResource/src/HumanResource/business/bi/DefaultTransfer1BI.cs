/*
 * Holds a transfer header with number, name, dates, STATUS and AUDITOR; its TRANSFERID is the
 * value that Transfer1Detail rows carry.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Transfer1 表的列属性和基本操作
	/// </summary>
	public interface DefaultTransfer1BI : BusinessInterface
	{
		string TRANSFERID {get; set;}
		string TRANSFERNO {get; set;}
		string TRANSFERNAME {get; set;}
		string EFFECTDATE {get; set;}
		string STATUS {get; set;}
		string AUDITOR {get; set;}
		string DESCRIPTION {get; set;}
		string SUBMITDATE {get; set;}
	}
}
