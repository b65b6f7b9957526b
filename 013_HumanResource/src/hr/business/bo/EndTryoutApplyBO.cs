/*
 * Handles an end-of-probation application and lets it take part in a workflow through IFlow.
 * QueryByCondition reads applications from the view v_endtryoutapply with optional Chinese
 * captions. The IFlow Fire methods raise this object's events, whose own handlers do nothing.
 * Accept applies the approved outcome to the employee record according to ENDTRYOUTTYPE: delete
 * the employee, make them regular and record a transfer, or update pay only. Errors from the
 * employee, transfer and flow helper objects are forwarded into this object's ProcessException.
 */
using humanresource.business;
using humanresource.business.bi;
using System;
using System.Data;
using rennenex.business;
using rennenex.db;
using rennenex.flow;

namespace hr.business.bo
{
	/// <summary>
	/// 结束试用申请流程实现
	/// </summary>
	public class EndTryoutApplyBO : DefaultEndTryoutApplyBO, hr.business.bi.EndTryoutApplyBI, IFlow
	{
		/// <summary>
		/// FlowID and FlowName are kept in step: setting either looks up the other through
		/// FlowHelper.
		/// </summary>
		private string _flowid;
		private string _flowname;

		/// <summary>
		/// 员工信息数据访问对象
		/// </summary>
		private EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;

		/// <summary>
		/// 工作调动数据访问对象
		/// </summary>
		private TransferBI _transferbi = humanresource.business.ABusinessFactory.BusinessFactory.TransferBI;   	
 
		private FlowHelper _flowhelper=new FlowHelper();		

		/// <summary>
		/// 结束试用申请流程实现
		/// </summary>
		public EndTryoutApplyBO()
		{
			// Each event gets a handler here, so the Fire methods, which invoke the events without
			// a null check, always have a subscriber.
			OnBeforeActivity+=new BeforeActivityEventHandler(EndTryoutApplyBO_FireBeforeActivity);
			OnStatusChanged+=new StatusChangedEventHandler(EndTryoutApplyBO_FireStatusChanged);
			OnAction+=new StatusChangedEventHandler(EndTryoutApplyBO_OnAction);

			//如果有功能对应的数据访问对象,必须将其错误输出事件进行联接.
			_employeebi.FireBusinessError+=new BusinessErrorEventHandler(bi_FireBusinessError);

			_flowhelper.FireBusinessError+= new BusinessErrorEventHandler(bi_FireBusinessError);	
			_transferbi.FireBusinessError+=new BusinessErrorEventHandler(bi_FireBusinessError);			

			// Setting FlowName also resolves _flowid by name, so FlowID is ready right after
			// construction.
			this.FlowName="结束试用申请流程";			
		}

		/// <summary>
		/// 以查询结果条件返回查看数据集,必须指定查询条件
		/// </summary>
		/// <param name="strWhere">查询条件(见sql Server查询条件)</param>
		/// <returns>数据集</returns>
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// strWhere is appended verbatim after WHERE, and the resulting DataTable is named
				// t_endtryoutapply.
				string sql="SELECT endtryoutapplyid,deptid, deptname,positionname, employeeno, employeename,endtryouttype, enddate,status,description FROM v_endtryoutapply" ;
				if (strWhere!=null && strWhere.Length!=0)
				{
					sql+=" WHERE "+strWhere;					
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_endtryoutapply");
				// Only captions change; code keeps using the column names. If the query fails,
				// null is returned after the error is reported.
				if(this.IsShowChineseColumnName)
				{
					dv.Table.Columns["endtryoutapplyid"].Caption="结束试用申请编号";
					dv.Table.Columns["deptid"].Caption="部门编号";
					dv.Table.Columns["deptname"].Caption="部门名称";
					dv.Table.Columns["positionname"].Caption="职务";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["endtryouttype"].Caption="部门主管评定";
					dv.Table.Columns["enddate"].Caption="结束试用日期";
					dv.Table.Columns["status"].Caption="当前状态";
					dv.Table.Columns["description"].Caption="备注";
				}
			}
			catch(Exception e)
			{
				this.ProcessException("检索数据集失败",e.Message); 
			}
			return dv;
		}

		/// <summary>
		/// 部门ID
		/// </summary>
		public string DeptID
		{
			get
			{
				// Loads the employee named by EMPLOYEEID on every read and returns that employee's
				// DEPTID, or null when none is found; the setter ignores its value.
				_employeebi.IDValue=EMPLOYEEID;
				if(_employeebi.Retrieve())
				{
					return _employeebi.DEPTID;
				}
				return null;
			}
			set
			{
				//do nothing;
			}
		}
 
		/// <summary>
		/// 流程ID
		/// </summary>
		public string FlowID
		{
			get
			{
				return _flowid;
			}
			set
			{
				_flowid=value;
				_flowname=_flowhelper.GetFlowNameByID(value);
			}
		}

		/// <summary>
		/// 表对应的ID值
		/// </summary>
		public string FlowObjectID
		{
			get
			{
				return IDValue;
			}
			set
			{
				IDValue=value;
			}
		}

		/// <summary>
		/// 流程名称
		/// </summary>
		public string FlowName
		{
			get
			{
				return _flowname;
			}
			set
			{
				_flowname=value;
				_flowid=_flowhelper.GetFlowIDByName(value);
			}
		}

		/// <summary>
		/// 当前状态名称
		/// </summary>
		public string CurrentStatus
		{
			get
			{
				return STATUS;
			}
			set
			{
				// Setting the status persists the whole record at once through Update.
				STATUS=value;
				this.Update();
			}
		}

		#region 流程事件成员

