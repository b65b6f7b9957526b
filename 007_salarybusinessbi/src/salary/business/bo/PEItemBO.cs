using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_peitem表的业务对象
	/// </summary>
	public class PEItemBO : DefaultPEItemBO, PEItemBI
	{
	}
}
