/*
 * Adds lookups and id rewrites on the departs table, using the same EastRiverDBAccess connection
 * and error event as the base. inside_id links a row to a department id passed in from elsewhere,
 * and depart_id values act as prefixes, with children two characters longer.
 */
using System;

using rennenex.business;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// DepartsBO 的摘要说明。
	/// </summary>
	public class DepartsBO:DefaultDepartsBO,DepartsBI
	{		
		public virtual string GetERDeptIDByID(string deptid)
		{
			// A null argument returns null without a query; a missing row or a failure also
			// returns null.
			if(deptid==null)
				return null;
			
			string erdeptid=null;
			try
			{
				string sql="SELECT depart_id FROM departs WHERE inside_id='"+EscapeSql(deptid)+"'";

				object[] data = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(sql);
				if(data!=null)
				{
					erdeptid = data[0].ToString();
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return erdeptid;
		}		
		
		/// <summary>
		/// 根据rennenexid更新名字
		/// </summary>
		/// <param name="rennenexid">主键</param>
		/// <param name="name">名字</param>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		public virtual bool UpdateName(string rennenexid,string name)
		{
			// A null or blank id returns false without an error event.
			if(rennenexid!=null&&rennenexid.Trim().Length>0)
			{
				string sql="UPDATE departs SET ";
				if(rennenexid==null||rennenexid.Length==0)
				{
					ProcessException("更新记录失败","人力资源软件部门不能为空！");
					return false;
				}
				else
				{								
					// A null name concatenates as empty text, setting depart_name to ''.
					sql+="depart_name='"+EscapeSql(name)+"'";
				}
				sql+=" WHERE INSIDE_ID='"+EscapeSql(rennenexid)+"'";
				try
				{
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
					return true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			return false;
		}

		/// <summary>
		/// 将以旧编号开头的部门编号中的旧编号替换为新编号
		/// </summary>
		/// <param name="oldid">旧编号</param>
		/// <param name="newid">新编号</param>
		/// <returns>bool 成功返回true，失败返回false,并引发BusinessErrorEvent事件.</returns>
		public virtual bool UpdateIDs(string oldid,string newid)
		{
			try
			{
				// Replaces the leading oldid characters of every matching id. With oldid "01" and
				// newid "05", "0103" becomes concat('05',substring('0103',3,...)) = "0503". A null
				// oldid throws at oldid.Length and is reported as a failure.
				string sql="update departs set depart_id = concat('"+EscapeSql(newid)+"',substring(depart_id,"+(oldid.Length+1)+",len(depart_id))) WHERE depart_id like '"+ EscapeSql(oldid)+"%'";
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
				return true;
			}
			catch(Exception e)
			{
				ProcessException("更新部门编号失败",e.Message);
				return false;
			}
		}
		public virtual string GetMaxSonDeptIDByID(string deptid)
		{
			string rid = null;
			try
			{
				// Each underscore matches exactly one character, so with deptid "01" only ids like
				// "0101" match and the largest is returned; "010101" is excluded.
				string sql = "SELECT max(depart_id) FROM departs WHERE depart_id like '" + EscapeSql(deptid) + "__'";

                object[] data = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(sql);
                if (data != null)
                {
                    rid = data[0].ToString().Trim();
                }
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
            return rid;
		}
	}
}
