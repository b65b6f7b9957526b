/*
 * Queries piece-pay detail rows from the v_piecepaydetail view with the caller's condition,
 * ordered by detail date and then employee number.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_piecepaydetail表的业务对象
	/// </summary>
	public class PiecepayDetailBO : DefaultPiecepayDetailBO, PiecepayDetailBI
	{
		/// <summary>
		/// 计件明细，带员工、部门和产品工序，条件可用这些列
		/// </summary>
		public DataView QueryDetailByCondition(string strWhere)
		{
			return QueryView("SELECT * FROM v_piecepaydetail", strWhere, "piecepaydetaildate,employeeno");
		}
	}
}