		/// <summary>
		/// 处理流程状态改变事件
		/// </summary>
		/// <param name="sender">flowobject 流程注册对象</param>
		/// <param name="e">事件参数</param>
		public void FireStatusChanged(object sender, StatusChangedEventArgs e)
		{
			OnStatusChanged(sender,e);
		}

		/// <summary>
		/// 处理处理节点执行前事件
		/// </summary>
		/// <param name="sender">flowobject 流程注册对象</param>
		/// <param name="e">事件参数</param>
		public void FireBeforeActivity(object sender, BeforeActivityEventArgs e)
		{
			OnBeforeActivity(sender,e);
		}

		/// <summary>
		/// 处理执行操作事件
		/// </summary>
		/// <param name="sender">flowobject 流程注册对象</param>
		/// <param name="e">事件参数</param>
		public void FireAction(object sender, StatusChangedEventArgs e)
		{
			OnAction(sender,e);
		}

		/// <summary>
		/// 处理流程状态改变事件
		/// </summary>
		public event StatusChangedEventHandler OnStatusChanged;

		/// <summary>
		/// 处理节点执行前过程
		/// </summary>
		public event BeforeActivityEventHandler OnBeforeActivity;

		/// <summary>
		/// 处理执行操作事件
		/// </summary>
		public event StatusChangedEventHandler OnAction;

		/// <summary>
		/// 处理处理节点执行前事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EndTryoutApplyBO_FireBeforeActivity(object sender, BeforeActivityEventArgs e)
		{			
		}

		/// <summary>
		/// 处理流程状态改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EndTryoutApplyBO_FireStatusChanged(object sender, StatusChangedEventArgs e)
		{
			
		}

		private void bi_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			ProcessException(e.OperateInfo,e.ErrMsg); 
		}

		/// <summary>
		/// 处理同意请求
		/// </summary>
		/// <returns></returns>
		public bool Accept()
		{
			bool succ=false;
			if(Retrieve())
			{
				// The branch follows ENDTRYOUTTYPE of the application just loaded; when Retrieve
				// fails nothing changes and false is returned.
				if(ENDTRYOUTTYPE=="辞退")
				{
					_employeebi.IDValue=EMPLOYEEID;
					// For "辞退" the employee record is deleted, and the result of Delete decides
					// the result.
					if(_employeebi.Delete())
					{
						succ=true;
					}
				}
				else if(ENDTRYOUTTYPE=="予以定岗")
				{
					_employeebi.IDValue=EMPLOYEEID;
					if(_employeebi.Retrieve())
					{
                        // The transfer record captures the employee's current pay, factors,
                        // department, status and position before they are overwritten below.
                        _transferbi.DESCRIPTION = "申请结束试用成功";
                        _transferbi.EMPLOYEEID = EMPLOYEEID;
						_transferbi.OLDBASESALARY=_employeebi.BASESALARY;
						_transferbi.OLDBASESALARYFACTOR=_employeebi.BASESALARYFACTOR;
						_transferbi.OLDDEPTID=_employeebi.DEPTID;
						_transferbi.OLDDEPTNAME=rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI().GetDeptNameByID(_employeebi.DEPTID);
						_transferbi.OLDEMPLOYEESTATUS=_employeebi.STATUS;
						_transferbi.OLDPOSITION=_employeebi.POSITIONNAME;
						_transferbi.OLDPOSITIONFACTOR=_employeebi.POSITIONPAYFACTOR;
 						_transferbi.OLDPOSITIONPAY=_employeebi.POSITIONPAY;
						
						_employeebi.STATUS="正式";
						_employeebi.BASESALARY=BASESALARY;
						_employeebi.BASESALARYFACTOR=BASESALARYFACTOR;
						_employeebi.POSITIONPAY=POSITIONSALARY;
						_employeebi.POSITIONPAYFACTOR=POSITIONFACTOR;
						// The transfer is inserted only after the employee update succeeds; its
						// department and position copy the old values, so only status and pay
						// change. The return value follows the employee update, not Insert.
						if(_employeebi.Update())
						{
							_transferbi.NEWBASESALARY=BASESALARY;
							_transferbi.NEWBASESALARYFACTOR=BASESALARYFACTOR;
							_transferbi.NEWDEPTID=_transferbi.OLDDEPTID;
							_transferbi.NEWDEPTNAME=_transferbi.OLDDEPTNAME;
							_transferbi.NEWEMPLOYEESTATUS=_employeebi.STATUS;
							_transferbi.NEWPOSITION=_transferbi.OLDPOSITION;
							_transferbi.NEWPOSITIONFACTOR=POSITIONFACTOR;
							_transferbi.NEWPOSITIONPAY=POSITIONSALARY;
							_transferbi.TRANSFERTYPE="转正";
							_transferbi.Insert();
							succ=true;
						}
					}
				}
				else
				{
					// Any other type copies pay and factors from the application but keeps the
					// status and records no transfer.
					_employeebi.IDValue=EMPLOYEEID;
					if(_employeebi.Retrieve())
					{
						_employeebi.BASESALARY=BASESALARY;			
						_employeebi.BASESALARYFACTOR=BASESALARYFACTOR;
						_employeebi.POSITIONPAY=POSITIONSALARY;
						_employeebi.POSITIONPAYFACTOR=POSITIONFACTOR;
						if(_employeebi.Update())
						{
							succ=true;
						}
					}
				}
			}
			return succ;
		}

		/// <summary>
		/// 执行操作事件
		/// </summary>
		/// <param name="sender">flowobject 流程注册对象</param>
		/// <param name="e">事件参数</param>
		private void EndTryoutApplyBO_OnAction(object sender, StatusChangedEventArgs e)
		{
		}
		#endregion
	}
}
