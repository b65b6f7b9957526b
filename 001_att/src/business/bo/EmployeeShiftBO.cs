/*
 * Reads employee shift assignments and expands them into work periods for each day.
 * QueryEmployeeShift returns the assignments that overlap a date range, joined to their shift
 * names. The detail queries first turn a date range into date strings. For each date they use the
 * temporary shift rows when any exist. Otherwise they find the assignment covering that date,
 * compute the day's place in the shift cycle with GetCycleDay and read the matching shift detail
 * rows. Every query builds its named parameters with CreateParameter and passes errors to
 * ProcessException.
 */
using System;
using System.Data;
using rennenex.db;
using att.business.bi;
using att.util;

namespace att.business.bo
{
	/// <summary>
	/// 排班
	/// </summary>
	public class EmployeeShiftBO : DefaultEmployeeShiftBO, EmployeeShiftBI
	{
		public EmployeeShiftBO()
		{
		}

		/// <summary>
		/// Prefixes the name with '@' and asks a fresh GetDBAccess(null) result for a parameter on
		/// every call.
		/// </summary>
		private static IDataParameter CreateParameter(string strName, object objValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess(null).CreateParameter(0);
			param.ParameterName = "@" + strName;
			param.Value = objValue;
			return param;
		}

		/// <summary>
		/// 查询与日期范围相交的排班，带班次名称
		/// </summary>
		public DataView QueryEmployeeShift(DateTime startdate, DateTime enddate, string condition)
		{
			DataView dv = null;
			try
			{
				// Keeps every assignment whose range touches the queried range. For example, an
				// assignment from 03-01 to 03-31 matches a query from 03-20 to 04-10. Dates are
				// sent as yyyy-MM-dd text.
				string strSQL = "SELECT es.employeeshiftid,es.employeeid,es.shiftid,s.shiftname,es.startdate,es.enddate,es.shifttype"
					+ " FROM t_employeeshift es LEFT JOIN t_shift s ON es.shiftid=s.shiftid WHERE es.startdate<=@enddate AND es.enddate>=@startdate";
				// A non-empty condition is appended verbatim after AND, so it must be a SQL
				// predicate written over the aliases es and s.
				if (condition != null && condition.Length > 0)
					strSQL += " AND " + condition;
				strSQL += " ORDER BY es.employeeid,es.startdate";
				dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL, new IDataParameter[] {
					CreateParameter("startdate", startdate.ToString("yyyy-MM-dd")),
					CreateParameter("enddate", enddate.ToString("yyyy-MM-dd")) }, "t_employeeshift");
			}
			catch (Exception ex)
			{
				// On failure dv stays null, so callers must handle a null result.
				ProcessException("查询排班失败", ex.Message);
			}
			return dv;
		}

		/// <summary>
		/// 查询员工在日期范围内每天的时段
		/// </summary>
		public DataView QueryEmployeeShiftDetail(DateTime startdate, DateTime enddate, string employeeid)
		{
			System.Collections.ArrayList dates = new System.Collections.ArrayList();
			// Both ends are cut to whole dates and are inclusive. For example, 03-30 to 04-01
			// yields three strings. An enddate before startdate yields no dates and an empty
			// table.
			for (DateTime dt = startdate.Date; dt <= enddate.Date; dt = dt.AddDays(1))
				dates.Add(dt.ToString("yyyy-MM-dd"));
			return QueryEmployeeShiftDetail((string[])dates.ToArray(typeof(string)), employeeid);
		}

