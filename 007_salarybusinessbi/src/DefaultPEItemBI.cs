/*
 * Exposes the seven t_peitem columns as read-write strings, among them ITEMCLASS and the paired
 * DISPLAYFORMULAR and DBFORMULAR text.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_peitem表的字段
	/// </summary>
	public interface DefaultPEItemBI : BusinessInterface
	{
		string PEITEMID {get; set;}
		string ITEMCODE {get; set;}
		string ITEMNAME {get; set;}
		string ITEMCLASS {get; set;}
		string DESCRIPTION {get; set;}
		string DISPLAYFORMULAR {get; set;}
		string DBFORMULAR {get; set;}
	}
}
