/*
 * Drives workflow transitions. It checks that an employee may perform an activity, that the
 * activity is allowed from the flow object's current status, and that it can lead to the requested
 * status. It then sets the new status, writes a flow log entry, raises the before and after events
 * on the flow object, and creates reminders for people who can act next. DoActivity (by user id),
 * DoActivityByEmployeeID and DoActivityByName (which resolves names and then calls DoActivity)
 * share this path. Lookups reuse single business-object fields such as _statusbi, whose loaded
 * record changes with each Retrieve or RetrieveByName, so call order matters. Failures raise
 * FireBusinessError and return false.
 */
using System;
using System.Data;
using rennenex.business.common;
using rennenex.business;
using rennenex.flow;
using rennenex.business.bi;
using rennenex.business.bo;
using hr.business.bi;
using hr.business.bo;
using humanresource.business;
using humanresource.business.bi;

namespace hr
{
	public class FlowHelper
	{
		public FlowHelper()
		{
			// This subscription keeps FireBusinessError non-null, so ProcessException always
			// raises. The handler does nothing; callers see errors only by adding their own
			// handlers.
			FireBusinessError += new BusinessErrorEventHandler(Flow_FireBusinessError);
		}

		#region 办理流程的方法
		/// <summary>
		/// A null or empty deptid skips the department privilege test in CanAccessBy. True is
		/// returned only when every check passes, the target status exists, and no handler cancels.
		/// </summary>
		public bool DoActivity(IFlow flowobject,string deptid,string userid,string activityid, string statusid, string description)
		{
			if(userid == null || activityid==null || statusid == null)
			{
				ProcessException("流程操作失败", "编号不能为空!");
				return false;
			}
			else //判断当前用户是否能进行此操作
			{
				//获取员工编号
				if(_userinfobi.RetrieveByUserID(userid))
				{
					// RetrieveByUserID loads _userinfobi. Its EMPLOYEEID is used both for the
					// access check here and as the USERID written to the flow log below.
					if(CanAccessBy(deptid,activityid,_userinfobi.EMPLOYEEID) == false)
					{
						ProcessException("流程操作失败", "当前用户无权进行此操作!");
						return false;
					}
				}
				else
				{
					ProcessException("流程操作失败", "没有与用户相对应的员工!");
					return false;
				}
			}
			
			
			//判断是否流程是否能执行此操作		
			if(HasPreviousStatusName(flowobject.FlowID,activityid,flowobject.CurrentStatus) == false)
			{
				ProcessException("流程操作失败", "在当前状态下不能进行此操作!");
				return false;
			}
			else
			{
				// The current status name is resolved to an id and must precede the activity in
				// the status-activity table. The target status must follow the activity in the
				// activity-status table.
				if(HasNextStatusID(activityid,statusid) == false)
				{
					ProcessException("流程操作失败", "此操作不能改变流程到新的状态!");
					return false;
				}
				
			}

			// This runs before _statusbi is reloaded with the target status, because
			// GetStatusIDByName loads it with the current status.
			string beforeStatusID = GetStatusIDByName(flowobject.FlowID,flowobject.CurrentStatus);
			
			_statusbi.STATUSID=statusid;
			// An unknown target statusid makes Retrieve fail, and the method returns false without
			// raising an error.
			if(_statusbi.Retrieve())
			{
				//Before Activity
				BeforeActivityEventArgs e = new BeforeActivityEventArgs();
				e.ActivityID = activityid;
				e.AfterStatusID = statusid;
				e.BeforeStatusID=beforeStatusID;
				e.Cancel = false;
				e.FlowID = flowobject.FlowID; 
				e.Key=flowobject.FlowObjectID;

				// A handler that sets Cancel stops the change: the status, log and reminders are
				// left untouched and false is returned silently.
				flowobject.FireBeforeActivity(flowobject,e);
				
				if(e.Cancel == false)
				{
					// The flow object stores the status name, not its id, which is why lookups
					// convert through RetrieveByName.
					flowobject.CurrentStatus = _statusbi.STATUSNAME;

					// The log timestamp uses a 24-hour clock, so a 2:05 PM transition is logged
					// with time 14:05:00.
					_flowlogbi.ACTIVITYDATE=DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					_flowlogbi.ACTIVITYID=activityid;
					_flowlogbi.FLOWID=flowobject.FlowID;
					_flowlogbi.FLOWOBJECTID = flowobject.FlowObjectID;
					_flowlogbi.STATUSID = statusid;
					_flowlogbi.USERID = _userinfobi.EMPLOYEEID;
					_flowlogbi.DESCRIPTION = description;
					_flowlogbi.Insert();
					
					StatusChangedEventArgs eArgs = new StatusChangedEventArgs();
					
					eArgs.ActivityID = activityid;
					eArgs.FlowID = flowobject.FlowID; 
					eArgs.Key = flowobject.FlowObjectID;
					eArgs.StatusID = statusid;

					// The status-changed event is raised after the log insert, and reminders are
					// created after that.
					flowobject.FireStatusChanged(flowobject,eArgs);

				    //流程发送提醒作业
					NotifyNextActivityUsers(flowobject,statusid,deptid);					
					
					return true;

				}
			
			}
			return false;


		}
		//根据指定的员工编号执行操作
		//1. 首先判断该流程是否能执行指的操作
		//2. 取得该流程当前的当前状态名称
		//3. 查询流程-状态-操作表，判断是否拥有此操作
		//4. 根据状态名称查询此状态下的所有操作名称
		public bool DoActivityByEmployeeID(IFlow flowobject,string employeeid,string activityid, string statusid, string description)
		{
			if(employeeid == null || activityid==null || statusid == null)
			{
				ProcessException("流程操作失败", "编号不能为空!");
				return false;
			}
			else //判断当前用户是否能进行此操作
			{
				if(CanAccessBy(flowobject.DeptID,activityid,employeeid) == false)
				{
					ProcessException("流程操作失败", "当前用户无权进行此操作!");
					return false;
				}
			}

			//判断是否流程是否能执行此操作		
			if(HasPreviousStatusName(flowobject.FlowID,activityid,flowobject.CurrentStatus) == false)
			{
				ProcessException("流程操作失败", "在当前状态下不能进行此操作!");
				return false;
			}
			else
			{
				if(HasNextStatusID(activityid,statusid) == false)
				{
					ProcessException("流程操作失败", "此操作不能改变流程到新的状态!");
					return false;
				}
			}

			string beforeStatusID = GetStatusIDByName(flowobject.FlowID,flowobject.CurrentStatus);
			
			_statusbi.STATUSID=statusid;
			if(_statusbi.Retrieve())
			{
				//Before Activity
				BeforeActivityEventArgs e = new BeforeActivityEventArgs();
				e.ActivityID = activityid;
				e.AfterStatusID = statusid;
				e.BeforeStatusID=beforeStatusID;
				e.Cancel = false;
				e.FlowID = flowobject.FlowID; 
				e.Key=flowobject.FlowObjectID;

				flowobject.FireBeforeActivity(flowobject,e);
				
				if(e.Cancel == false)
				{
					flowobject.CurrentStatus = _statusbi.STATUSNAME;

					_flowlogbi.ACTIVITYDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					_flowlogbi.ACTIVITYID = activityid;
					_flowlogbi.FLOWID = flowobject.FlowID;
					_flowlogbi.FLOWOBJECTID = flowobject.FlowObjectID;
					_flowlogbi.STATUSID = statusid;
					_flowlogbi.USERID = employeeid;
					_flowlogbi.DESCRIPTION = description;
					_flowlogbi.Insert();
					
					StatusChangedEventArgs eArgs = new StatusChangedEventArgs();
					
					eArgs.ActivityID = activityid;
					eArgs.FlowID = flowobject.FlowID; 
					eArgs.Key = flowobject.FlowObjectID;
					eArgs.StatusID = statusid;

					flowobject.FireStatusChanged(flowobject,eArgs);

					//流程发送提醒作业
					NotifyNextActivityUsers(flowobject,statusid,flowobject.DeptID);	
				
					return true;

				}
			
			}

			return false;
		}

