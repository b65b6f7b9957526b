/*
 * String properties for t_pesubitem, holding both a PEITEMID and a PELEVELID, plus a name,
 * WEIGHTED and a description.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_pesubitem表的字段
	/// </summary>
	public interface DefaultPESubItemBI : BusinessInterface
	{
		string PESUBITEMID {get; set;}
		string PEITEMID {get; set;}
		string PELEVELID {get; set;}
		string PESUBITEMNAME {get; set;}
		string WEIGHTED {get; set;}
		string DESCRIPTION {get; set;}
	}
}
