/*
 * Adds CopyRule, a DataView lookup by peruleid, and SetRuleItem, which takes an array of peitemids
 * for one peruleid.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_perule_peitem表的业务接口
	/// </summary>
	public interface PERule_PEItemBI : DefaultPERule_PEItemBI
	{
		bool CopyRule(string peruleid, string rulename);
		DataView GetItemsByRuleID(string peruleid);
		bool SetRuleItem(string[] peitemids, string peruleid);
	}
}
