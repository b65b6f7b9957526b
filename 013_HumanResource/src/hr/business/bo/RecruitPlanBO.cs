/*
 * Wraps a department's yearly recruitment plan as a flow object. The constructor attaches the
 * class's own handlers to its flow events and sets the flow name. FlowName and FlowID keep each
 * other in step, since each setter looks up the other value through the flow helper. Status writes
 * go straight to storage, and queries read a view with an optional filter and display captions.
 */
using System;
using System.Data;

using rennenex.business;
using rennenex.business.common;

using rennenex.db;
using rennenex.flow;

namespace hr.business.bo
{
	/// <summary>
	/// 人员招聘计划的前端逻辑对象
	/// </summary>
	public class RecruitPlanBO :DefaultRecruitPlanBO,hr.business.bi.RecruitPlanBI,IFlow
	{
		public RecruitPlanBO():base()
		{
			// Subscribing here means every FireBeforeActivity call on an instance runs the Accept
			// check in RecruitPlanBO_FireBeforeActivity.
			OnBeforeActivity+= new BeforeActivityEventHandler(RecruitPlanBO_FireBeforeActivity);
			OnStatusChanged += new StatusChangedEventHandler(RecruitPlanBO_FireStatusChanged);
			OnAction+= new StatusChangedEventHandler(RecruitPlanBO_OnAction);
			// The assignment goes through the FlowName setter, so _flowid is also filled by name
			// lookup.
			FlowName="年度部门用人计划审核流程";;
		}
		private FlowHelper _flowhelper=new FlowHelper();
		#region 属性
		public string DeptID
		{
			get{return DEPTID;}
			set{}
		}
		#endregion
		#region IFlow 成员

		public string FlowID
		{
			get
			{
				return  _flowid;
			}
			set
			{
				// Setting the id also replaces the name with the helper's lookup for that id.
				_flowid=value;
				_flowname=_flowhelper.GetFlowNameByID(value);
			}
		}
		private string _flowid;
		public string FlowObjectID
		{
			get
			{
				return  IDValue;
			}
			set
			{
				IDValue=value;
			}
		}
		private string _flowname;
		public string FlowName
		{
			get{return _flowname;}
			set
			{
				_flowname=value;
				_flowid=_flowhelper.GetFlowIDByName(value);
			}
		}
		public string CurrentStatus
		{
			get
			{
				return STATUS;
			}
			set
			{
				// Each assignment is saved at once: STATUS is set, then Update writes the record.
				STATUS=value;
				Update();
			}
		}

		// State change event
		public event StatusChangedEventHandler OnStatusChanged;

		// State begin event
		public event BeforeActivityEventHandler OnBeforeActivity;

		//State update event
		public event StatusChangedEventHandler OnAction;

		public void FireStatusChanged(object sender,StatusChangedEventArgs e)
		{
			OnStatusChanged(sender,e);
		}

		public void FireBeforeActivity(object sender,BeforeActivityEventArgs e)
		{
			OnBeforeActivity(sender,e);
		}

		public void FireAction(object sender,StatusChangedEventArgs e)
		{
			OnAction(sender,e);
		}
	
		#endregion
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dvRet=null;
			try
			{
				string sql="SELECT recruitplanid,deptid,recruityear,deptname,recruitdesc,status,description FROM v_recruitplan";
				// A null or empty condition returns every row of the view; otherwise the text is
				// appended after WHERE exactly as given.
				if(strWhere != null && strWhere.Length!=0)
				{
					sql+=" WHERE "+strWhere;
				}
				dvRet=DBAccessFactory.GetDBAccess(null). QueryDataView(sql,"t_recruitplan");
				// Only captions change, so callers can still index columns by their database
				// names.
				if(IsShowChineseColumnName)
				{
					dvRet.Table.Columns["recruitplanid"].Caption="年度用人计划编号";
					dvRet.Table.Columns["recruityear"].Caption="年度";
					dvRet.Table.Columns["deptid"].Caption="部门编号";
					dvRet.Table.Columns["deptname"].Caption="部门名称";
					dvRet.Table.Columns["recruitdesc"].Caption="用人说明";
					dvRet.Table.Columns["status"].Caption="当前状态";
					dvRet.Table.Columns["description"].Caption="备注";
				}
			}
			catch(Exception ex)
			{
				// On failure the error goes through ProcessException and null is returned.
				this.ProcessException("检索数据集失败",ex.Message);
			}
			return dvRet;
		}
		#region 流程工作
		//发送工作到下一个工作状态
		public bool Accept()
		{
			bool bRet=true;
			return bRet;
		}
		#endregion
		#region 内部函数
		private void RecruitPlanBO_FireBeforeActivity(object sender, BeforeActivityEventArgs e)
		{
			// Only activities the flow helper reports as actions run Accept, and a false result
			// cancels the activity. Accept currently always returns true, so nothing is cancelled.
			if(_flowhelper.IsAction(e.ActivityID))
			{
				if(!Accept())
				{
					e.Cancel=true;
				}
			}
		}
		private void RecruitPlanBO_FireStatusChanged(object sender, StatusChangedEventArgs e)
		{

		}
		private void RecruitPlanBO_OnAction(object sender, StatusChangedEventArgs e)
		{

		}
		#endregion
	}
}
