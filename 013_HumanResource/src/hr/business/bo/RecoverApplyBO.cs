/*
 * Backs a reinstatement application that moves through a named workflow. The constructor wires
 * this object's handlers to its own flow events and selects the flow by name. When the flow
 * reaches an action activity, the handler runs Accept. Accept copies the application's department,
 * position, type, status and date onto the employee and, once that update succeeds, writes a
 * transfer record from the old department. Inserting an application clears flow log entries for
 * this flow and object.
 */
using System;
using System.Data;
using System.Text;

using rennenex.business;
using rennenex.business.bi;
using rennenex.business.common;
using humanresource.business.bi;
using hr.business.bi;
using rennenex.flow;
using rennenex.db;

namespace hr.business.bo
{
	/// <summary>
	/// RecoverApplyBO 
	/// </summary>
	public class RecoverApplyBO : DefaultRecoverApplyBO, RecoverApplyBI, IFlow
	{
		#region 流程相关事件处理

		/// <summary>
		/// Flow id and name are kept in step: setting either one looks up the other through the
		/// flow helper.
		/// </summary>
		private string _flowid; 
		private string _flowname;
		private FlowHelper _flowhelper = new FlowHelper();

		/// <summary>
		/// Both objects come from the business factory; errors raised by the employee object are
		/// routed into this object's ProcessException.
		/// </summary>
		private humanresource.business.bi.EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
		private FlowlogBI _flowlogbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateFlowlogBI();

		public RecoverApplyBO():base()
		{
			OnBeforeActivity += new BeforeActivityEventHandler(RecoverApplyBO_FireBeforeActivity);
			OnStatusChanged += new StatusChangedEventHandler(RecoverApplyBO_FireStatusChanged);
			OnAction += new StatusChangedEventHandler(RecoverApplyBO_OnAction);
			FlowName = "复职申请流程";

			_employeebi.FireBusinessError += new BusinessErrorEventHandler(bi_FireBusinessError);
		}

		#region IFlow 成员

		public string FlowID
		{
			get
			{
				return _flowid;
			}
			set
			{
				_flowid = value;
				_flowname = _flowhelper.GetFlowNameByID(value);
			}
		}

		public string DeptID
		{
			get
			{
				return DEPTID;
			}
			// The setter ignores its value; the department always comes from the application's
			// DEPTID.
			set
			{
			}
		}

		public string FlowObjectID
		{
			get
			{
				return IDValue;
			}
			set
			{
				IDValue = value;
			}
		}

		public string FlowName
		{
			get
			{
				return _flowname;
			}
			set
			{
				_flowname = value;
				_flowid = _flowhelper.GetFlowIDByName(value);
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
				STATUS = value;
				// Each assignment writes the record at once through Update, so a status change
				// needs no separate save.
				Update();
			}
		}


		public event rennenex.flow.StatusChangedEventHandler OnStatusChanged;

		public event BeforeActivityEventHandler OnBeforeActivity;

		public event rennenex.flow.StatusChangedEventHandler OnAction;


		/// <summary>
		/// The constructor adds a handler to each of the three events, two of them empty, so these
		/// invocations have a target unless a handler is later removed.
		/// </summary>
		public void FireStatusChanged(object sender, StatusChangedEventArgs e)
		{
			OnStatusChanged(sender,e);
		}

		public void FireBeforeActivity(object sender, BeforeActivityEventArgs e)
		{
			OnBeforeActivity(sender,e);
		}

		public void FireAction(object sender, StatusChangedEventArgs e)
		{
			OnAction(sender,e);
		}

		#endregion

		#endregion

		#region 重写基类函数

