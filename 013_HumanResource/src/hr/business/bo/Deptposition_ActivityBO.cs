/*
 * Extends DefaultDeptposition_ActivityBO with a permission check that counts
 * t_deptposition_activity rows linking a given activity to a department position.
 */
namespace hr.business.bo 
{
	using System.Data.SqlClient;
	using rennenex.business;
	using rennenex.util;
	using rennenex.db;	
	using hr.business.bi;

	public class Deptposition_ActivityBO:DefaultDeptposition_ActivityBO,Deptposition_ActivityBI
	{
		//以下添加扩展的方法
		public bool CanActivityAccessByPosition(string activityid,string deptpostionid)
		{
			if(activityid!=null && activityid.Length>0
				&& deptpostionid!=null && deptpostionid.Length>0)
			{
				string wherestring="activityid='"+rennenex.util.StringConvert.ToSqlString(activityid)+"'";
				wherestring=wherestring+" and deptpositionid='"+rennenex.util.StringConvert.ToSqlString(deptpostionid)+"'";
				// True only for at least one match; a failed count returns -1 and so also yields
				// false.
				if(GetCountByCondition(wherestring)>0)
				{
					return true;
				}
			}
			else
			{
				ProcessException("判断权限失败","请设置动作和职务编号！");
			}
			return false;
		}
	}
}
