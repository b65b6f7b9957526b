/*
 * Builds the part-time job query at run time so that each configured organization level becomes a
 * pair of columns, one for the part-time department and one for the full-time department. The
 * result is a DataView named v_parttimejob, with Chinese captions when that option is set. It is
 * null when any step throws.
 */
using System;
using System.Data;
using humanresource.business.bi;
using hr.business.bo;
using rennenex.business;
using rennenex.business.bi;
using rennenex.db;

namespace humanresource.business.bo
{
	public class ParttimejobBO:DefaultParttimejobBO, ParttimejobBI
	{
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dataView=null;
			try
			{
				// {0} and {1} are filled below with column lists that end in commas, which is why
				// they sit directly before a.employeeno and a.description.
				string strSQL="select * from (SELECT a.parttimejobid,a.employeeid,a.deptid,{0} a.employeeno,a.employeename,a.positionname,a.startdate,a.enddate,a.accountid,a.accountname,a.fromdeptid,{1}a.description"
					+" FROM v_parttimejob a "
					+" left join u_parentdepts b on a.deptid=b.deptid left join u_parentdepts c on a.fromdeptid=c.deptid) d";
				OrgLevelBI OrgLevelBL=(OrgLevelBI)rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI();
				DataView tempDataView=OrgLevelBL.QueryByCondition(null);
				if(tempDataView==null||tempDataView.Count==0)
				{
					strSQL=strSQL.Replace("{0}","b.deptname as 兼职部门,");
					strSQL=strSQL.Replace("{1}","c.deptname as 全职部门,");
				}
				else
				{
					string strParentDeptName="";
					string strFParentDeptName="";
					for(int i=0;i<tempDataView.Count;i++)
					{
						// Example: with two level rows whose second columns are X and Y, {0}
						// becomes b.parent1name as 兼职X,b.parent2name as 兼职Y, so level i maps to
						// column parent(i+1)name of u_parentdepts.
						strParentDeptName=strParentDeptName+"b.parent"+(i+1).ToString()+"name as 兼职"+tempDataView[i][1]+",";
						strFParentDeptName=strFParentDeptName+"c.parent"+(i+1).ToString()+"name as 全职"+tempDataView[i][1]+",";
					}
					strSQL=strSQL.Replace("{0}",strParentDeptName);
					strSQL=strSQL.Replace("{1}",strFParentDeptName);
				}
				if(strWhere!=null&&strWhere.Length>0)
				{
					// The filter applies to the derived table d, so it must use the output column
					// names, including the generated level aliases.
					strSQL=strSQL+" WHERE "+strWhere;
				}
				dataView=DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL,"v_parttimejob");
				if(this.IsShowChineseColumnName)
				{
					dataView.Table.Columns["parttimejobid"].Caption="兼职编号";
					dataView.Table.Columns["employeeid"].Caption="员工编号";
					dataView.Table.Columns["deptid"].Caption="部门编号";
					dataView.Table.Columns["positionname"].Caption="兼职职务";
					dataView.Table.Columns["startdate"].Caption="起任日期";
					dataView.Table.Columns["enddate"].Caption="终止日期";
					dataView.Table.Columns["accountid"].Caption="工资帐套";
					dataView.Table.Columns["description"].Caption="备注";
					dataView.Table.Columns["fromdeptid"].Caption="全职部门编号";
					dataView.Table.Columns["accountname"].Caption="帐套名称";
					dataView.Table.Columns["employeename"].Caption="员工姓名";
					dataView.Table.Columns["employeeno"].Caption="员工工号";
				}
			}
			catch(Exception se)
			{
				ProcessException("检索数据集失败",se.Message);
			}
			return dataView;
		}

		#region  构造函数

		public ParttimejobBO()
		{
			
		}
		#endregion
	}
}
