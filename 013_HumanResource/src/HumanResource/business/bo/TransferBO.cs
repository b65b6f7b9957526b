/*
 * Reads employee transfer records for display. QueryByCondition and GetCountByCondition run
 * against the v_transfer view, QueryAllByCondition joins t_transfer with v_employeeall, and
 * QueryWithItems adds before and after values for chosen detail items from t_transfer1detail.
 * Callers pass raw WHERE text, which is appended after " WHERE "; values this class inserts itself
 * are quote-escaped. When IsShowChineseColumnName is set, captions get Chinese labels while column
 * names stay unchanged. Errors go through ProcessException and come back as null or -1.
 */
namespace humanresource.business.bo
{
	using System;
	using System.Data;
	using rennenex.db;

	/// <summary>
	/// TransferBO 的摘要说明。
	/// </summary>
	public class TransferBO:DefaultTransferBO,humanresource.business.bi.TransferBI
	{
		public TransferBO()
		{
			
		}

		private static string EscapeSql(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		/// <summary>
		/// Doubles closing brackets so an item name can sit inside a bracket-quoted column alias.
		/// </summary>
		private static string EscapeIdentifier(string value)
		{
			return value==null?null:value.Replace("]","]]");
		}

		public override DataView QueryByCondition(string strWhere)
		{
			try
			{
				string sqlstr="SELECT transferid,deptname,employeeid,employeeno,employeename,transferdate,transfertype, olddeptid,olddeptname,oldposition,oldemployeetype,oldpositionpay,oldpositionfactor,oldbasesalary,oldbasesalaryfactor,oldpositiontype,oldemployeestatus, newdeptid,newdeptname,newposition,newemployeetype,newpositionpay,newpositionfactor,newbasesalary,newbasesalaryfactor,newpositiontype,newemployeestatus,description FROM v_transfer";

				// A null or empty condition adds no WHERE, so all rows are returned.
				if(strWhere!=null  && strWhere.Length>0)
				{
					sqlstr+=(" WHERE "+strWhere);
				}

				DataView dv=rennenex.db.DBAccessFactory.GetDBAccess(null).QueryDataView(sqlstr,"v_transfer");
				// Only captions change, so code reading rows by column name is unaffected.
				if(IsShowChineseColumnName)
				{
					//设置列名为中文
					dv.Table.Columns["transferid"].Caption="调动编号";
					dv.Table.Columns["deptname"].Caption="部门名称";
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";					
					dv.Table.Columns["transferdate"].Caption="调动日期";
					dv.Table.Columns["olddeptid"].Caption="调动前部门编号";
					dv.Table.Columns["olddeptname"].Caption="调动前部门名称";
					dv.Table.Columns["oldposition"].Caption="调动前职务";
					dv.Table.Columns["oldemployeetype"].Caption="调动前类型";
					dv.Table.Columns["oldpositionpay"].Caption="调动前岗薪";
					dv.Table.Columns["oldpositionfactor"].Caption="调动前岗薪系数";
					dv.Table.Columns["oldbasesalary"].Caption="调动前基本工资";
					dv.Table.Columns["oldbasesalaryfactor"].Caption="调动前效益系数";
					dv.Table.Columns["oldemployeestatus"].Caption="调动前状态";
					dv.Table.Columns["newdeptid"].Caption="调动后部门编号";
					dv.Table.Columns["newdeptname"].Caption="调动后部门名称";
					dv.Table.Columns["newposition"].Caption="调动后职务";
					dv.Table.Columns["newemployeetype"].Caption="调动后类型";
					dv.Table.Columns["newpositionpay"].Caption="调动后岗薪";
					dv.Table.Columns["newpositionfactor"].Caption="调动后岗薪系数";
					dv.Table.Columns["newbasesalary"].Caption="调动后基本工资";
					dv.Table.Columns["newbasesalaryfactor"].Caption="调动后效益系数";
					dv.Table.Columns["newemployeestatus"].Caption="调动后状态";
					dv.Table.Columns["description"].Caption="调动原因";

					dv.Table.Columns["transfertype"].Caption="调动类型";
					dv.Table.Columns["oldpositiontype"].Caption="调动前工种";
					dv.Table.Columns["newpositiontype"].Caption="调动后工种";

				}
				return dv;
			}
			catch(Exception e)
			{
				// Callers get null on failure and must check for it.
				ProcessException("检索数据集失败",e.Message);
				return null;
			}
		}	
	
		/// <summary>
		/// 根据条件取得记录数
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public override int GetCountByCondition(string strWhere)
		{
			//执行操作
			try
			{
				string sqlstr="SELECT COUNT(*) FROM v_transfer";
				if(strWhere!=null && strWhere.Length>0)
					sqlstr+=(" WHERE "+strWhere);
				// COUNT(*) comes back as the single field of the first row; -1 marks a failed
				// query, distinct from a count of zero.
				object[] os=DBAccessFactory.GetDBAccess(null).QueryOneRecord(sqlstr);
				if(os!=null)
				{
					return Convert.ToInt32(os[0].ToString());
				}

			}
			catch(Exception e)
			{
				ProcessException("根据条件取得记录数失败",e.Message);
			}
			return -1;
		}

		
		#region 业务逻辑
		/// <summary>
		/// 根据员工编号查询出员工调动列表
		/// </summary>
		/// <param name="employeeid"></param>
		/// <returns></returns>
		public DataView QueryByEmployeeID(string employeeid)
		{
			if(employeeid==null || employeeid.Length==0)
			{
				return null;
			}
			// Calls the base class query, not the v_transfer override above, so columns and
			// captions come from DefaultTransferBO.
			return base.QueryByCondition("employeeid='"+EscapeSql(employeeid)+"'");
		}
		#endregion 
		public DataView QueryWithItems(string strWhere, string[] items )
		{
			// With no items the result equals QueryByCondition.
			if(items==null || items.Length==0) return this.QueryByCondition(strWhere);
			try
			{
				// The {0} placeholder after description is later filled with the extra item
				// columns.
				string sqlstr="SELECT transferid,deptname,employeeid,employeeno,employeename,transferdate,transfertype, olddeptid,olddeptname,oldposition,oldemployeetype,oldpositionpay,oldpositionfactor,oldbasesalary,oldbasesalaryfactor,oldpositiontype,oldemployeestatus, newdeptid,newdeptname,newposition,newemployeetype,newpositionpay,newpositionfactor,newbasesalary,newbasesalaryfactor,newpositiontype,newemployeestatus,description {0} FROM v_transfer";

				if(strWhere!=null  && strWhere.Length>0)
				{
					sqlstr+=(" WHERE "+strWhere);
				}
				string otherFields="";
				for(int i=0;i<items.Length;i++)
				{
					// Each item adds two correlated subqueries taking one before and one after
					// value for this transfer and item; an item named X yields columns 异动前X and
					// 异动后X, NULL where no detail row exists.
					otherFields=otherFields+ ", (select top 1 beforevalue from t_transfer1detail where t_transfer1detail.transferid=v_transfer.transferid and t_transfer1detail.transferitem='"+EscapeSql(items[i])+"') as [异动前"+EscapeIdentifier(items[i])+"]";
					otherFields=otherFields+ ", (select top 1 aftervalue from t_transfer1detail where t_transfer1detail.transferid=v_transfer.transferid and t_transfer1detail.transferitem='"+EscapeSql(items[i])+"') as [异动后"+EscapeIdentifier(items[i])+"]";
				}
				sqlstr=sqlstr.Replace("{0}",otherFields);
				
				DataView dv=rennenex.db.DBAccessFactory.GetDBAccess(null).QueryDataView(sqlstr,"v_transfer");
				// The added item columns get no caption here; their aliases are already the
				// display labels.
				if(IsShowChineseColumnName)
				{
					//设置列名为中文
					dv.Table.Columns["transferid"].Caption="调动编号";
					dv.Table.Columns["deptname"].Caption="部门名称";
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";					
					dv.Table.Columns["transferdate"].Caption="调动日期";
					dv.Table.Columns["olddeptid"].Caption="调动前部门编号";
					dv.Table.Columns["olddeptname"].Caption="调动前部门名称";
					dv.Table.Columns["oldposition"].Caption="调动前职务";
					dv.Table.Columns["oldemployeetype"].Caption="调动前类型";
					dv.Table.Columns["oldpositionpay"].Caption="调动前岗薪";
					dv.Table.Columns["oldpositionfactor"].Caption="调动前岗薪系数";
					dv.Table.Columns["oldbasesalary"].Caption="调动前基本工资";
					dv.Table.Columns["oldbasesalaryfactor"].Caption="调动前效益系数";
					dv.Table.Columns["oldemployeestatus"].Caption="调动前状态";
					dv.Table.Columns["newdeptid"].Caption="调动后部门编号";
					dv.Table.Columns["newdeptname"].Caption="调动后部门名称";
					dv.Table.Columns["newposition"].Caption="调动后职务";
					dv.Table.Columns["newemployeetype"].Caption="调动后类型";
					dv.Table.Columns["newpositionpay"].Caption="调动后岗薪";
					dv.Table.Columns["newpositionfactor"].Caption="调动后岗薪系数";
					dv.Table.Columns["newbasesalary"].Caption="调动后基本工资";
					dv.Table.Columns["newbasesalaryfactor"].Caption="调动后效益系数";
					dv.Table.Columns["newemployeestatus"].Caption="调动后状态";
					dv.Table.Columns["description"].Caption="调动原因";

					dv.Table.Columns["transfertype"].Caption="调动类型";
					dv.Table.Columns["oldpositiontype"].Caption="调动前工种";
					dv.Table.Columns["newpositiontype"].Caption="调动后工种";
				}
				return dv;
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
				return null;
			}
		}

		/// <summary>
		/// Reads t_transfer directly; the left join keeps transfers whose employee has no
		/// v_employeeall row, with the employee columns left null.
		/// </summary>
		public DataView QueryAllByCondition(string strWhere)
		{
		DataView dv=null;
		try
		{
		// employeeid is qualified with t_transfer because both sides of the join carry it.
		string sqlstr="SELECT transferid,t_transfer.employeeid,deptname,employeeno,employeename,transferdate,transfertype,olddeptid,olddeptname,oldposition,oldpositionpay,oldpositionfactor,oldbasesalary,oldbasesalaryfactor,newdeptid,newdeptname,newposition,newpositionpay,newpositionfactor,newbasesalary,newbasesalaryfactor,t_transfer.description,oldemployeestatus,oldemployeetype,oldpositiontype,newemployeestatus,newemployeetype,newpositiontype FROM t_transfer left join v_employeeall on t_transfer.employeeid=v_employeeall.employeeid";
				
if(strWhere!=null  && strWhere.Length>0)
{
sqlstr+=(" WHERE "+strWhere);
}
dv=rennenex.db.DBAccessFactory.GetDBAccess(null).QueryDataView(sqlstr,"t_transfer");
if(IsShowChineseColumnName)
{
//设置列名为中文
dv.Table.Columns["transferid"].Caption="调动编号";
dv.Table.Columns["employeeid"].Caption="员工编号";
dv.Table.Columns["employeeno"].Caption="员工工号";
dv.Table.Columns["employeename"].Caption="员工姓名";
dv.Table.Columns["deptname"].Caption="部门名称";
dv.Table.Columns["transferdate"].Caption="调动日期";
dv.Table.Columns["transfertype"].Caption="调动类型";
dv.Table.Columns["olddeptid"].Caption="调动前部门编号";
dv.Table.Columns["olddeptname"].Caption="调动前部门名称";
dv.Table.Columns["oldposition"].Caption="调动前职务";
dv.Table.Columns["oldpositionpay"].Caption="调动前岗薪";
dv.Table.Columns["oldpositionfactor"].Caption="调动前岗薪系数";
dv.Table.Columns["oldbasesalary"].Caption="调动前基本工资";
dv.Table.Columns["oldbasesalaryfactor"].Caption="调动前效益系数";
dv.Table.Columns["newdeptid"].Caption="调动后部门编号";
dv.Table.Columns["newdeptname"].Caption="调动后部门名称";
dv.Table.Columns["newposition"].Caption="调动后职务";
dv.Table.Columns["newpositionpay"].Caption="调动后岗薪";
dv.Table.Columns["newpositionfactor"].Caption="调动后岗薪系数";
dv.Table.Columns["newbasesalary"].Caption="调动后基本工资";
dv.Table.Columns["newbasesalaryfactor"].Caption="调动后效益系数";
dv.Table.Columns["description"].Caption="调动原因";
dv.Table.Columns["oldemployeestatus"].Caption="调动前状态";
dv.Table.Columns["oldemployeetype"].Caption="调动前类型";
dv.Table.Columns["oldpositiontype"].Caption="调动前工种";
dv.Table.Columns["newemployeestatus"].Caption="调动后状态";
dv.Table.Columns["newemployeetype"].Caption="调动后类型";
dv.Table.Columns["newpositiontype"].Caption="调动后工种";
}
return dv;
}
catch(Exception e)
{
// On failure this returns dv, which is null if the query failed or the uncaptioned view if setting
// captions failed.
ProcessException("检索数据集失败",e.Message);
}
return dv;
}

		/// <summary>
		/// 根据人员编号查询出最后一次职务调动的日期
		/// </summary>
		/// <param name="employeeid"></param>
		/// <returns></returns>
		public string GetLastTransferDate(string employeeid)
		{
	
			try
			{
				// With no transfers, MAX gives one row holding NULL, whose ToString is empty, so
				// the code falls back to the start date.
				string strCmd="SELECT Max(transferdate) FROM t_transfer WHERE employeeid='"+EscapeSql(employeeid)+"'";
				object[] os=DBAccessFactory.GetDBAccess(null).QueryOneRecord(strCmd);
				if(os!=null && os[0].ToString().Length>0)
				{
					return os[0].ToString();
				}
			
				// Falls back to the employee's start date; null is returned when neither is found
				// or a query fails, and the text format is whatever the database value's ToString
				// gives.
				strCmd="SELECT startdate FROM t_employee WHERE employeeid='"+EscapeSql(employeeid)+"'";
				os=DBAccessFactory.GetDBAccess(null).QueryOneRecord(strCmd);
				if(os!=null && os[0].ToString().Length>0)
				{
					return os[0].ToString();
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return null;
	
		}
	}
}
