using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_perule表的业务对象
	/// </summary>
	public class PERuleBO : DefaultPERuleBO, PERuleBI
	{
	}
}
