/*
 * Adds three lookups on u_activity to the CRUD base: filtering by flow, finding an activity by
 * flow and name, and reading its isaction flag. Each one binds its values as parameters. Like the
 * base, it reports failures through ProcessException and returns null or false instead of
 * throwing.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 流程活动。
	/// </summary>
	public class ActivityBO : DefaultActivityBO, ActivityBI
	{
		/// <summary>
		/// Selects the same columns as the base query, but with one bound parameter. Returns null
		/// if the query fails.
		/// </summary>
		private DataView QueryByCondition(string strWhere, IDataParameter param)
		{
			DataView rDv = null;
			try
			{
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

		public bool RetrieveByName(string flowid, string activityname)
		{
			try
			{
				// Only the key is read here. Retrieve then reloads every field, so on success the
				// object holds the whole row.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT activityid FROM u_activity WHERE flowid=@flowid AND activityname=@activityname", new IDataParameter[]{CreateParameter("@flowid", flowid), CreateParameter("@activityname", activityname)});
				if (rObj != null)
				{
					ACTIVITYID = rObj[0].ToString();
					return Retrieve();
				}
			}
			catch (Exception ex)
			{
				ProcessException("按名称检索活动失败", ex.Message);
			}
			return false;
		}

		public DataView QueryByFlowID(string flowid)
		{
			return QueryByCondition("flowid=@flowid", CreateParameter("@flowid", flowid));
		}

		/// <summary>
		/// 活动的 isaction 为"是"时返回 true。
		/// </summary>
		public bool IsAction(string activityid)
		{
			try
			{
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT isaction FROM u_activity WHERE activityid=@activityid", new IDataParameter[]{CreateParameter("@activityid", activityid)});
				// A missing row gives false, and so does a failure, so false alone cannot tell
				// them apart.
				return rObj != null && rObj[0].ToString() == "是";
			}
			catch (Exception ex)
			{
				ProcessException("检索活动失败", ex.Message);
			}
			return false;
		}
	}
}
