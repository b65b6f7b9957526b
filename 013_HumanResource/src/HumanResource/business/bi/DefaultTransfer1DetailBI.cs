/*
 * Holds one changed item of a Transfer1 header, linked through TRANSFERID, giving both OLDVALUE
 * and NEWVALUE and their OLDDISPLAY and NEWDISPLAY text, plus the affected EMPLOYEEID.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Transfer1Detail 表的列属性和基本操作
	/// </summary>
	public interface DefaultTransfer1DetailBI : BusinessInterface
	{
		string TRANSFERDETAILID {get; set;}
		string TRANSFERID {get; set;}
		string ITEMTYPE {get; set;}
		string ITEMNAME {get; set;}
		string ITEMENNAME {get; set;}
		string OLDVALUE {get; set;}
		string NEWVALUE {get; set;}
		string DESCRIPTION {get; set;}
		string OLDDISPLAY {get; set;}
		string NEWDISPLAY {get; set;}
		string EMPLOYEEID {get; set;}
	}
}
