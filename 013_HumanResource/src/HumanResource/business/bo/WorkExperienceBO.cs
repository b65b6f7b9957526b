/*
 * Replaces the inherited query with one that reads the v_workexperience view, left-joined to the
 * custom-column table, which adds department, employee number and name, and every custom column.
 * It also adds a per-employee query on the base table with the same join. In both, the
 * Chinese-caption step also drops the custom table's join-key column; on any failure the error is
 * raised and null is returned.
 */
namespace humanresource.business.bo
{
	using System;
	using System.Data;

	using rennenex.db;
	using rennenex.business.bo;
	using rennenex.util;
	using humanresource.business.bi;
	
	/// <summary>
	/// Summary description for WorkExperience.
	/// </summary>
	public class WorkExperienceBO : DefaultWorkExperienceBO, WorkExperienceBI
	{
		public override DataView QueryByCondition(string strWhere)
		{
			try 
			{
				// [position] is bracket-quoted. The left join keeps records without a
				// custom-column row, and their custom columns come back null.
				string sql="SELECT workexperienceid,deptname,employeeid,employeeno,employeename,startdate,enddate,[position],company,reason,description,"
					+ CustomerColumnWorkExperienceEnColumn.tabName+".* FROM v_workexperience " + " left join " + CustomerColumnWorkExperienceEnColumn.tabName
					+ " on v_workexperience.workexperienceid=" + CustomerColumnWorkExperienceEnColumn.tabName + "." + CustomerColumnWorkExperienceEnColumn.customercolumn_workexperienceid;

				if(strWhere != null && strWhere.Length > 0)
				{
					sql = sql + " WHERE "+strWhere;
				}

				DataView dv = DBAccessFactory.GetDBAccess().QueryDataView(sql,View_WorkExperienceEnColumn.tabName);

				// In English mode the method returns before captions are set and before the
				// join-key column is removed, so that column stays in the result.
				if(!this.IsShowChineseColumnName)
				{
					return dv;
				}

				dv.Table.Columns[View_WorkExperienceEnColumn.workexperienceid].Caption = "工作经历编号";
				dv.Table.Columns[View_WorkExperienceEnColumn.deptname].Caption = "部门名称";
				dv.Table.Columns[View_WorkExperienceEnColumn.employeeno].Caption = "员工工号";
				dv.Table.Columns[View_WorkExperienceEnColumn.employeename].Caption = "员工姓名";
				dv.Table.Columns[View_WorkExperienceEnColumn.startdate].Caption = "开始时间";
				dv.Table.Columns[View_WorkExperienceEnColumn.enddate].Caption = "离职时间";
				dv.Table.Columns[View_WorkExperienceEnColumn.position].Caption = "职务";
				dv.Table.Columns[View_WorkExperienceEnColumn.company].Caption = "工作单位";
				dv.Table.Columns[View_WorkExperienceEnColumn.reason].Caption = "离职原因";
				dv.Table.Columns[View_WorkExperienceEnColumn.description].Caption = "工作内容";
				dv.Table.Columns[View_WorkExperienceEnColumn.employeeid].Caption = "员工编号";
				//移除CustomerColumn列
				dv.Table.Columns.Remove(CustomerColumnWorkExperienceEnColumn.customercolumn_workexperienceid);
                return dv;
			} 
			catch (Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
				// Returns null after the error event has been raised, so callers must check for
				// null.
				return null;
			}
		}
		public DataView QueryByEmployeeID(string employeeid)
		{
			// A null or empty id returns null at once, with no query and no error event.
			if(employeeid == null || employeeid.Length == 0)
			{
				return null;
			}
			// The id is escaped with ToSqlString before being quoted into the clause.
			string strWhere = WorkExperienceEnColumn.employeeid+"='"+StringConvert.ToSqlString(employeeid)+"'";

			try 
			{
				string sql="SELECT " + WorkExperienceEnColumn.workexperienceid 
					+ "," + WorkExperienceEnColumn.employeeid 
					+ "," + WorkExperienceEnColumn.startdate 
					+ "," + WorkExperienceEnColumn.enddate 
					+ ",["+ WorkExperienceEnColumn.position + "]"
					+ "," + WorkExperienceEnColumn.company 
					+ "," + WorkExperienceEnColumn.reason 
					+ "," + WorkExperienceEnColumn.description 
					+ "," + CustomerColumnWorkExperienceEnColumn.tabName + ".*"
					+ " FROM " + WorkExperienceEnColumn.tabName + " left join " 
					+ CustomerColumnWorkExperienceEnColumn.tabName
					+ " on " + WorkExperienceEnColumn.tabName + "." + WorkExperienceEnColumn.workexperienceid + "=" 
					+ CustomerColumnWorkExperienceEnColumn.tabName + "."  + CustomerColumnWorkExperienceEnColumn.customercolumn_workexperienceid;
				sql = sql + " WHERE "+strWhere;

				// Queries the base table, so unlike the overridden query no department or
				// employee-name columns appear.
				DataView dv = DBAccessFactory.GetDBAccess().QueryDataView(sql,WorkExperienceEnColumn.tabName);

				if(!this.IsShowChineseColumnName)
				{
					return dv;
				}

				dv.Table.Columns[WorkExperienceEnColumn.workexperienceid].Caption = "工作经历编号";
				dv.Table.Columns[WorkExperienceEnColumn.startdate].Caption = "开始时间";
				dv.Table.Columns[WorkExperienceEnColumn.enddate].Caption = "离职时间";
				dv.Table.Columns[WorkExperienceEnColumn.position].Caption = "职务";
				dv.Table.Columns[WorkExperienceEnColumn.company].Caption = "工作单位";
				dv.Table.Columns[WorkExperienceEnColumn.reason].Caption = "离职原因";
				dv.Table.Columns[WorkExperienceEnColumn.description].Caption = "工作内容";
				dv.Table.Columns[WorkExperienceEnColumn.employeeid].Caption = "员工编号";
				//移除CustomerColumn列
				dv.Table.Columns.Remove(CustomerColumnWorkExperienceEnColumn.customercolumn_workexperienceid);
				return dv;
			} 
			catch (Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
				return null;
			}
		}
	}
}
