/*
 * Declares a kind record that can nest under a parent kind, with three generic attribute slots and
 * a description, all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultKindBI.
	/// </summary>
	public interface DefaultKindBI:BusinessInterface, BaseBI
	{
		string KINDID {get;set;}
		string KINDNAME {get;set;}
		string PARENTKINDID {get;set;}
		string ATTR1 {get;set;}
		string ATTR2 {get;set;}
		string ATTR3 {get;set;}
		string DESCRIPTION {get;set;}


	}
}
