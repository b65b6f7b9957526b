/*
 * String properties for t_itemformat: name, ACCOUNTID, DISPLAYITEMS, PAYEDITEMNAME and
 * PAYEDTAXITEMNAME, all read-write.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_itemformat表的字段
	/// </summary>
	public interface DefaultItemFormatBI : BusinessInterface
	{
		string ITEMFORMATID {get; set;}
		string ITEMFORMATNAME {get; set;}
		string ACCOUNTID {get; set;}
		string DISPLAYITEMS {get; set;}
		string PAYEDITEMNAME {get; set;}
		string PAYEDTAXITEMNAME {get; set;}
	}
}
