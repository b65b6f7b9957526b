/*
 * Reads flows from u_flow and the records linked to them. RetrieveByName turns a name into FLOWID
 * and then loads the flow. The other queries use the FLOWID already set and pass the caption
 * setting on to the activity and status objects.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 流程：一个流程有若干状态（u_status）和活动（u_activity）。
	/// </summary>
	public class FlowBO : DefaultFlowBO, FlowBI
	{
		public bool RetrieveByName(string flowname)
		{
			try
			{
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT flowid FROM u_flow WHERE flowname=@flowname", new IDataParameter[]{CreateParameter("@flowname", flowname)});
				if (rObj != null)
				{
					// FLOWID is set before Retrieve because Retrieve loads the record by that key.
					FLOWID = rObj[0].ToString();
					return Retrieve();
				}
			}
			catch (Exception ex)
			{
				ProcessException("按名称检索流程失败", ex.Message);
			}
			return false;
		}

		public DataView GetActivities()
		{
			ActivityBO bo = new ActivityBO();
			bo.IsShowChineseColumnName = IsShowChineseColumnName;
			return bo.QueryByFlowID(FLOWID);
		}

		public DataView GetStatuses()
		{
			StatusBO bo = new StatusBO();
			bo.IsShowChineseColumnName = IsShowChineseColumnName;
			return bo.QueryByFlowID(FLOWID);
		}

		/// <summary>
		/// 本流程关联的文件（u_flow_file）。
		/// </summary>
		public DataView GetFlow_Files()
		{
			DataView rDv = null;
			try
			{
				// rDv stays null when the query fails.
				rDv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT flow_fileid,flowid,fileid FROM u_flow_file WHERE flowid=@flowid", new IDataParameter[]{CreateParameter("@flowid", FLOWID)}, "u_flow_file");
			}
			catch (Exception ex)
			{
				ProcessException("检索流程文件失败", ex.Message);
			}
			return rDv;
		}

		public DataView QuerySystemFlows()
		{
			return QueryByCondition("flowtype='系统流程'");
		}

		public DataView QueryCustomFlows()
		{
			// flowtype IS NULL is tested separately because NULL<>'系统流程' is not true in SQL.
			// Together the two queries cover every flow.
			return QueryByCondition("flowtype IS NULL OR flowtype<>'系统流程'");
		}
	}
}
