/*
 * Reads one shift's detail rows joined to the check-in and check-out times of their attendance
 * classes, ordered by start day and then by check-in time. The shift id goes in as a named
 * parameter. On a database error ProcessException is called and null is returned.
 */
using System;
using System.Data;
using rennenex.db;
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 班次
	/// </summary>
	public class ShiftBO : DefaultShiftBO, ShiftBI
	{
		public ShiftBO()
		{
		}

		/// <summary>
		/// 查询一个班次的明细，带时段的上下班时间
		/// </summary>
		/// <param name="shiftid">班次编号</param>
		public DataView QueryShiftDetail(string shiftid)
		{
			DataView dv = null;
			try
			{
				IDataParameter param = DBAccessFactory.GetDBAccess(null).CreateParameter(0);
				param.ParameterName = "@shiftid";
				param.Value = shiftid;
				string strSQL = "SELECT d.shiftdetailid,d.shiftid,d.startday,d.endday,d.attclassid,d.countovertime,c.attclassname,c.checkintime,c.checkouttime"
					+ " FROM t_shiftdetail d LEFT JOIN t_attclass c ON d.attclassid=c.attclassid WHERE d.shiftid=@shiftid ORDER BY d.startday,c.checkintime";
				dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL, new IDataParameter[] { param }, "t_shiftdetail");
			}
			catch (Exception ex)
			{
				ProcessException("查询班次明细失败", ex.Message);
			}
			return dv;
		}
	}
}
