/*
 * Manages month-report items. It lists them by orderid, filters them by item type and checks
 * whether the database accepts a formula. SaveOrderByDataView renumbers items by their position in
 * a view. For types other than predefined, it also rewrites the column references in every item's
 * dbformular to follow the new numbers. Reads and writes go through the inherited QueryByCondition
 * and UpdateRows.
 */
using System;
using System.Data;
using rennenex.db;
using att.business.bi;
using att.util;

namespace att.business.bo
{
	/// <summary>
	/// 考勤原始月报项目
	/// </summary>
	public class MonthReportItemBO : DefaultMonthReportItemBO, MonthReportItemBI
	{
		public MonthReportItemBO()
		{
		}

		public override DataView QueryByCondition(string strWhere)
		{
			// An empty filter becomes 1=1 so that ORDER BY still follows a predicate.
			if (strWhere == null || strWhere.Length == 0)
			{
				strWhere = "1=1";
			}
			return base.QueryByCondition(strWhere + " ORDER BY orderid");
		}

		/// <summary>
		/// 在月报视图上试用数据库公式，只判断公式是否可用
		/// </summary>
		public bool TestFormular(string dbformular)
		{
			try
			{
				// Because 1=2 matches no row, nothing is changed. The database still has to parse
				// the formula against the view's columns, and any error marks it as unusable.
				DBAccessFactory.GetDBAccess(null).ExecNonQuery("update v_attmonthreport set att00=(" + dbformular + ") where 1=2");
				return true;
			}
			catch (Exception ex)
			{
				ProcessException("测试公式失败", ex.Message);
				return false;
			}
		}

		public DataView QueryByItemType(string itemtype)
		{
			DataView dv = null;
			try
			{
				IDataParameter param = DBAccessFactory.GetDBAccess(null).CreateParameter(0);
				param.ParameterName = "@itemtype";
				param.Value = itemtype;
				dv = DBAccessFactory.GetDBAccess(null).QueryDataView("SELECT * FROM t_monthreportitem WHERE itemtype=@itemtype ORDER BY orderid", new IDataParameter[] { param }, "t_monthreportitem");
			}
			catch (Exception ex)
			{
				ProcessException("查询月报项目失败", ex.Message);
			}
			return dv;
		}

		/// <summary>
		/// 按视图中的次序保存序号，并把各项目公式中引用的列改为新的序号
		/// </summary>
		public bool SaveOrderByDataView(DataView dv)
		{
			bool result = false;
			if (dv != null && dv.Count > 0)
			{
				int[] oldorderids = new int[dv.Count];
				for (int i = 0; i < dv.Count; i++)
				{
					// An empty orderid falls back to the row's index in the view.
					if (dv[i]["orderid"].ToString().Length > 0)
						oldorderids[i] = Convert.ToInt32(dv[i]["orderid"]);
					else
						oldorderids[i] = i;
					dv[i]["orderid"] = i;
					dv[i].EndEdit();
				}

				// The first row's type decides the handling for the whole view.
				string curdbtype = dv[0]["itemtype"].ToString();
				if (curdbtype == AttItemType.PREDEFINE)
				{
					result = UpdateRows(dv);
				}
				else
				{
					UpdateRows(dv);
					// References are written as the prefix plus a two-digit orderid, such as
					// att03. Each old reference first becomes ttemp plus the new index, and then
					// every ttemp turns back into the prefix. This keeps a swap such as 03 and 05
					// from being applied twice. Example: an item moved from orderid 3 to index 5
					// turns att03 into ttemp05 and then att05.
					string prefix = curdbtype == AttItemType.TEXT ? "attstring" : "att";
					// The formulas of all items are rewritten, not only the formulas of the
					// reordered rows.
					DataView tempdv = QueryByCondition(null);
					for (int i = 0; i < tempdv.Count; i++)
					{
						string ss = tempdv[i]["dbformular"].ToString();
						for (int j = 0; j < oldorderids.Length; j++)
							ss = ss.Replace(prefix + oldorderids[j].ToString("00"), "ttemp" + j.ToString("00"));
						ss = ss.Replace("ttemp", prefix);
						tempdv[i]["dbformular"] = ss;
						tempdv[i].EndEdit();
					}
					result = UpdateRows(tempdv);
				}
			}
			return result;
		}
	}
}