		//根据指定的操作名和状态名执行操作
		//1. 首先判断是否存在此下操作名称和状态名称
		//2. 获取操作名称和状态名称对应的ID值
		//3. 调用DoActivity方法
		public bool DoActivityByName(IFlow flowobject,string deptid,string userid,string activityname, string statusname, string description)
		{
			
			// Both names are resolved within this flow. Each lookup loads its shared business
			// object, which is read just below.
			if(_activitybi.RetrieveByName(flowobject.FlowID,activityname) == false)
			{
				ProcessException("流程操作失败", "不存在此操作名称!");
				return false;
			}
			if(_statusbi.RetrieveByName(flowobject.FlowID,statusname) == false)
			{
				ProcessException("流程操作失败", "不存在此状态名称!");
				return false;
			}
			
			// The ids must be copied now because DoActivity reloads _statusbi several times.
			string activityid = _activitybi.ACTIVITYID;
			string statusid = _statusbi.STATUSID;
			return DoActivity(flowobject,deptid,userid,activityid,statusid,description);

		}

		#endregion

		#region 操作类型判断

		public bool IsAction(string activityid)
		{
			return _activitybi.IsAction(activityid);

		}
		#endregion

		#region 基本方法,根据编号获取名称或根据名称获取编号

		/// <summary>
		/// Returns null when the flow id is unknown; _flowbi keeps whatever record was loaded last.
		/// </summary>
		public string GetFlowNameByID(string flowid)
		{
			_flowbi.FLOWID = flowid;
			if(_flowbi.Retrieve())
			{
				return _flowbi.FLOWNAME;
			}
			else
				return null;
		}
		
