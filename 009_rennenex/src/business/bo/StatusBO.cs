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
		public bool RetrieveByName(string flowid, string statusname)
		{
			try
			{
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT statusid FROM u_status WHERE flowid=@flowid AND statusname=@statusname", new IDataParameter[]{CreateParameter("@flowid", flowid), CreateParameter("@statusname", statusname)});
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
			return QueryByCondition("flowid='" + rennenex.util.StringConvert.ToSqlString(flowid) + "'");
		}
	}
}
