/*
 * Deletes the temporary shifts lying inside a date range, optionally narrowed by an extra SQL
 * condition. It reports success as a bool and passes errors to ProcessException.
 */
using System;
using System.Data;
using rennenex.db;
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 临时排班
	/// </summary>
	public class TempShiftBO : DefaultTempShiftBO, TempShiftBI
	{
		public TempShiftBO()
		{
		}

		/// <summary>
		/// 删除日期范围内符合条件的临时排班
		/// </summary>
		public bool DeleteTempShift(DateTime startdate, DateTime enddate, string condition)
		{
			try
			{
				IDBAccess db = DBAccessFactory.GetDBAccess(null);
				IDataParameter pStart = db.CreateParameter(0);
				pStart.ParameterName = "@startdate";
				pStart.Value = startdate.ToString("yyyy-MM-dd");
				IDataParameter pEnd = db.CreateParameter(0);
				pEnd.ParameterName = "@enddate";
				pEnd.Value = enddate.ToString("yyyy-MM-dd");
				// Removes only rows starting on or after startdate and ending on or before
				// enddate. A row that merely overlaps the range is kept. Dates are compared as
				// yyyy-MM-dd text.
				string strSQL = "DELETE FROM t_tempshift WHERE startdate>=@startdate AND enddate<=@enddate";
				if (condition != null && condition.Length > 0)
					strSQL += " AND " + condition;
				db.ExecNonQuery(strSQL, new IDataParameter[] { pStart, pEnd });
				return true;
			}
			catch (Exception ex)
			{
				ProcessException("删除临时排班失败", ex.Message);
				return false;
			}
		}
	}
}
