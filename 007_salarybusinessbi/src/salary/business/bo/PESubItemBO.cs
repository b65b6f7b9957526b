using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_pesubitem表的业务对象
	/// </summary>
	public class PESubItemBO : DefaultPESubItemBO, PESubItemBI
	{
	}
}
