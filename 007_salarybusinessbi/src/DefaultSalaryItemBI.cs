/*
 * Exposes the eight t_salaryitem columns as read-write strings, including ACCOUNTID, ITEMTYPE,
 * both formula texts and OID.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_salaryitem表的字段
	/// </summary>
	public interface DefaultSalaryItemBI : BusinessInterface
	{
		string SALARYITEMID {get; set;}
		string ACCOUNTID {get; set;}
		string ITEMNAME {get; set;}
		string ITEMTYPE {get; set;}
		string DISPLAYFORMULAR {get; set;}
		string DBFORMULAR {get; set;}
		string DESCRIPTION {get; set;}
		string OID {get; set;}
	}
}
