/*
 * Reads piece-pay cards for a month or by condition, and recomputes each card's total from its
 * detail rows in t_piecepaydetail.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_piecepaycard表的业务对象
	/// </summary>
	public class PiecepayCardBO : DefaultPiecepayCardBO, PiecepayCardBI
	{
		/// <summary>
		/// 员工某月（yyyy-MM）的计件卡
		/// </summary>
		public DataView QueryByDateEmployeeID(string piecepaydate, string employeeid)
		{
			// A null condition and a null order are passed, so only the two bound values filter
			// the rows.
			return QueryView("SELECT piecepaycardid,employeeid,piecepaycardno,piecepaydate,holidayrate,piecepaytotal FROM t_piecepaycard WHERE piecepaydate=@piecepaydate AND employeeid=@employeeid", null, null, Param("piecepaydate", piecepaydate), Param("employeeid", employeeid));
		}

		/// <summary>
		/// 计件卡的合计金额重算为其明细金额之和
		/// </summary>
		public bool UpdateTotals(string[] piecepaycardids)
		{
			bool bUpdate = false;
			try
			{
				for (int i = 0; i < piecepaycardids.Length; i++)
					DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_piecepaycard SET piecepaytotal=(SELECT IFNULL(SUM(total),0) FROM t_piecepaydetail WHERE piecepaycardid=@id) WHERE piecepaycardid=@id", new IDataParameter[] { Param("id", piecepaycardids[i]) });
				bUpdate = true;
			}
			catch (Exception e)
			{
				ProcessException("更新计件合计失败", e.Message);
			}
			return bUpdate;
		}

		/// <summary>
		/// 计件卡，带员工工号、姓名和部门，条件可用这些列
		/// </summary>
		public override DataView QueryByCondition(string strWhere)
		{
			// LEFT JOINs keep cards whose employee is missing, ordered by date and then employee
			// number.
			return QueryView("SELECT p.piecepaycardid,p.employeeid,p.piecepaycardno,p.piecepaydate,p.holidayrate,p.piecepaytotal,e.employeeno,e.employeename,e.deptid,d.deptname FROM t_piecepaycard p LEFT JOIN t_employee e ON e.employeeid=p.employeeid LEFT JOIN u_department d ON d.deptid=e.deptid", strWhere, "piecepaydate,employeeno");
		}
	}
}
