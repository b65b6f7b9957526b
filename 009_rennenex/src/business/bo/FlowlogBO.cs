/*
 * Deletes and lists the u_flowlog entries of one flow object, identified by the pair flowid and
 * flowobjectid. QueryFlowLog turns activity, user and status ids into names for display, in time
 * order.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 流程日志：流程对象每经过一个活动记一条。
	/// </summary>
	public class FlowlogBO : DefaultFlowlogBO, FlowlogBI
	{
		public virtual bool DeleteBy(string flowid, string flowobjectid)
		{
			bool bReturn = false;
			try
			{
				// Removes every log entry of this flow object in one statement. Matching no rows
				// still counts as success.
				DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_flowlog WHERE flowid=@flowid AND flowobjectid=@flowobjectid", new IDataParameter[]{CreateParameter("@flowid", flowid), CreateParameter("@flowobjectid", flowobjectid)});
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("删除流程日志失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// 流程对象的日志（带活动和状态名称），按时间先后。
		/// </summary>
		public virtual DataView QueryFlowLog(string flowid, string flowobjectid)
		{
			DataView rDv = null;
			try
			{
				// The LEFT JOINs keep a log entry even when its activity, user or status row no
				// longer exists. The missing names then come back as NULL.
				string strSQL = "SELECT a.activitydate,c.username,b.activityname,d.statusname,a.description FROM u_flowlog a LEFT JOIN u_activity b ON a.activityid=b.activityid LEFT JOIN u_user c ON a.userid=c.userid LEFT JOIN u_status d ON a.statusid=d.statusid WHERE a.flowid=@flowid AND a.flowobjectid=@flowobjectid ORDER BY a.activitydate";
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, new IDataParameter[]{CreateParameter("@flowid", flowid), CreateParameter("@flowobjectid", flowobjectid)}, STRTABLE);
				// Only captions change and the column names stay the same, so code that reads the
				// view by column name keeps working.
				if (IsShowChineseColumnName)
				{
					rDv.Table.Columns["activitydate"].Caption = "操作时间";
					rDv.Table.Columns["username"].Caption = "用户名";
					rDv.Table.Columns["activityname"].Caption = "操作";
					rDv.Table.Columns["statusname"].Caption = "操作后状态";
					rDv.Table.Columns["description"].Caption = "备注";
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索流程日志失败", ex.Message);
			}
			// Null when the query fails.
			return rDv;
		}
	}
}
