/*
 * Extends the contract business object with queries that widen each contract row with one column
 * per organization level and Chinese captions. It also links contract documents and manages
 * per-user expiry and probation reminders in t_reminder. Both widened queries first read the level
 * list from OrgLevelBI and substitute a column list into the {0} slot. They then append the
 * caller's condition and run the SQL through DBAccessFactory. Reminder methods check, insert or
 * delete rows keyed by reminder type, contract id and user id. Each Set method calls its Is check
 * first, so a repeated call returns true without adding a row.
 */
namespace humanresource.business.bo
{
	using System;
	using System.Data;
	using rennenex.db;
	using rennenex.util;
	using rennenex.business;
	using rennenex.business.bi;
	using static rennenex.business.ABusinessFactory;
	using humanresource.business.bi;
	using rennenex.business.bo;
	using System.Windows.Forms;

	public class ContractBO : DefaultContractBO, ContractBI
	{
		/// <summary>
		/// 带条件检索数据集.
		/// </summary>
		/// <param name="strWhere">检索条件</param>
		/// <returns>合同多条记录数据集</returns>
		public override DataView QueryByCondition(string strWhere)
		{
			try
			{
				// The outer select wraps everything in derived table a, so a caller's condition
				// appended after it filters on the projected names, including level aliases and
				// the b.* custom columns. The outer join keeps contracts that have no
				// custom-column row.
				string sqlStatement="select * from (SELECT contractid,v_contract.deptid,{0} employeeid,employeeno,employeename, contractname,contracttype,fileno,signdate,startdate,diffnumber,hasenddate,enddate,description,status,b.* FROM v_contract left join u_parentdepts on v_contract.deptid=u_parentdepts.deptid LEFT OUTER JOIN dbo.t_customercolumn_contract b ON  v_contract.contractid = b.customercolumn_contractid) a";
		
				OrgLevelBI oLevel=BusinessFactory.CreateOrgLevelBI();
				DataView dv=oLevel.QueryByCondition(null);
				// With no levels defined, the department name alone is shown. Otherwise, levels
				// whose second field holds X and Y yield "parent1name as X,parent2name as Y,"; the
				// trailing comma is needed because employeeid follows the slot.
				if(dv==null||dv.Count==0) sqlStatement=sqlStatement.Replace("{0}","deptname as 部门名称,");
				else
				{
					string strTemp="";
					for(int i=0;i<dv.Count;i++)
						strTemp+="parent"+(i+1)+"name as "+dv[i][1]+",";
					sqlStatement=sqlStatement.Replace("{0}",strTemp);
				}
				// Appended after the derived-table alias, so it must name columns as they appear
				// in the projection.
				if(strWhere!=null && strWhere.Length!=0)
				{
					sqlStatement+=" WHERE "+strWhere;
				}
				DataView vContract=DBAccessFactory.GetDBAccess(null).QueryDataView(sqlStatement,"v_contract");
				// Captions change only the displayed header, not the column names used to index
				// the table. The join key is removed because, for matched rows, it repeats
				// contractid.
				if(IsShowChineseColumnName)
				{
					vContract.Table.Columns["contractid"].Caption="合同编号";
					vContract.Table.Columns["contracttype"].Caption="合同类型";
					vContract.Table.Columns["deptid"].Caption="部门编号";
					vContract.Table.Columns["employeeid"].Caption="员工编号";
					vContract.Table.Columns["employeeno"].Caption="员工工号";
					vContract.Table.Columns["employeename"].Caption="员工姓名";
					vContract.Table.Columns["signdate"].Caption="签订日期";
					vContract.Table.Columns["contractname"].Caption="合同名称";
					vContract.Table.Columns["startdate"].Caption="开始日期";
					vContract.Table.Columns["hasenddate"].Caption="是否无限期";
					vContract.Table.Columns["enddate"].Caption="结束日期";
					vContract.Table.Columns["description"].Caption="描述";
					vContract.Table.Columns["status"].Caption="状态";
					vContract.Table.Columns["fileno"].Caption="档案号";
					vContract.Table.Columns["diffnumber"].Caption="试用结束日期";
					vContract.Table.Columns.Remove("customercolumn_contractid");
				}
				return vContract;
			}
			catch(Exception ex)
			{
				// The original exception is wrapped, so callers see only its message after the
				// prefix.
				throw new BusinessException("检索数据集失败:"+ex.Message);
			}
		}