		public string GetFlowIDByName(string flowname)
		{
			if(_flowbi.RetrieveByName(flowname))
			{
				return _flowbi.FLOWID;
			}
			else
				return null;
		}
		
		public string GetStatusIDByName(string flowid,string statusname)
		{
			if(_statusbi.RetrieveByName(flowid,statusname))
			{
				return _statusbi.STATUSID;
			}
			else
				return null;
		}
		
		#endregion 		
		
		#region 获取系统流程的编号，如果编号不存在，则进行插入之。
		
		/// <summary>
		/// An unknown name is inserted as a new flow of type 系统流程, and the id held by _flowbi after
		/// Insert is returned. A failed insert returns null.
		/// </summary>
		public string GetSystemFlowIDByName(string flowname)
		{
			if(_flowbi.RetrieveByName(flowname))
			{
				return _flowbi.FLOWID;
			}
			else
			{
				_flowbi.FLOWNAME = flowname;
				_flowbi.FLOWTYPE =  "系统流程";
				if(_flowbi.Insert())
				{
					return _flowbi.IDValue;
				}
				else
					return null;
			}
		}

		#endregion 

		#region 权限及操作的判断检查

		//检查指定的员工是否具有指定部门的访问权
		public bool CanAccessBy(string deptid,string activityid,string employeeid)
		{
			// Access is granted in two ways, tried in order. First, the employee's position must
			// reach the department (or no department is given) and be mapped to the activity.
			// Otherwise, with a department given, the activity may allow that department's manager
			// or, if the manager flag is off, its parent manager. Example: activity flagged for
			// managers, department D1 managed by E7, employee E7 gives true without any position
			// mapping.
			bool blflag = false;
			//取当前员工的职务
			string positionid = _employeebi.GetDeptPositionIDByEmployeeID(employeeid);
			// An employee with no department-position id is always refused.
			if(positionid != null && positionid.Length > 0)
			{
				//取当前员工的职务是否具有指定部门的访问权
				if( deptid == null || deptid.Length == 0 ||
					_privilege.CanAccessByDeptpositionid(positionid,deptid) == true)
				{
					//取当前员工职务对应的操作是否符合指定操作的部门-职务范围
					blflag = _deptposition_activitybi.CanActivityAccessByPosition(activityid,positionid);
				}

				//检查当前员工是否是某个部门的经理或上级经理
				if(blflag == false && deptid != null && deptid.Length > 0)
				{
					if(_activityinfobi.RetrieveByActivityID(activityid))
					{
						//检查是否能被部门经理所访问
						if(_activityinfobi.CANACCESSBYMANAGER=="是")
						{
							_deptbi.IDValue = deptid;
							if(_deptbi.Retrieve() && _deptbi.MANAGER == employeeid)
							{
								blflag = true;
							}
						}
						else if(_activityinfobi.CANACCESSBYPARENTMANAGER == "是")
						{
							//检查是否能被部门上级经理所访问
							_deptbi.IDValue = deptid;
							if(_deptbi.Retrieve() && _deptbi.PARENTMANAGER == employeeid)
							{
								blflag = true;
							}
						}
					}
				}


			}

			return blflag;
		}
		public bool HasNextStatusID(string activityid,string statusid)
		{
						
			// The placeholders are filled with Replace rather than string.Format. Status S2 and
			// activity A1 give "statusid='S2' and activityid='A1'", counted in the activity-status
			// table, where the activity leads to the status.
			string strWhere = "{0}='{1}' and {2}='{3}'";

			strWhere = strWhere.Replace("{0}","statusid");
			strWhere = strWhere.Replace("{1}",EscapeSql(statusid));
			strWhere = strWhere.Replace("{2}","activityid");
			strWhere = strWhere.Replace("{3}",EscapeSql(activityid));
			int recordCount = _activitystatusbi.GetCountByCondition(strWhere);
			if(recordCount > 0)
				return true;
			else
				return false;

		}
		/// <summary>
		/// This checks the status-activity table, where the status must come before the activity.
		/// That is the reverse relation to HasNextStatusID.
		/// </summary>
		public bool HasPreviousStatusID(string activityid,string statusid)
		{
			
			string strWhere = "{0}='{1}' and {2}='{3}'";
			
			strWhere = strWhere.Replace("{0}","statusid");
			strWhere = strWhere.Replace("{1}",EscapeSql(statusid));
			strWhere = strWhere.Replace("{2}","activityid");
			strWhere = strWhere.Replace("{3}",EscapeSql(activityid));
			int recordCount = _statusactivitybi.GetCountByCondition(strWhere);
			if(recordCount > 0)
				return true;
			else
				return false;
			
		}
		public bool HasPreviousStatusName(string flowid,string activityid, string statusname)
		{
			// This reloads _statusbi with the named status; an unknown name returns false.
			if(_statusbi.RetrieveByName(flowid,statusname))
			{
		
				string strWhere = "{0}='{1}' and {2}='{3}'";
			
				strWhere = strWhere.Replace("{0}","statusid");
				strWhere = strWhere.Replace("{1}",EscapeSql(_statusbi.STATUSID));
				strWhere = strWhere.Replace("{2}","activityid");
				strWhere = strWhere.Replace("{3}",EscapeSql(activityid));
				int recordCount = _statusactivitybi.GetCountByCondition(strWhere);
				if(recordCount > 0)
					return true;
				else
					return false;
			}
			else
				return false;
			
		}
		#endregion

