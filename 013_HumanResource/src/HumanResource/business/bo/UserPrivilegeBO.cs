/*
 * Treats t_privilege as a per-user department access list, where a row grants the user in its
 * userid column access to the department in its deptid column. Access checks and department
 * filters query rows by userid through the inherited QueryByCondition and GetCountByCondition. The
 * write overrides accept a user id entered in the deptpositionid field and move it into userid
 * before the inherited SQL runs.
 */
using System;
using System.Data;
using rennenex;
using rennenex.business;
using rennenex.business.bi;
using rennenex.business.common;
using rennenex.business.util;
using rennenex.db;
using rennenex.util;
using humanresource.business;
using humanresource.business.bi;
using static rennenex.business.ABusinessFactory;

namespace humanresource.business.bo
{
    public class UserPrivilegeBO : DefaultPrivilegeBO, PrivilegeBI
    {
        /// <summary>
        /// Within this class, it is used only to find an employee's department position in
        /// GetDeptConditionByEmployeeID.
        /// </summary>
        EmployeeBI _employeebi = ABusinessFactory.BusinessFactory.EmployeeBI;

        public bool CanAccessByUserid(string userid, string deptid)
        {

            // An empty user id is denied without touching the database. A null deptid is matched
            // as ''.
            if (userid == null || userid.Length == 0)
            {
                return false;
            }
            string s ="deptid='" + StringConvert.ToSqlString(deptid ?? "") + "' and userid='" + StringConvert.ToSqlString(userid) + "'";
            // GetCountByCondition returns -1 on error, which also yields false.
            if (this.GetCountByCondition(s) > 0)
            {
                return true;
            }
            else 
            {
                return false;
            }          
        }

        public DataView QueryDeptByUserID(string userid)
        {
            DataView dv = this.QueryByCondition("userid='" + StringConvert.ToSqlString(userid ?? "") + "'");
            
            return dv;
            
        }
        /// <summary>
        /// 通过员工编号查询出部门权限条件(部门必须信息相同!)
        /// </summary>
        /// <param name="employeeid"></param>
        /// <returns></returns>
        public string GetDeptConditionByEmployeeID(string employeeid)
        {
            string s = "(";
            string strDeptPositionID = _employeebi.GetDeptPositionIDByEmployeeID(employeeid);
            if (strDeptPositionID != null && strDeptPositionID.Length > 0)
            {
                DataView dv = this.QueryByCondition("deptpositionid='"+strDeptPositionID+"'");
                if(dv!=null&&dv.Count>0)
                {
                    for (int k = 0; k < dv.Count; k++)
                    {
                        s = s + "deptid='" + dv[k]["deptid"] + "' or ";
                    }
                    // Removes the trailing " or "; for example, rows D1 and D2 give (deptid='D1'
                    // or deptid='D2').
                    s = s.Remove(s.Length - 4,4) + ")";
                    return s;
                }
            }
            // No position, or no matching rows, gives 1=1, a condition that filters nothing.
            return "1=1";
        }
        public string GetDeptConditionByUserID(string userid)
        {
            string s = "(";
            DataView dv = this.QueryByCondition("userid='" + StringConvert.ToSqlString(userid ?? "") + "'");
            if (dv != null && dv.Count > 0)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    s = s + "deptid='" + dv[i]["deptid"] + "' or ";
                }
                s = s.Remove(s.Length - 4,4) + ")";
                return s;
            }
            return "1=1";
        }

        public bool CanAccessByDeptpositionid(string deptpositionid, string deptid)
        {
			// Grants every request, whatever the arguments.
			return true;
        }

        public override bool Insert()
        {
            if (DEPTPOSITIONID != null && DEPTPOSITIONID.Length > 0)
            {
                // Moving the value and nulling DEPTPOSITIONID makes the base Insert write it as
                // userid and leave deptpositionid out.
                USERID = DEPTPOSITIONID;
                DEPTPOSITIONID = null;
            }
            return base.Insert();
        }

        public override bool Update()
        {
            if (DEPTPOSITIONID != null && DEPTPOSITIONID.Length > 0)
            {
                USERID = DEPTPOSITIONID;
                DEPTPOSITIONID = null;
            }
            return base.Update();
        }

        public override bool InsertRows(DataView dv)
        {
            for (int i = 0; i < dv.Count; i++)
            {
                if (dv[i]["deptpositionid"].ToString().Length > 0)
                {
                    UserBI tmp = rennenex.business.ABusinessFactory.BusinessFactory.CreateUserBI();
                    tmp.IDValue = dv[i]["deptpositionid"].ToString();
                    // The value is moved only when it is the id of an existing user; otherwise the
                    // row passes through unchanged.
                    if (tmp.Retrieve())
                    {
                        dv[i]["userid"] = dv[i]["deptpositionid"];
                        dv[i]["deptpositionid"] = DBNull.Value;
                        // Commits the edit made through the row view before the base class reads
                        // the row.
                        dv[i].EndEdit();
                    }
                }
            }
            return base.InsertRows(dv);
        }

        public override bool UpdateRows(DataView dv)
        {
            for (int i = 0; i < dv.Count; i++)
            {
                // Walks the view under the filter the caller left set, before the base UpdateRows
                // switches filters.
                if (dv[i]["deptpositionid"].ToString().Length > 0)
                {
                    UserBI tmp = rennenex.business.ABusinessFactory.BusinessFactory.CreateUserBI();
                    tmp.IDValue = dv[i]["deptpositionid"].ToString();
                    if (tmp.Retrieve())
                    {
                        dv[i]["userid"] = dv[i]["deptpositionid"];
                        dv[i]["deptpositionid"] = DBNull.Value;
                        dv[i].EndEdit();
                    }
                }
            }            
            return base.UpdateRows(dv);
        }
	}
}
