/*
 * String properties for t_perule_peitem: its own id, a PERULEID and a PEITEMID.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_perule_peitem表的字段
	/// </summary>
	public interface DefaultPERule_PEItemBI : BusinessInterface
	{
		string PERULE_PEITEMID {get; set;}
		string PERULEID {get; set;}
		string PEITEMID {get; set;}
	}
}
