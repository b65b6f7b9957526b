/*
 * Adds QueryByPEItemID, which returns a DataView for a given peitemid string.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_pesubitem表的业务接口
	/// </summary>
	public interface PESubItemBI : DefaultPESubItemBI
	{
		DataView QueryByPEItemID(string peitemid);
	}
}
