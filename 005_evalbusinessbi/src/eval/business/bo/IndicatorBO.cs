/*
 * Reads and edits indicators, which form a tree through a parent id and a path string. Besides
 * name lookups and clearing an indicator's property group, UpdateIndicatorPath rewrites the path
 * prefix of a node and all its descendants inside one transaction.
 */
using System;
using System.Data;
using rennenex.db;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 考核指标，指标按 parentindicatorid 和 indicatorpath 组成树
	/// </summary>
	public class IndicatorBO : DefaultIndicatorBO, IndicatorBI
	{
		public string QueryIndicatorname(string strWhere)
		{
			string strSql = "SELECT indicatorname FROM t_indicator";
			// A null or empty condition reads from all indicators.
			if (strWhere != null && strWhere.Length > 0)
				strSql += " WHERE " + strWhere;
			return QueryValue(strSql);
		}

		/// <summary>
		/// 清除指标的属性组
		/// </summary>
		public bool ClearPropertyGroup(string indicatorid)
		{
			try
			{
				// Setting propertygroupid to NULL detaches the indicator from its property group.
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_indicator SET propertygroupid=NULL WHERE indicatorid=@indicatorid", new IDataParameter[] { Param("indicatorid", indicatorid) });
				return true;
			}
			catch (Exception e)
			{
				ProcessException("清除属性组失败", e.Message);
			}
			return false;
		}

		public string GetNameByID(string indicatorid)
		{
			return QueryValue("SELECT indicatorname FROM t_indicator WHERE indicatorid=@indicatorid", Param("indicatorid", indicatorid));
		}

		/// <summary>
		/// 把以 oldpath 开头的路径改为以 newpath 开头，移动的节点下的指标随之移动
		/// </summary>
		public bool UpdateIndicatorPath(string oldpath, string newpath)
		{
			bool bUpdate = false;
			try
			{
				// The rows are read before the transaction begins; the LIKE pattern is oldpath
				// followed by %.
				DataView dv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT indicatorid,indicatorpath FROM t_indicator WHERE indicatorpath LIKE @path", new IDataParameter[] { Param("path", oldpath + "%") }, "t_indicator");
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; ++i)
				{
					string strPath = dv[i]["indicatorpath"].ToString();
					// LIKE can match rows that do not literally begin with oldpath, for example
					// when oldpath contains _ or the collation ignores case, so StartsWith filters
					// again. Example: oldpath "1/2" and newpath "5" turn "1/2/4" into "5" + "/4" =
					// "5/4".
					if (strPath.StartsWith(oldpath))
						DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_indicator SET indicatorpath=@path WHERE indicatorid=@indicatorid", new IDataParameter[] { Param("path", newpath + strPath.Substring(oldpath.Length)), Param("indicatorid", dv[i]["indicatorid"].ToString()) });
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// Rolls back the path updates made so far, so a failure does not leave part of the
				// subtree moved.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新指标路径失败", e.Message);
			}
			return bUpdate;
		}
	}
}
