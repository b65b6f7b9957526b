/*
 * Decides department access by department position. A user's position comes from the user info
 * record, and t_privilege rows with that deptpositionid list the departments the position may
 * reach. Each user-based method first calls RetrieveByUserID on the shared _userinfobo and then
 * reads its DEPTPOSITIONID or EMPLOYEEID, so those reads depend on that call. The condition
 * builders return either a parenthesised OR list of deptid tests or 1=1.
 */
namespace humanresource.business.bo
{
    using static humanresource.business.ABusinessFactory;
    using humanresource.business.bi;
    using System.Data;
    using rennenex.business.bi;
    using rennenex.business.common;
    using rennenex.util;

    public class PrivilegeBO : DefaultPrivilegeBO, PrivilegeBI
    {
        private EmployeeBI _employeebi = ABusinessFactory.BusinessFactory.EmployeeBI;
        /// <summary>
        /// One instance serves every method of this object, and each RetrieveByUserID call reloads
        /// its fields.
        /// </summary>
        private UserInfoBI _userinfobo = ABusinessFactory.BusinessFactory.CreateUserInfoBI();

        public bool CanAccessByDeptpositionid(string deptpositionid, string deptid)
        {
            // An empty position is denied. A null deptid is compared as ''.
            if ((deptpositionid == null) || (deptpositionid.Length == 0))
            {
                return false;
            }
            if (this.GetCountByCondition("deptid='" + StringConvert.ToSqlString(deptid ?? "") + "' and deptpositionid='" + StringConvert.ToSqlString(deptpositionid) + "'") > 0)
            {
                return true;
            }
            return false;
        }

        public bool CanAccessByUserid(string userid, string deptid)
        {
            if (this._userinfobo.RetrieveByUserID(userid))
            {
                // A user with no user info record, or one not linked to an employee, is allowed.
                // Only linked users are checked against their position.
                if ((this._userinfobo.EMPLOYEEID == null) || (this._userinfobo.EMPLOYEEID.Length == 0))
                {
                    return true;
                }
                return this.CanAccessByDeptpositionid(this._userinfobo.DEPTPOSITIONID, deptid);
            }
            return true;
        }

        public string GetDeptConditionByEmployeeID(string employeeid)
        {
            string str = "(";
            string deptPositionIDByEmployeeID = this._employeebi.GetDeptPositionIDByEmployeeID(employeeid);
            if ((deptPositionIDByEmployeeID != null) && (deptPositionIDByEmployeeID.Length > 0))
            {
                DataView view = this.QueryByCondition("deptpositionid='" + deptPositionIDByEmployeeID + "'");
                if ((view != null) && (view.Count > 0))
                {
                    for (int i = 0; i < view.Count; i++)
                    {
                        str = str + "deptid='" + view[i]["deptid"] + "' or ";
                    }
                    // Removes the last " or "; for example, departments D1 and D2 give
                    // (deptid='D1' or deptid='D2').
                    str = str.Remove(str.Length - 4, 4) + ")";
                    return str;
                }
            }
            return "1=1";
        }

        public string GetDeptConditionByUserID(string userid)
        {
            string str = "(";
            if (this._userinfobo.RetrieveByUserID(userid))
            {
                // Uses the position that the RetrieveByUserID call just above loaded.
                DataView view = this.QueryByCondition("deptpositionid='" + this._userinfobo.DEPTPOSITIONID + "'");
                if ((view != null) && (view.Count > 0))
                {
                    for (int i = 0; i < view.Count; i++)
                    {
                        str = str + "deptid='" + view[i]["deptid"] + "' or ";
                    }
                    str = str.Remove(str.Length - 4, 4) + ")";
                    return str;
                }
            }
            return "1=1";
        }

        public DataView QueryDeptByUserID(string userid)
        {
            if (this._userinfobo.RetrieveByUserID(userid) && ((this._userinfobo.DEPTPOSITIONID != null) && (this._userinfobo.DEPTPOSITIONID.Length > 0)))
            {
                DataView view = this.QueryByCondition("deptpositionid='" + this._userinfobo.DEPTPOSITIONID + "'");
                return view;
            }
            // Returns null when the user has no info record or no position, so callers must handle
            // null.
            return null;
        }
    }
}