		#region 状态、操作的查询

		//流程：indexed active status list
		public DataView GetStatusNames(string flowid)
		{
			return _statusbi.QueryByFlowID(flowid);
		}
		
		//流程：indexed status list of an activity
		public DataView GetActivityNames(string flowid)
		{
			return _activitybi.QueryByFlowID(flowid);
		}
		
		//指定活动:  indexed previous status list of an activity
		public DataView GetPreviousStatusNames(string activityid)
		{		
			// Only the {2} and {3} placeholders are used, so activity A1 gives "activityid='A1'".
			string strWhere = "{2}='{3}'";

			strWhere = strWhere.Replace("{2}","activityid");
			strWhere = strWhere.Replace("{3}",EscapeSql(activityid));

			
			DataView dataview = _statusactivitybi.QueryStatusByCondition(strWhere);
			return dataview;
		}
		//指定活动:  indexed next status list of an activity
		public DataView GetNextStatusNames(string activityid)
		{
			string strWhere = "{2}='{3}'";

			strWhere = strWhere.Replace("{2}","activityid");
			strWhere = strWhere.Replace("{3}",EscapeSql(activityid));

			DataView dataview = _activitystatusbi.QueryStatusByCondition(strWhere);
			return dataview;
		}
		//指定状态:  indexed next status list of an activity
		public DataView GetNextActivityNames(string statusid)
		{
			string strWhere = "{2}='{3}'";

			strWhere = strWhere.Replace("{2}","statusid");
			strWhere = strWhere.Replace("{3}",EscapeSql(statusid));

			DataView dataview = _statusactivitybi.QueryActivityByCondition(strWhere);
			return dataview;
		}
		#endregion

