using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_piecepaydetail表的业务对象
	/// </summary>
	public class PiecepayDetailBO : DefaultPiecepayDetailBO, PiecepayDetailBI
	{
	}
}
