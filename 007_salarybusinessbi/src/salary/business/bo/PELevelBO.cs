using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_pelevel表的业务对象
	/// </summary>
	public class PELevelBO : DefaultPELevelBO, PELevelBI
	{
	}
}
