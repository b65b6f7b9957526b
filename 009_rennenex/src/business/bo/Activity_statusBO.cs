/*
 * Queries u_activity_status joined to its activity or to its status, so each row also carries a
 * name and a flow id. Both queries share QueryJoined, which logs failures and returns null.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 活动后的状态。
	/// </summary>
	public class Activity_statusBO : DefaultActivity_statusBO, Activity_statusBI
	{
		/// <summary>
		/// 满足条件（本表列）的活动，带活动名称。
		/// </summary>
		public DataView QueryActivityByCondition(string condition)
		{
			return QueryJoined("SELECT a.*,b.activityname,b.flowid FROM u_activity_status a JOIN u_activity b ON a.activityid=b.activityid", condition);
		}

		/// <summary>
		/// 满足条件（本表列）的状态，带状态名称。
		/// </summary>
		public DataView QueryStatusByCondition(string condition)
		{
			return QueryJoined("SELECT a.*,b.statusname,b.flowid FROM u_activity_status a JOIN u_status b ON a.statusid=b.statusid", condition);
		}

		private DataView QueryJoined(string strSQL, string condition)
		{
			DataView rDv = null;
			try
			{
				if (condition != null && condition.Length != 0)
				{
					// Wrapping the join as derived table x lets the condition use output column
					// names without a prefix. For example, "flowid='F1'" becomes "... ) x WHERE
					// flowid='F1'". A null or empty condition returns the whole join.
					strSQL = "SELECT * FROM (" + strSQL + ") x WHERE " + condition;
				}
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, STRTABLE);
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}
			return rDv;
		}
	}
}