		#region 流程提醒作业
		/// <summary>
		/// For each activity reachable from the new status, and each department-position mapped to
		/// that activity that can access deptid, one reminder is inserted per user-info row with
		/// that position (keyed by USERID). Another is inserted per employee holding that position
		/// who appears in u_portalmember (keyed by EMPLOYEEID). A person matched through several
		/// activities or positions gets one reminder per match. Reminders are due today and end
		/// tomorrow.
		/// </summary>
		public void NotifyNextActivityUsers(IFlow flowobject,string statusid,string deptid)
		{
			DataView dataviewActivities = this.GetNextActivityNames(statusid);
			if(dataviewActivities != null && dataviewActivities.Count > 0)
			{
				for(int i=0; i<dataviewActivities.Count; i++)
				{
					DataView dataview = _deptposition_activitybi.QueryByCondition("activityid="+dataviewActivities[i]["activityid"].ToString());
					for(int j=0; j<dataview.Count; j++)
					{
						string deptpositionid = dataview[j]["deptpositionid"].ToString();
						if(_privilege.CanAccessByDeptpositionid(deptpositionid,deptid))
						{
							//----------------------------------------------------
							//查询t_userinfo表
							//----------------------------------------------------
							DataView dataview1 = _userinfobi.QueryByDeptPositionID(deptpositionid);
							for(int k=0; k<dataview1.Count; k++)
							{
								// _reminderbi is shared, so every field is set before each Insert.
								// Nulling the unused id (EMPLOYEEID here, USERID below) keeps the
								// previous row's value from carrying over.
								_reminderbi.ALERTDATE =System.DateTime.Now.ToString("yyyy-MM-dd");
								_reminderbi.ASSOCIATEDID = flowobject.FlowObjectID;
								_reminderbi.ENDDATE =System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
								_reminderbi.ISALERT =  "是";
								_reminderbi.REMINDERDATE =System.DateTime.Now.ToString("yyyy-MM-dd");
								// GetFlowNameByID reloads _flowbi for each reminder.
								_reminderbi.REMINDERNAME =  GetFlowNameByID(flowobject.FlowID);
								_reminderbi.REMINDERTYPE =  "流程审批提醒";
								_reminderbi.REPEATTYPE =  "不重复";
								_reminderbi.USERID = dataview1[k]["userid"].ToString();
								_reminderbi.EMPLOYEEID = null;
								
								_reminderbi.Insert();
							}

							//----------------------------------------------------
							//查询员工职务表
							//----------------------------------------------------
							DataView dataviewEmployeeposition = _employeebi.QueryEmployeePosition("deptpositionid='"+EscapeSql(deptpositionid)+"' and employeeid in(select associatedid from u_portalmember)");
							for(int k=0; k<dataviewEmployeeposition.Count; k++)
							{
								_reminderbi.ALERTDATE =System.DateTime.Now.ToString("yyyy-MM-dd");
								_reminderbi.ASSOCIATEDID = flowobject.FlowObjectID;
								_reminderbi.ENDDATE =System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
								_reminderbi.ISALERT =  "是";
								_reminderbi.REMINDERDATE =System.DateTime.Now.ToString("yyyy-MM-dd");
								_reminderbi.REMINDERNAME =  GetFlowNameByID(flowobject.FlowID);
								_reminderbi.REMINDERTYPE =  "流程审批提醒";
								_reminderbi.REPEATTYPE =  "不重复";
								_reminderbi.EMPLOYEEID = dataviewEmployeeposition[k]["employeeid"].ToString();
								_reminderbi.USERID = null;
								
								_reminderbi.Insert();
							}


						}
					}
				}
			}

		}

		#endregion

		private static string EscapeSql(string value)
		{
			if(value == null)
				return null;
			return value.Replace("'","''");
		}

		#region 异常处理事件

		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// The event arguments take the error message first and the operation text second.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			if(FireBusinessError != null)
				FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		private void Flow_FireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			
		}

		#endregion
		
		public static string DATETIMEFORMAT = "yyyy-MM-dd hh:mm:ss";
		
		/// <summary>
		/// One instance of each business object is created per helper and reused across calls. A
		/// lookup therefore overwrites the record loaded by an earlier one.
		/// </summary>
		private StatusBI _statusbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateStatusBI() ;
		private ActivityBI _activitybi = rennenex.business.ABusinessFactory.BusinessFactory.CreateActivityBI();
		private DepartmentBI _deptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();
		
		private FlowlogBI _flowlogbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateFlowlogBI() ;
		private Deptposition_ActivityBI _deptposition_activitybi = new Deptposition_ActivityBO() ;
		private ActivityInfoBI _activityinfobi = new ActivityInfoBO() ;
		private FlowBI _flowbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateFlowBI() ;
		private UserInfoBI _userinfobi = humanresource.business.ABusinessFactory.BusinessFactory.CreateUserInfoBI();
		private Status_activityBI _statusactivitybi = new Status_activityBO() ;
		private Activity_statusBI _activitystatusbi = new Activity_statusBO() ;
		private PrivilegeBI _privilege = humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI() ;
		private ReminderBI _reminderbi = humanresource.business.ABusinessFactory.BusinessFactory.ReminderBI; //提醒BI接口
		private EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;

	}
}
