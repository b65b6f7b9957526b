using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_attcolumn表的业务对象
	/// </summary>
	public class AttColumnBO : DefaultAttColumnBO, AttColumnBI
	{
	}
}
