/*
 * Adds workflow support to the leave-application object through IFlow. FlowObjectID maps to the
 * row id, and CurrentStatus maps to STATUS, with each status assignment saved at once. The
 * constructor binds the flow by name and forwards errors from the employee object into this
 * object's error event. QueryByCondition is replaced by a view query that adds
 * department-hierarchy columns. Accept loads the application and dismisses the employee it names.
 */
using System;
using System.Data;
using hr.business.bi;
using rennenex.db;
using rennenex.flow;
using humanresource.business.bi;
namespace hr.business.bo
{
	/// <summary>
	/// 离职申请业务对象，支持审批流程。
	/// </summary>
	public class LeaveApplyBO:hr.business.bo.DefaultLeaveApplyBO,LeaveApplyBI,IFlow
	{
		private FlowHelper _flowhelper=new FlowHelper();
		private string _flowid;
		private string _flowname;
		public event StatusChangedEventHandler OnStatusChanged;
		public event BeforeActivityEventHandler OnBeforeActivity;
		public event StatusChangedEventHandler OnAction;
		/// <summary>
		/// One employee object shared by DeptID and Accept. Each use overwrites its IDValue before
		/// loading.
		/// </summary>
		private EmployeeBI _employeebi=humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
		public string DeptID{
			get{
				// Loads the employee on every read and returns null when none is found. The setter
				// discards its value.
				_employeebi.IDValue=this.EMPLOYEEID;
				if (_employeebi.Retrieve())
				{
					return _employeebi.DEPTID;					
				}else
					return null;
			}
			set{
			}
		}
		public string FlowID{
			get{return this._flowid;}
			set{
				this._flowid=value;
				// FlowID and FlowName keep each other in step: setting either one looks up the
				// other through FlowHelper.
				this._flowname=this._flowhelper.GetFlowNameByID(value);
			}
		}
		public string FlowObjectID{
			get{return this.IDValue;}
			set{this.IDValue=value;}
		}
		public string FlowName{
			get{return this._flowname;}
			set{
				this._flowname=value;
				this._flowid=_flowhelper.GetFlowIDByName(value);
			}
		}
		public string CurrentStatus{
			get{return this.STATUS;}
			set{
				this.STATUS=value;
				// Assigning a status saves immediately. With a blank id, Update falls through to
				// Insert.
				this.Update();
			}
		}
		public void FireStatusChanged(object sender,StatusChangedEventArgs e)
		{
			// The constructor subscribes a handler to each of the three events, so each is
			// non-null when raised here.
			this.OnStatusChanged(sender,e);
		}
		public void FireBeforeActivity(object sender,BeforeActivityEventArgs e)
		{
			this.OnBeforeActivity(sender,e);
		}
		public void FireAction(object sender,StatusChangedEventArgs e)
		{
			this.OnAction(sender,e);
		}
		public LeaveApplyBO()
		{
			this.OnBeforeActivity+=new BeforeActivityEventHandler(LeaveApplyBO_FireBeforeActivity);
			this.OnStatusChanged+=new StatusChangedEventHandler(LeaveApplyBO_FireStatusChanged);
			this.OnAction+=new StatusChangedEventHandler(LeaveApplyBO_OnAction);
			// Setting the name also resolves _flowid.
			this.FlowName="离职申请流程";
			this._employeebi.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(this._employeebi_FireBusinessError);
		}

		/// <summary>
		/// 根据条件得到数据集
		/// </summary>
		/// <param name="strWhere">条件子句</param>
		/// <returns>数据集</returns>
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dvRtn = null;
			try
			{
				// {0} is replaced below with department-name columns. The outer alias a lets
				// strWhere refer to the aliased column names.
				string sql="select * from (SELECT leaveapplyid,v_leaveapply.deptid,{0}positionname,employeeno, employeename,leavedate,leavecause,status,description FROM v_leaveapply left join u_parentdepts on v_leaveapply.deptid=u_parentdepts.deptid) a";
				//取得层次数据
				rennenex.business.bi.OrgLevelBI ob=rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI();
				DataView dv=ob.QueryByCondition(null);
				if(dv==null||dv.Count==0)
				{
					sql=sql.Replace("{0}","deptname as 部门名称,");
				}
				else
				{
					string parents="";
					for(int i=0;i<dv.Count;i++)
					{
						// Adds one column per org-level row. For example, two levels give
						// "parent1name as X,parent2name as Y,", where X and Y come from dv[i][1].
						// The trailing comma is needed because positionname follows.
						parents+="parent"+(i+1).ToString()+"name as "+dv[i][1]+",";
					}
					sql=sql.Replace("{0}",parents);
				}
				if(strWhere != null && strWhere.Length>0)
				{
					sql +=" WHERE "+strWhere;
				}
				dvRtn = DBAccessFactory.GetDBAccess().QueryDataView(sql,"v_leaveapply");
				// Only the fixed columns get captions; the hierarchy columns already carry their
				// alias as the name.
				if(IsShowChineseColumnName)
				{
					dvRtn.Table.Columns["leaveapplyid"].Caption="离职申请编号";
					dvRtn.Table.Columns["deptid"].Caption="部门编号";
					dvRtn.Table.Columns["positionname"].Caption="职务";
					dvRtn.Table.Columns["employeeno"].Caption="员工工号";
					dvRtn.Table.Columns["employeename"].Caption="员工姓名";
					dvRtn.Table.Columns["leavedate"].Caption="离职日期";
					dvRtn.Table.Columns["leavecause"].Caption="离职原因";
					dvRtn.Table.Columns["status"].Caption="当前状态";
					dvRtn.Table.Columns["description"].Caption="备注";
				}
			}
			catch(Exception ex) 
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			return dvRtn;
		}
		public bool Accept()
		{
			bool bRtn=false;
			// Retrieve uses the current LEAVEAPPLYID. The method returns false if the application
			// is not found or Dismiss fails.
			if(this.Retrieve())
			{
				this._employeebi.IDValue=this.EMPLOYEEID;
				
				if(this._employeebi.Dismiss(false,this.LEAVEDATE,this.LEAVETYPE,this.LEAVECAUSE))
				{
					bRtn=true;
				}
			}
			return bRtn;
		}
		private void LeaveApplyBO_FireBeforeActivity(object sender, BeforeActivityEventArgs e)
		{
		}

		private void LeaveApplyBO_FireStatusChanged(object sender, StatusChangedEventArgs e)
		{
		}

		private void LeaveApplyBO_OnAction(object sender, StatusChangedEventArgs e)
		{
		}

		private void _employeebi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			// Re-raises employee errors through this object's own error path, so they reach the
			// same log.
			this.ProcessException(e.OperateInfo,e.ErrMsg);
		}
	}
}
