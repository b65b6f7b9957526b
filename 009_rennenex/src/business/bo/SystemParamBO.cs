/*
 * Reads and writes system parameters in s_systemparam by name. UpdateValue updates the row in
 * place when the name exists. Otherwise it fills this object's fields and inserts them through the
 * inherited Insert.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// 系统参数（按参数名取值、设值）。
	/// </summary>
	public class SystemParamBO : DefaultSystemParamBO, SystemParamBI
	{
		/// <summary>
		/// 参数值；没有该参数时返回 null。
		/// </summary>
		public string QueryValueByName(string strParamName)
		{
			try
			{
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT paramvalue FROM s_systemparam WHERE paramname=@paramname", new IDataParameter[]{CreateParameter("@paramname", strParamName)});
				if (rObj != null)
				{
					// A NULL value comes back as an empty string, because DBNull.ToString returns
					// "". Only a missing row gives null.
					return rObj[0].ToString();
				}
			}
			catch (Exception ex)
			{
				ProcessException("取得系统参数失败", ex.Message);
			}
			return null;
		}

		/// <summary>
		/// 设置参数值；没有该参数时新增。
		/// </summary>
		public bool UpdateValue(string strParamName, string strValue)
		{
			try
			{
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT paramid FROM s_systemparam WHERE paramname=@paramname", new IDataParameter[]{CreateParameter("@paramname", strParamName)});
				if (rObj != null)
				{
					// The update is keyed on the paramid found. If a name has duplicate rows, only
					// the first row returned is changed.
					DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_systemparam SET paramvalue=@paramvalue WHERE paramid=@paramid", new IDataParameter[]{CreateParameter("@paramvalue", strValue), CreateParameter("@paramid", rObj[0])});
					return true;
				}
				// An empty PARAMID is handed to Insert. This object's field values are replaced
				// only on this path.
				PARAMID = "";
				PARAMNAME = strParamName;
				PARAMVALUE = strValue;
				DESCRIPTION = null;
				return Insert();
			}
			catch (Exception ex)
			{
				ProcessException("设置系统参数失败", ex.Message);
			}
			return false;
		}
	}
}
