/*
 * Reads the activity log of one flow instance from the v_flowlog_employee view in place of the
 * inherited query, and can give the result columns Chinese captions for display.
 */
using System;
using rennenex.db;
using System.Data;

namespace humanresource.business.bo
{
	/// <summary>
	/// 根据业务功能对流程进行权限控制
	/// </summary>
	public class FlowLogBO: rennenex.business.bo.FlowlogBO
	{
		public FlowLogBO()
		{

		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal; null is returned
		/// as null.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

        public override DataView QueryFlowLog(string flowid, string flowobjectid)
        {
            string condition;
            // Both identifiers are escaped before concatenation; for example a flowid of O'Brien
            // appears as 'O''Brien' in the condition.
            condition = "flowid='" + EscapeSqlValue(flowid) + "' and flowobjectid='" + EscapeSqlValue(flowobjectid) + "'";
            DataView data = null;

            try
            {
                string query = "SELECT activitydate,username,employeename,activityname,statusname,description FROM v_flowlog_employee";
                query += " WHERE " + condition;
                data = DBAccessFactory.GetDBAccess().QueryDataView(query, "u_flowlog");

                //将字段名改成中文
                if (this.IsShowChineseColumnName)
                {
                    data.Table.Columns["username"].Caption = "用户名";
                    data.Table.Columns["employeename"].Caption = "操作人";
                    data.Table.Columns["activityname"].Caption = "操作";
                    data.Table.Columns["statusname"].Caption = "操作后状态";
                    data.Table.Columns["activitydate"].Caption = "操作时间";
                    data.Table.Columns["description"].Caption = "备注";
                }

            }
            catch (Exception e)
            {
                // On failure the error is reported and null is returned, or the view itself if
                // only a caption step failed.
                this.ProcessException("检索数据集失败", e.Message);
            }
            return data;
        }

    }
}
