/*
 * Adds a DataView query by itemclass and a parameterless UpdateFormular that returns a bool.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_peitem表的业务接口
	/// </summary>
	public interface PEItemBI : DefaultPEItemBI
	{
		DataView QueryByItemClass(string itemclass);
		bool UpdateFormular();
	}
}
