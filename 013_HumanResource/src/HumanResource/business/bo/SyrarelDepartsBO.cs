/*
 * Works on a departs table reached through BusinessParams.EastRiverDBAccess. It looks up depart_id
 * by inside_id, renames entries, and treats depart_id codes as prefix-based hierarchies. Failures
 * are routed to the inherited ProcessException.
 */
using System;

using rennenex.db;
using humanresource.business.bi;
namespace humanresource.business.bo
{
	using static humanresource.business.ABusinessParams;
	public class SyrarelDepartsBO : DefaultSyrarelDepartsBO ,SyrarelDepartsBI
	{
		/// <summary>
		/// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null stays null.
		/// </summary>
		private static string SqlText(string value)
		{
			if (value == null)
				return null;
			return value.Replace("'", "''");
		}

		public virtual string GetSyrarelDeptIDByID(string deptid)
		{
			if (deptid == null)
				return null;
			string dbdeptid = null;
			try
			{
				string sqlstr = "SELECT depart_id FROM departs WHERE inside_id='" + SqlText(deptid)  + "'"; 	
				 object[] obj = BusinessParams.EastRiverDBAccess.QueryOneRecord(sqlstr);
				// A null record means no row has that inside_id, and null is returned.
				if (obj != null)
				{
					dbdeptid = obj[0].ToString();
				}
			}	
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return dbdeptid ;
		}
	
		public virtual bool UpdateName(string rennenexid,string name)
		{
			if (rennenexid == null || rennenexid.Trim().Length ==0)
			{
				return false;
			}
			string sqlstr = "UPDATE departs SET ";
			if (rennenexid == null || rennenexid.Length==0)
			{
				ProcessException("更新记录失败","人力资源软件部门不能为空！");
				return false;
			}
			else
			{
			  sqlstr+= "depart_name='" + SqlText(name) + "'";
			}
			sqlstr += " WHERE INSIDE_ID='" + SqlText(rennenexid) + "'";


			try
			{
				BusinessParams.EastRiverDBAccess.ExecNonQuery(sqlstr);
				return true;
			}
			catch(Exception e)
			{
				ProcessException("更新记录失败",e.Message);
				return false;
			}
		}
	


		public virtual string GetMaxSonDeptIDByID(string deptid)
		{
			string dbdeptid = null;
			try
			{
				// Each underscore matches exactly one character, so only codes two characters
				// longer than deptid count: for "01", "0105" matches but "010501" does not.
				string sqlstr = "SELECT max(depart_id) FROM departs WHERE depart_id like '" + SqlText(deptid)  + "__'"; 	
				 object[] obj = BusinessParams.EastRiverDBAccess.QueryOneRecord(sqlstr);
				if (obj != null)
				{
					dbdeptid = obj[0].ToString().Trim();
				}
			}	
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return dbdeptid ;
		}

		public virtual bool UpdateIDs(string oldid , string newid)
		{
			try
			{
				// SQL substring is 1-based, so oldid.Length + 1 starts just past the prefix.
				// Example: oldid "01" and newid "03" turn "0105" into "0305" and "01" itself into
				// "03".
				string sqlstr = "update departs set depart_id = concat('" + SqlText(newid) + "',substring(depart_id," + (oldid.Length + 1) + ",len(depart_id))) WHERE depart_id like '"+ SqlText(oldid) +"%'";
				BusinessParams.EastRiverDBAccess.ExecNonQuery(sqlstr);
				return true;
			}	
			catch(Exception e)
			{
				ProcessException("更新部门编号失败",e.Message);
				return false;
			}
		}
	} 
}
