/*
 * Reads and rewrites rows of the hrdept table through BusinessParams.EastRiverDBAccess by building
 * SQL text, with each string value passed through SqlQuote first. A department row is found either
 * by its remark column, which is matched against the outside department id, or by deptid used as a
 * prefix, where a child code is its parent's code plus two characters. Each method catches
 * database errors, reports them through ProcessException and returns null or false instead of
 * throwing.
 */
using System;
using rennenex.business.util;
using rennenex.db;
using rennenex.business.common;

namespace humanresource.business.bo
{
	using static humanresource.business.ABusinessParams;
	/// <summary>
	/// 人事部门BO
	/// </summary>
	public class HRDeptBO:DefaultHRDeptBO, humanresource.business.bi.HRDeptBI
	{
        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal, e.g. a'b becomes
        /// a''b; null stays null, which concatenates as an empty string.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

       public virtual string GetHRDeptIDByID(string deptid)
        {
            // Null or the root id returns null without running any query.
            if (deptid == null || deptid == rennenex.business.util.Department.ROOTID)
            {
                return null;
            }
            string id = null;
            try
            {
                string strSQL = "SELECT deptid FROM hrdept";
                strSQL += " WHERE remark='" + SqlQuote(deptid) + "'";
                // Only the first column of the first record is read; a DBNull there becomes an
                // empty string through ToString.
                object[] objs = BusinessParams.EastRiverDBAccess.QueryOneRecord(strSQL);
                if (objs != null)
                {
                    id = objs[0].ToString().Trim();
                }
            }
            catch (Exception err)
            {
                ProcessException("检索单条记录失败", err.Message);
            }
            return id;
        }

        public virtual string GetMaxSonDeptIDByID(string deptid)
        {
            string id = null;
            try
            {
                string strSQL = "SELECT max(deptid) FROM hrdept";
                // Each _ matches exactly one character, so only codes two characters longer than
                // deptid are seen: for 01, the codes 0101 and 0107 match and max gives 0107, while
                // 010101 does not match. With no match, max yields SQL NULL.
                strSQL += " WHERE deptid like '" + SqlQuote(deptid) + "__'";
                object[] objs = BusinessParams.EastRiverDBAccess.QueryOneRecord(strSQL);
                if (objs != null)
                {
                    id = objs[0].ToString().Trim();
                }
            }
            catch (Exception err)
            {
                ProcessException("检索单条记录失败", err.Message);
            }
            return id;
        }
        /// <summary>
        /// Returns true once the UPDATE has run, whether or not any row had that remark; a null or
        /// blank rennenexid returns false without touching the database.
        /// </summary>
        public virtual bool UpdateName(string rennenexid, string name)
        {
            if (rennenexid != null && rennenexid.Trim().Length != 0)
            {
                string strSQL = "UPDATE hrdept SET ";
                strSQL += "deptname='" + SqlQuote(name) + "'";
                strSQL += " WHERE remark='" + SqlQuote(rennenexid) + "'";
                try
                {
                    BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
                    return true;
                }
                catch (Exception err)
                {
                    ProcessException("更新记录失败", err.Message);
                }
            }
            return false;
        }
        /// <summary>
        /// concat() and substring() replace only the leading oldid of deptid, and of deptno when
        /// deptno starts with oldid. The WHERE clause limits the update to rows whose deptid starts
        /// with oldid.
        /// </summary>
        public virtual bool UpdateIDs(string oldid, string newid)
        {
            try
            {
                string strSQL = "update hrdept";
                strSQL += " set deptid = concat('" + SqlQuote(newid) + "',substring(deptid";
                // oldid.Length + 1 is the first position after the old prefix: with oldid 01 and
                // newid 05, deptid 0103 keeps the part from position 3, which is 03, and becomes
                // 0503. A null oldid throws here, so the catch runs and false is returned.
                strSQL += "," + (oldid.Length + 1) + ",len(deptid)))";
                strSQL += ",deptno = case when deptno like '" + SqlQuote(oldid) + "%' then concat('" + SqlQuote(newid) + "',substring(deptno";
                strSQL += "," + (oldid.Length + 1) + ",len(deptno))) else deptno end";
                strSQL += " WHERE deptid like '" + SqlQuote(oldid) + "%'";
                BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
                return true;
            }
            catch (Exception err)
            {
                ProcessException("更新部门编号失败", err.Message);
            }
            return false;
        }
    }
}
