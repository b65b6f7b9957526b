/*
 * Declares a type record that belongs to a kind by KINDID and can nest under a parent type, with
 * three attribute slots, all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultTypeBI.
	/// </summary>
	public interface DefaultTypeBI:BusinessInterface, BaseBI
	{
		string TYPEID {get;set;}
		string TYPENAME {get;set;}
		string KINDID {get;set;}
		string PARENTTYPEID {get;set;}
		string ATTR1 {get;set;}
		string ATTR2 {get;set;}
		string ATTR3 {get;set;}
		string DESCRIPTION {get;set;}

	}
}
