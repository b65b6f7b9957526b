/*
 * Reads the stat items of a named statistic and runs grouped counts or sums over a table named by
 * the caller. QueryResult returns one row per group straight from SQL. QueryHoriResult also groups
 * in SQL, then pivots in memory: the first group field gives the rows and the other values give
 * the columns. Aggregate picks the SQL aggregate for both. The table, fields and condition go into
 * the SQL text as given.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 统计项目：一个统计（statname）的可分组字段和可求和字段，以及按它们做的分组统计。
	/// 统计函数"记录数"为 COUNT(*)，"求和数"为对 funcol 求和。
	/// </summary>
	public class StatItemBO : DefaultStatItemBO, StatItemBI
	{
		private DataView QueryByCondition(string strWhere, IDataParameter param)
		{
			DataView rDv = null;
			try
			{
				// Runs one parameterised filter over the table's Columns. Captions become Chinese
				// names only when IsShowChineseColumnName is set.
				rDv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT " + String.Join(",", Columns) + " FROM " + STRTABLE + " WHERE " + strWhere, new IDataParameter[]{param}, STRTABLE);
				if (IsShowChineseColumnName)
				{
					SetChineseCaption(rDv);
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}
			return rDv;
		}

		public DataView QueryByStatName(string strStatname)
		{
			return QueryByCondition("statname=@statname", CreateParameter("@statname", strStatname));
		}

		private static string Aggregate(string function, string funcol)
		{
			// Only "求和数" with a non-empty column sums. Any other function name, or a missing
			// column, gives COUNT(*).
			if (function == "求和数" && funcol != null && funcol.Length != 0)
			{
				return "SUM(" + funcol + ")";
			}
			return "COUNT(*)";
		}

		/// <summary>
		/// 分组统计：每组一行，各分组字段一列（列名为分组标题），统计值一列（列名为函数名）。
		/// </summary>
		public DataView QueryResult(string function, string tablename, string[] groupcaption, string[] groupfield, string condition)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT ";
				for (int i = 0; i < groupfield.Length; i++)
				{
					// Backticks are stripped from captions so each quoted alias stays one
					// identifier. groupcaption needs at least as many entries as groupfield.
					strSQL += groupfield[i] + " AS `" + groupcaption[i].Replace("`", "") + "`,";
				}
				strSQL += Aggregate(function, null) + " AS `" + function + "` FROM " + tablename;
				if (condition != null && condition.Length != 0)
				{
					strSQL += " WHERE " + condition;
				}
				// Example: fields {deptid, sex} with captions {Dept, Sex} give SELECT deptid AS
				// `Dept`,sex AS `Sex`,... GROUP BY deptid,sex.
				strSQL += " GROUP BY " + String.Join(",", groupfield);
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, tablename);
			}
			catch (Exception ex)
			{
				ProcessException("统计失败", ex.Message);
			}
			return rDv;
		}

		/// <summary>
		/// 横向统计：第一个分组字段的每个值一行（列名为第一个分组标题）；只有一个分组字段时统计值一列
		/// （列名为函数名），否则其余分组字段的每种取值一列（两个字段时列名为"值2-值3"）。
		/// </summary>
		public DataView QueryHoriResult(string function, string funcol, string tablename, string[] groupcaption, string[] groupfield, string condition)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT " + String.Join(",", groupfield) + "," + Aggregate(function, funcol) + " AS statvalue FROM " + tablename;
				if (condition != null && condition.Length != 0)
				{
					strSQL += " WHERE " + condition;
				}
				strSQL += " GROUP BY " + String.Join(",", groupfield) + " ORDER BY " + String.Join(",", groupfield);
				DataView dv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, tablename);
				// Sums get double columns and counts get int columns, and ChangeType below
				// converts each value to that type.
				Type valueType = function == "求和数" ? typeof(double) : typeof(int);
				DataTable dt = new DataTable(tablename);
				dt.Columns.Add(groupcaption[0], typeof(string));
				string[] colKeys = new string[dv.Count];
				ArrayList cols = new ArrayList();
				for (int i = 0; i < dv.Count; i++)
				{
					// colKeys keeps each source row's target column, so the second pass does not
					// work it out again.
					string colKey = function;
					if (groupfield.Length == 2)
					{
						colKey = dv[i][1].ToString();
					}
					else if (groupfield.Length > 2)
					{
						// 界面按"-"前的部分分组，空的第二个值也要有组名
						colKey = (dv[i][1].ToString().Length == 0 ? "(空)" : dv[i][1].ToString()) + "-" + dv[i][2].ToString();
					}
					if (colKey.Length == 0)
					{
						colKey = "(空)";
					}
					colKeys[i] = colKey;
					if (!cols.Contains(colKey))
					{
						cols.Add(colKey);
					}
				}
				// 按字符逐个比较，同一"值2-"开头的列相邻（按文化比较会忽略"-"）
				cols.Sort(StringComparer.Ordinal);
				foreach (string colKey in cols)
				{
					// The default of 0 fills combinations that have no source row.
					dt.Columns.Add(colKey, valueType).DefaultValue = 0;
				}
				// rows maps first-field text to its output row. Output rows keep the order in
				// which each first value first appears, which follows the SQL ORDER BY.
				Hashtable rows = new Hashtable();
				for (int i = 0; i < dv.Count; i++)
				{
					string rowKey = dv[i][0].ToString();
					DataRow row = (DataRow)rows[rowKey];
					if (row == null)
					{
						row = dt.NewRow();
						row[0] = rowKey;
						dt.Rows.Add(row);
						rows[rowKey] = row;
					}
					object v = dv[i]["statvalue"];
					// Example: fields {dept, sex} with source rows (A,男,3), (A,女,2), (B,男,1) give
					// columns caption, 女, 男 and rows A: 2, 3 and B: 0, 1. A NULL value becomes 0.
					row[colKeys[i]] = v == DBNull.Value ? 0 : Convert.ChangeType(v, valueType);
				}
				// AcceptChanges leaves the built rows Unchanged, as if they had been loaded.
				dt.AcceptChanges();
				rDv = dt.DefaultView;
			}
			catch (Exception ex)
			{
				ProcessException("统计失败", ex.Message);
			}
			return rDv;
		}
	}
}