		public override DataView QueryByCondition(string strWhere)
		{
			DataView result = null;
			try
			{
				StringBuilder sb = new StringBuilder("SELECT recoverapplyid,deptid,deptname,employeeno, employeename,recoverdate,positionname, employeetype,positiontype,employeestatus,recovercause,status,description");
				sb.Append(" FROM v_recoverapply");
				if (strWhere!=null && strWhere.Length>0)
				{
					sb.Append(" WHERE " + strWhere);
				}

				result = DBAccessFactory.GetDBAccess(null).QueryDataView(sb.ToString(),"t_recoverapply");

				if (IsShowChineseColumnName)
				{
					result.Table.Columns["recoverapplyid"].Caption="复职申请编号";
					result.Table.Columns["deptid"].Caption="复职部门编号";
					result.Table.Columns["deptname"].Caption="复职部门名称";
					result.Table.Columns["positionname"].Caption="复职职务名称";
					result.Table.Columns["employeeno"].Caption="员工工号";
					result.Table.Columns["employeename"].Caption="员工姓名";
					result.Table.Columns["employeetype"].Caption="员工类型";
					result.Table.Columns["positiontype"].Caption="工种";
					result.Table.Columns["employeestatus"].Caption="员工状态";
					result.Table.Columns["recoverdate"].Caption="复职日期";
					result.Table.Columns["recovercause"].Caption="复职原因";
					result.Table.Columns["status"].Caption="状态";
					result.Table.Columns["description"].Caption="备注";
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			return result;
		}

		public override bool Insert()
		{
			// The flow log is cleared only after the base insert succeeds; otherwise false is
			// returned and nothing else runs.
			if (base.Insert())
			{
				//清除流程日志
				_flowlogbi.DeleteBy(FlowID,FlowObjectID);
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion

		public bool Accept()
		{
			bool result = false;
			
			// Nothing changes unless both this application and the employee named by its
			// EMPLOYEEID can be retrieved.
			if (Retrieve())
			{
				_employeebi.IDValue = this.EMPLOYEEID;
				if (_employeebi.Retrieve())
				{
					// The current department is saved before it is overwritten, because the
					// transfer record needs it as the old department.
					string oldinfo = _employeebi.DEPTID;
					_employeebi.DEPTID = this.DEPTID;
					_employeebi.POSITIONNAME = this.POSITIONNAME;
					_employeebi.POSITIONTYPE = this.POSITIONTYPE;
					_employeebi.EMPLOYEETYPE = this.EMPLOYEETYPE;
					_employeebi.STATUS = this.EMPLOYEESTATUS;
					_employeebi.STARTDATE = this.RECOVERDATE;
					if (_employeebi.Update())
					{
						//更新调动明细
						humanresource.business.bi.TransferBI _transferbi = humanresource.business.ABusinessFactory.BusinessFactory.TransferBI;
						// The transfer always records old status 离职, new status 正式 and type 复职,
						// without reading the employee's previous status.
						_transferbi.DESCRIPTION = this.DESCRIPTION;
						_transferbi.EMPLOYEEID = this.EMPLOYEEID;
						_transferbi.NEWEMPLOYEESTATUS = "正式";
						_transferbi.NEWDEPTID = this.DEPTID;
						_transferbi.OLDEMPLOYEESTATUS = "离职";
						_transferbi.OLDDEPTID = oldinfo;
						_transferbi.TRANSFERDATE = this.RECOVERDATE;
						_transferbi.TRANSFERTYPE = "复职";
						_transferbi.Insert();
						// The result becomes true once the employee update succeeds; the return
						// value of the transfer insert is not checked.
						result = true;
					}

				}
			}
			return result;
		}

		private void RecoverApplyBO_FireBeforeActivity(object sender, BeforeActivityEventArgs e)
		{
			// Only activities the flow helper reports as actions run Accept, and a failed Accept
			// sets Cancel on the event arguments.
			if (_flowhelper.IsAction((string)e.ActivityID))
			{
				if (!Accept())
				{
					e.Cancel = true;
				}
			}
		}

		private void RecoverApplyBO_FireStatusChanged(object sender, StatusChangedEventArgs e)
		{
		}

		private void RecoverApplyBO_OnAction(object sender, StatusChangedEventArgs e)
		{
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			ProcessException(e.OperateInfo,e.ErrMsg);
		}
	}
}
