using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_perule_peitem表的业务对象
	/// </summary>
	public class PERule_PEItemBO : DefaultPERule_PEItemBO, PERule_PEItemBI
	{
	}
}
