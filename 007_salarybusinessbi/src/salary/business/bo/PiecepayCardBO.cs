using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_piecepaycard表的业务对象
	/// </summary>
	public class PiecepayCardBO : DefaultPiecepayCardBO, PiecepayCardBI
	{
	}
}