		/// <summary>
		/// Counts on v_contract directly rather than the widened projection, so strWhere here may
		/// use only v_contract columns. The method returns -1 when the query fails or yields no
		/// record.
		/// </summary>
		public override int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL="SELECT COUNT(*) FROM v_contract";
				if(strWhere!=null && strWhere.Length!=0)
					strSQL+=" WHERE "+strWhere;
				object[] oValue=DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);
				if(oValue!=null)
				{
					return Convert.ToInt32(oValue[0].ToString());//返回符合条件的记录数
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件取得记录数失败",ex.Message);
			}
			return -1;
		}
		/// <summary>
		/// 带条件检索数据集,合同到期或试用期到期提醒专用.
		/// </summary>
		/// <param name="strWhere">检索条件</param>
		/// <returns>合同多条记录数据集</returns>
		public DataView QueryValidateContract(string strWhere)
		{
			try
			{
				string sqlStatement="Select * from (SELECT contractid,v_contract.deptid,{0} employeeid,employeeno,employeename, contractname,contracttype,fileno,signdate,startdate,diffnumber,hasenddate,enddate,description,status FROM v_contract  left join u_parentdepts on v_contract.deptid=u_parentdepts.deptid) a";
				// Keeps contracts whose end date is null, empty, or on or after today. The
				// comparison is against yyyy-MM-dd text, so it relies on enddate being comparable
				// in that form.
				sqlStatement+=" where (enddate is null or enddate='' or enddate>='"+DateTime.Now.ToString("yyyy-MM-dd")+"')";

				OrgLevelBI oLevel=BusinessFactory.CreateOrgLevelBI();
				DataView dv=oLevel.QueryByCondition(null);
				if(dv==null||dv.Count==0) sqlStatement=sqlStatement.Replace("{0}","deptname as 部门名称,");
				else
				{
					string strTemp="";
					for(int i=0;i<dv.Count;i++)
						strTemp+="parent"+(i+1)+"name as "+dv[i][1]+",";
					sqlStatement=sqlStatement.Replace("{0}",strTemp);
				}
				// Joined with AND because a WHERE clause is already present.
				if(strWhere!=null && strWhere.Length!=0)
				{
					sqlStatement+=" and "+strWhere;
				}
				// No custom-column join is made here, so there is no key column to remove below.
				DataView vContract=DBAccessFactory.GetDBAccess(null).QueryDataView(sqlStatement,"t_contract");
				if(IsShowChineseColumnName)
				{
					vContract.Table.Columns["contractid"].Caption="合同编号";
					vContract.Table.Columns["contracttype"].Caption="合同类型";
					vContract.Table.Columns["deptid"].Caption="部门编号";
					vContract.Table.Columns["employeeid"].Caption="员工编号";
					vContract.Table.Columns["employeeno"].Caption="员工工号";
					vContract.Table.Columns["employeename"].Caption="员工姓名";
					vContract.Table.Columns["signdate"].Caption="签订日期";
					vContract.Table.Columns["contractname"].Caption="合同名称";
					vContract.Table.Columns["startdate"].Caption="开始日期";
					vContract.Table.Columns["hasenddate"].Caption="是否无限期";
					vContract.Table.Columns["enddate"].Caption="结束日期";
					vContract.Table.Columns["description"].Caption="描述";
					vContract.Table.Columns["status"].Caption="状态";
					vContract.Table.Columns["fileno"].Caption="档案号";
					vContract.Table.Columns["diffnumber"].Caption="试用结束日期";
				}
				return vContract;
			}
			catch(Exception ex)
			{
				throw new BusinessException("检索数据集失败:"+ex.Message);
			}
		}

		/// <summary>
		/// 检索指定员工的合同多条记录数据集.
		/// </summary>
		/// <param name="employeeid">员工编号</param>
		/// <returns>合同多条记录数据集</returns>
		public DataView QueryByEmployeeID(string employeeid)
		{
			// A null or empty id returns null without running any query.
			if(employeeid==null || employeeid.Length==0) return null;
			// Calls the base query, bypassing the override above, so the result carries no
			// organization-level columns. The quote escaping keeps an apostrophe in the id from
			// ending the literal.
			return base.QueryByCondition("employeeid='"+ToSqlValue(employeeid)+"'");
		}

		//更新文档关联文件
		public bool UpdateAssociatedFile(string strFile)
		{
			// Requires a file path and a current CONTRACTID. An existing DOCUMENTID has its
			// document content replaced. Otherwise a new document is created, its id is stored on
			// the contract, and the contract is saved.
			bool bResult=false;
			if(strFile!=null && CONTRACTID!=null && CONTRACTID.Length!=0)
			{
				DocumentBO dbo=new DocumentBO();
				// Errors raised by the document object are routed into this object's own
				// ProcessException.
				dbo.FireBusinessError+=new BusinessErrorEventHandler(dbo_FireBusinessError);
				if(DOCUMENTID!=null && DOCUMENTID.Length!=0 )
				{
					dbo.DOCUMENTID=DOCUMENTID;
					bResult=dbo.UpdateFromFile(strFile);
				}
				else
				{
					dbo.DOCUMENTNAME="<"+CONTRACTNAME+">关联文档";
					dbo.DOCUMENTTYPE="合同文档";
					dbo.CHANGEDATE=DateTime.Now.ToString("yyyy-MM-dd");
					dbo.CREATEDATE=dbo.CHANGEDATE;
					dbo.EMPLOYEEID=EMPLOYEEID;
					dbo.ISCOPIED="1";
					// Strips the directory part, for example "C:\a\b.doc" gives "b.doc"; a path
					// with no backslash is used whole. Only backslash counts as a separator.
					int lastBar=strFile.LastIndexOf('\\');
					if(lastBar==-1)
						dbo.FILENAME=strFile;
					else
						dbo.FILENAME=strFile.Substring(lastBar+1);
					// In this branch the result reflects the contract Update that stores the new
					// DOCUMENTID.
					if(dbo.Insert())
					{
						dbo.UpdateFromFile(strFile);
						DOCUMENTID=dbo.DOCUMENTID;
						bResult=Update();
					}
				}
			}
			return bResult;
		}
		/// <summary>
		/// 设置合同提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		public bool SetContractAlert(string userid)
		{
			if (CONTRACTID!=null && CONTRACTID.Length!=0)
			{
				// An existing reminder for this user counts as success.
				if(IsContractAlert(userid)) //已经设置过合同提醒
					return true;
				// Called before ENDDATE and CONTRACTNAME are read below.
				Retrieve();
				ReminderBO rbo=new ReminderBO();
				try
				{
					// An empty or unparsable end date throws here and ends in the catch, which
					// returns false.
					DateTime endDate=DateTime.Parse(this.ENDDATE);
					// Alert date is the end date minus the configured day count; with a setting of
					// 30, the alert falls 30 days before the end date.
					DateTime alertDate=endDate.AddDays(-ABusinessParams.BusinessParams.DefaultContractAlertDay);
					rbo.ALERTDATE=alertDate.ToString("yyyy-MM-dd");
					rbo.ASSOCIATEDID=this.CONTRACTID;
					rbo.DESCRIPTION="《"+this.CONTRACTNAME+"》合同到期";
					rbo.REMINDERDATE=endDate.ToString("yyyy-MM-dd");
					rbo.REMINDERNAME="《"+this.CONTRACTNAME+"》合同到期提醒";
					rbo.REMINDERTYPE="合同到期提醒";
					rbo.REPEATTYPE="不重复";
					// The reminder itself ends one day after the contract end date.
					rbo.ENDDATE=endDate.AddDays(1).ToString("yyyy-MM-dd");
					rbo.USERID=userid;
					rbo.ISALERT="是";
					return rbo.Insert();
				}
				catch(Exception e)
				{
					ProcessException("设置合同提醒失败",e.Message);
					return false;
				}
			}
			else
			{
				ProcessException("设置合同提醒失败","员工编号不能为空！");
				return false;
			}
		}

		/// <summary>
		/// 取消合同提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		public bool CancelContractAlert(string userid)
		{
			if(CONTRACTID!=null&&CONTRACTID.Length!=0)
			{
				try
				{
					// These type, contract and user values must match those written by
					// SetContractAlert for the delete to find its row. Every matching row is
					// removed, and true is returned even when none existed.
					string strWhere="remindertype='合同到期提醒' AND associatedid='"+ToSqlValue(CONTRACTID)+"' AND userid='"+ToSqlValue(userid)+"'";
					string strSQL="DELETE FROM t_reminder WHERE "+strWhere;
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
					return true;
				}
				catch(Exception e)
				{
					ProcessException("取消合同提醒失败",e.Message);
					return false;
				}
			}
			else
			{
				ProcessException("取消合同提醒失败","合同编号不能为空！");
				return false;
			}
		}

		/// <summary>
		/// 判断是否设置合同提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		public bool IsContractAlert(string userid)
		{
			if(CONTRACTID!=null && CONTRACTID.Length!=0)
			{			
				ReminderBO rbo=new ReminderBO();
				string strWhere="remindertype='合同到期提醒' AND associatedid='"+ToSqlValue(CONTRACTID)+"' AND userid='"+ToSqlValue(userid)+"'";
				// A null view, as from a failed query, counts as no reminder set.
				DataView dv=rbo.QueryByCondition(strWhere);
				if(dv!=null&&dv.Count!=0)
					return true;
				else
					return false;
			}
			else
			{
				ProcessException("获取合同提醒失败","合同编号不能为空！");
				return false;
			}
		
		}
		/// <summary>
		/// 设置合同试用到期提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		public bool SetTryoutEndAlert(string userid)
		{
			if (CONTRACTID!=null && CONTRACTID.Length!=0)
			{
				if(IsTryoutEndAlert(userid)) //已经设置过合同试用到期提醒
					return true;
				Retrieve();
				ReminderBO rbo=new ReminderBO();
				try
				{
					// The probation end date is stored in DIFFNUMBER (captioned 试用结束日期) and is
					// parsed as a date. The same alert-day offset as contract expiry is used.
					DateTime endDate=DateTime.Parse(this.DIFFNUMBER);
					DateTime alertDate=endDate.AddDays(-ABusinessParams.BusinessParams.DefaultContractAlertDay);
					rbo.ALERTDATE=alertDate.ToString("yyyy-MM-dd");
					rbo.ASSOCIATEDID=this.CONTRACTID;
					rbo.DESCRIPTION="《"+this.CONTRACTNAME+"》合同试用到期提醒";
					rbo.REMINDERDATE=endDate.ToString("yyyy-MM-dd");
					rbo.REMINDERNAME="《"+this.CONTRACTNAME+"》合同试用到期提醒";
					rbo.REMINDERTYPE="合同试用到期提醒";
					rbo.REPEATTYPE="不重复";
					rbo.ENDDATE=endDate.AddDays(1).ToString("yyyy-MM-dd");
					rbo.USERID=userid;
					rbo.ISALERT="是";
					return rbo.Insert();
				}
				catch(Exception e)
				{
					ProcessException("设置合同试用提醒失败",e.Message);
					return false;
				}
			}
			else
			{
				ProcessException("设置合同试用提醒失败","文档编号不能为空！");
				return false;
			}
		}

		/// <summary>
		/// 取消合同试用到期提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		public bool CancelTryoutEndAlert(string userid)
		{
			if(CONTRACTID!=null&&CONTRACTID.Length!=0)
			{
				try
				{
					// Uses the probation reminder type, so contract-expiry reminders for the same
					// contract and user are left in place.
					string strWhere="remindertype='合同试用到期提醒' AND associatedid='"+ToSqlValue(CONTRACTID)+"' AND userid='"+ToSqlValue(userid)+"'";
					string strSQL="DELETE FROM t_reminder WHERE "+strWhere;
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
					return true;
				}
				catch(Exception e)
				{
					ProcessException("取消合同试用提醒失败",e.Message);
					return false;
				}
			}
			else
			{
				ProcessException("取消合同试用提醒失败","合同编号不能为空！");
				return false;
			}
		}

		/// <summary>
		/// 判断是否设置合同试用到期提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		public bool IsTryoutEndAlert(string userid)
		{
			if(CONTRACTID!=null && CONTRACTID.Length!=0)
			{			
				ReminderBO rbo=new ReminderBO();
				// Distinguished from IsContractAlert only by the reminder type text.
				string strWhere="remindertype='合同试用到期提醒' AND associatedid='"+ToSqlValue(CONTRACTID)+"' AND userid='"+ToSqlValue(userid)+"'";
				DataView dv=rbo.QueryByCondition(strWhere);
				if(dv!=null&&dv.Count!=0)
					return true;
				else
					return false;
			}
			else
			{
				ProcessException("获取合同试用提醒失败","合同编号不能为空！");
				return false;
			}		
		}		

		private void dbo_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			ProcessException(e.OperateInfo,e.ErrMsg);
		}

		//转义SQL字符串中的单引号
		private static string ToSqlValue(string value)
		{
			// Doubles single quotes, so O'Neil becomes O''Neil. A null value becomes an empty
			// string, so the condition then matches an empty column value.
			return value==null?"":value.Replace("'","''");
		}
	}
}
