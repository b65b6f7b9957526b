/*
 * Lists a flow's statuses and loads one status by flow and name. RetrieveByName finds the status
 * id first and then fills this object through the inherited Retrieve.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 流程状态。
	/// </summary>
	public class StatusBO : DefaultStatusBO, StatusBI
	{
		private DataView QueryByCondition(string strWhere, IDataParameter param)
		{
			DataView rDv = null;
			try
			{
				// Runs one parameterised filter over the table's Columns, with Chinese captions
				// when IsShowChineseColumnName is set.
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

		public bool RetrieveByName(string flowid, string statusname)
		{
			try
			{
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT statusid FROM u_status WHERE flowid=@flowid AND statusname=@statusname", new IDataParameter[]{CreateParameter("@flowid", flowid), CreateParameter("@statusname", statusname)});
				// If no row is found, STATUSID is left unchanged and the result is false. If
				// several rows match, only the first is read.
				if (rObj != null)
				{
					STATUSID = rObj[0].ToString();
					return Retrieve();
				}
			}
			catch (Exception ex)
			{
				ProcessException("按名称检索状态失败", ex.Message);
			}
			return false;
		}

		public DataView QueryByFlowID(string flowid)
		{
			return QueryByCondition("flowid=@flowid", CreateParameter("@flowid", flowid));
		}
	}
}
