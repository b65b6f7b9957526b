/*
 * Marriage record business object built on DefaultMarryBO: it looks records up by employee and
 * deletes that employee's expiry reminders from t_reminder. Values placed into SQL text first go
 * through EscapeSqlValue, and failures go to ProcessException with a null or false return instead
 * of being thrown.
 */
using System;
using System.Data;
using rennenex.business;
using humanresource.business.bi;
using rennenex.db;
using rennenex.util;

namespace humanresource.business.bo
{
    public class MarryBO : DefaultMarryBO, MarryBI
    {
        /// <summary>
        /// 按员工编号检索记录
        /// </summary>
        /// <param name="Employeeid">员工编号</param>
        /// <returns></returns>
        public DataView QueryByEmployeeID(string Employeeid)
        {
            try
            {
                if ((Employeeid == null) || (Employeeid.Length == 0))
                {
                    ProcessException("返回婚育信息编号失败", "员工编号不能为空");
                    return null;
                }

                string strWhere = "employeeid='" + EscapeSqlValue(Employeeid) + "'";
                return QueryByCondition(strWhere);
            }
            catch (Exception e)
            {
                ProcessException("返回婚育信息编号失败", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Works on this object's EMPLOYEEID, which must be set first, and userid limits the delete
        /// to that user's reminders. Returns true even when no row matched.
        /// </summary>
        public bool CancelMarryAlter(string userid)
        {
            if (this.EMPLOYEEID != null && EMPLOYEEID.Length > 0)
            {
                string strReminder = "remindertype='婚育证到期提醒' AND associatedid='" + EscapeSqlValue(EMPLOYEEID) + "' AND userid='" + EscapeSqlValue(userid) + "'";
                string sql = "DELETE FROM t_reminder WHERE " + strReminder;
                try
                {
                    rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
                    return true;
                }
                catch (Exception e)
                {
                    ProcessException("取消提醒失败", e.Message);
                    return false;
                }
            }
            else
            {
                this.ProcessException("取消提醒失败", "员工编号不能为空！");
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL literal, e.g. it's becomes
        /// it''s; null comes back as null, which concatenation then renders as an empty literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
    }
}
