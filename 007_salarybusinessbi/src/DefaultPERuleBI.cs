/*
 * String properties for t_perule: id, RULENAME, RULESTATUS and DESCRIPTION, all read-write.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_perule表的字段
	/// </summary>
	public interface DefaultPERuleBI : BusinessInterface
	{
		string PERULEID {get; set;}
		string RULENAME {get; set;}
		string RULESTATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
