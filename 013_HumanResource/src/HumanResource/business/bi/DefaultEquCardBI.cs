/*
 * Declares the EquCard columns as string get/set properties over BusinessInterface. Like
 * DefaultHREmployeeBI it uses EMPLID and EMPLNAME rather than EMPLOYEEID, and its dates and PWS
 * are strings too.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// EquCard 表的列属性和基本操作
	/// </summary>
	public interface DefaultEquCardBI : BusinessInterface
	{
		string CARDNO {get; set;}
		string EMPLID {get; set;}
		string EMPLNAME {get; set;}
		string CARDTYPE {get; set;}
		string CARDSTATUS {get; set;}
		string CHGTYPENO {get; set;}
		string BALANCEVALIDDATE {get; set;}
		string VALIDDATE {get; set;}
		string PWS {get; set;}
		string OPERDATE {get; set;}
		string OPERID {get; set;}
		string DRCARDTYPE {get; set;}
		string DRTEAMID {get; set;}
		string ENDDATE {get; set;}
	}
}