		/// <summary>
		/// 查询员工在所选日期每天的时段：临时排班优先，否则按排班的班次周期取班次明细
		/// </summary>
		public DataView QueryEmployeeShiftDetail(string[] selecteddates, string employeeid)
		{
			// Every column is added without a type, so the table holds temporary-shift rows and
			// regular detail rows in the same columns.
			DataTable dt = new DataTable("shiftdetail");
			foreach (string col in new string[] { "workdate", "employeeid", "shifttype", "shiftname", "attclassid", "attclassname", "checkintime", "checkouttime", "countovertime" })
				dt.Columns.Add(col);
			try
			{
				IDBAccess db = DBAccessFactory.GetDBAccess(null);
				foreach (string date in selecteddates)
				{
					// Each entry must be parseable by DateTime.Parse. It is reformatted to
					// yyyy-MM-dd, the same text form the other queries use.
					DateTime day = DateTime.Parse(date);
					string workdate = day.ToString("yyyy-MM-dd");
					IDataParameter[] prms = new IDataParameter[] { CreateParameter("employeeid", employeeid), CreateParameter("workdate", workdate) };
					DataView dvTemp = db.QueryDataView("SELECT t.attclassid,t.countovertime,c.attclassname,c.checkintime,c.checkouttime FROM t_tempshift t"
						+ " LEFT JOIN t_attclass c ON t.attclassid=c.attclassid WHERE t.employeeid=@employeeid AND t.startdate<=@workdate AND t.enddate>=@workdate", prms, "t_tempshift");
					// A temporary shift overrides the regular assignment for that day. Its rows
					// get ShiftType.TEMPSHIFT and an empty shift name, and the regular lookup is
					// skipped.
					if (dvTemp.Count > 0)
					{
						foreach (DataRowView drv in dvTemp)
							dt.Rows.Add(new object[] { workdate, employeeid, ShiftType.TEMPSHIFT, "", drv["attclassid"], drv["attclassname"], drv["checkintime"], drv["checkouttime"], drv["countovertime"] });
						continue;
					}
					DataView dvShift = db.QueryDataView("SELECT es.shifttype,es.startdate AS esstart,s.shiftid,s.shiftname,s.startdate,s.cycleunit,s.cycle FROM t_employeeshift es"
						+ " INNER JOIN t_shift s ON es.shiftid=s.shiftid WHERE es.employeeid=@employeeid AND es.startdate<=@workdate AND es.enddate>=@workdate", prms, "t_employeeshift");
					// A day with no covering assignment adds no rows.
					if (dvShift.Count == 0)
						continue;
					// When several assignments cover the date, only the first returned row is
					// used.
					DataRowView shift = dvShift[0];
					// The cycle is anchored at the shift's own start date when that is set, and at
					// the assignment's start date otherwise.
					string start = shift["startdate"].ToString().Length > 0 ? shift["startdate"].ToString() : shift["esstart"].ToString();
					int dayno = GetCycleDay(DateTime.Parse(start), day, shift["cycleunit"].ToString(), shift["cycle"].ToString());
					// Returns the detail rows whose startday..endday range contains the cycle day
					// number, ordered by check-in time.
					DataView dvDetail = db.QueryDataView("SELECT d.attclassid,d.countovertime,c.attclassname,c.checkintime,c.checkouttime FROM t_shiftdetail d"
						+ " LEFT JOIN t_attclass c ON d.attclassid=c.attclassid WHERE d.shiftid=@shiftid AND d.startday<=@dayno AND d.endday>=@dayno ORDER BY c.checkintime",
						new IDataParameter[] { CreateParameter("shiftid", shift["shiftid"].ToString()), CreateParameter("dayno", dayno) }, "t_shiftdetail");
					foreach (DataRowView drv in dvDetail)
						dt.Rows.Add(new object[] { workdate, employeeid, shift["shifttype"], shift["shiftname"], drv["attclassid"], drv["attclassname"], drv["checkintime"], drv["checkouttime"], drv["countovertime"] });
				}
			}
			catch (Exception ex)
			{
				// Rows added before the failure stay in the returned table.
				ProcessException("查询排班明细失败", ex.Message);
			}
			return dt.DefaultView;
		}

		/// <summary>
		/// 日期在班次周期中的天号，从1起
		/// </summary>
		private static int GetCycleDay(DateTime shiftstart, DateTime day, string cycleunit, string cycle)
		{
			// An empty cycle counts as 1, and values below 1 are raised to 1. decimal.Parse
			// accepts text such as "2.0", and the cast drops any fraction.
			int ncycle = 1;
			if (cycle != null && cycle.Length > 0)
				ncycle = Math.Max(1, (int)decimal.Parse(cycle));
			// days is negative when day comes before shiftstart. The double modulo below keeps the
			// position non-negative.
			int days = (day.Date - shiftstart.Date).Days;
			if (cycleunit == ShiftCycleUnit.MONTH)
			{
				// In monthly cycles each month of the cycle owns a block of 31 day numbers.
				// Example with a January start and cycle 2: on the 5th of March months is 2, 2%2
				// is 0, and the result is 5. On the 5th of April months is 3, giving 1*31+5=36.
				int months = (day.Year - shiftstart.Year) * 12 + day.Month - shiftstart.Month;
				return ((months % ncycle + ncycle) % ncycle) * 31 + day.Day;
			}
			// A WEEK cycle spans 7*cycle days, and any other unit counts cycle days. Example for
			// weekly cycle 1: nine days after the start, 9%7 is 2 and the result is 3. Two days
			// before the start, (-2%7+7)%7 is 5 and the result is 6.
			int length = cycleunit == ShiftCycleUnit.WEEK ? 7 * ncycle : ncycle;
			return ((days % length + length) % length) + 1;
		}
	}
}
