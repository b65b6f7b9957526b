using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_attdata表的业务对象
	/// </summary>
	public class AttDataBO : DefaultAttDataBO, AttDataBI
	{
	}
}
