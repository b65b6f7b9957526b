/*
 * Describes one resource item with PRICE and QUANTITY as strings, so any arithmetic on them needs
 * the caller to convert first; ISRETURN is a string flag.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Res 表的列属性和基本操作
	/// </summary>
	public interface DefaultResBI : BusinessInterface
	{
		string RESID {get; set;}
		string RESNAME {get; set;}
		string RESTYPE {get; set;}
		string RESSPEC {get; set;}
		string UNITS {get; set;}
		string PRICE {get; set;}
		string QUANTITY {get; set;}
		string ISRETURN {get; set;}
		string DESCRIPTION {get; set;}
	}
}
