/*
 * String properties for t_pelevel: id, PELEVELNAME, PELEVELVALUE and DESCRIPTION, with the value
 * held as text.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_pelevel表的字段
	/// </summary>
	public interface DefaultPELevelBI : BusinessInterface
	{
		string PELEVELID {get; set;}
		string PELEVELNAME {get; set;}
		string PELEVELVALUE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
