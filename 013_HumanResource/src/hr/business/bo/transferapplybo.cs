/*
 * Extends a transfer application record with workflow hooks and the step that carries out an
 * approved transfer. The flow id and flow name are kept paired through FlowHelper, the flow object
 * is the record's own key, and setting CurrentStatus saves the record at once. Accept reloads the
 * application and copies its old and new values into a transfer record through TransferBI. Once
 * that insert succeeds, it moves the employee to the new department, position and pay through
 * EmployeeBI. Errors raised by those two helpers are forwarded into this object's own error
 * reporting.
 */
using System;
using System.Data;

using hr.business.bi;
using static humanresource.business.ABusinessFactory;
using humanresource.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.flow;
using rennenex.util;

namespace hr.business.bo
{
	public class TransferApplyBO : DefaultTransferApplyBO, TransferApplyBI, IFlow
	{
		private string _flowid;
		private string _flowname;

		private FlowHelper _flowhelper = new FlowHelper();

		/// <summary>
		/// Helper business objects taken from the factory when this object is built; Accept fills
		/// and saves them, and the constructor subscribes to their error events.
		/// </summary>
		private TransferBI _transferbi = humanresource.business.ABusinessFactory.BusinessFactory.TransferBI;

		private EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;

		private rennenex.business.bi.FlowlogBI _flowlogbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateFlowlogBI();

		#region ISignFlow

		/// <summary>
		/// Reports the department the employee is moving from; assignments are ignored.
		/// </summary>
		public string DeptID
		{
			get
			{
				return OLDDEPTID;
			}
			set{}

		}

		public string FlowID
		{
			get
			{
				return this._flowid;
			}
			set
			{
				// Setting either FlowID or FlowName looks up the other through FlowHelper, so the
				// pair stays matched; writing the private fields directly would skip that lookup.
				this._flowid = value;     

				this._flowname= this._flowhelper.GetFlowNameByID(value);
			}
		}

		public string FlowObjectID
		{
			get
			{
				return this.IDValue;
			}
			set
			{
				this.IDValue = value;
			}
		}

		public string FlowName
		{
			get
			{
				return this._flowname;
			}
			set
			{
				this._flowname = value;
		  
				this._flowid = this._flowhelper.GetFlowIDByName(value);
            
			}
		}     

		public string CurrentStatus
		{
			get
			{
				return this.STATUS;
			}
			set
			{
				// Assigning a status calls Update at once, so the new status is saved without a
				// separate call.
				this.STATUS = value;
				this.Update();
			} 
		}

		#endregion

		#region IFlow成员

		public event StatusChangedEventHandler OnStatusChanged;          

		public event BeforeActivityEventHandler OnBeforeActivity;
    
		public event StatusChangedEventHandler OnAction;

		public void FireStatusChanged(object sender, StatusChangedEventArgs e)
		{
			// Each Fire method invokes its event directly. The constructor attaches a handler to
			// all three events, so none is null after construction.
			this.OnStatusChanged(sender, e);
		}

		public void FireBeforeActivity(object sender, BeforeActivityEventArgs e)
		{
			this.OnBeforeActivity(sender, e);
		}

		public void FireAction(object sender, StatusChangedEventArgs e)
		{
			this.OnAction(sender, e);
		}

		#endregion              
 
		public TransferApplyBO()
		{        
			// These handlers are empty; they exist so that raising each event always has at least
			// one subscriber.
			this.OnBeforeActivity += new BeforeActivityEventHandler(BO_FireBeforeActivity);        
   
			this.OnStatusChanged += new StatusChangedEventHandler(BO_FireStatusChanged);                
    
			this.OnAction += new StatusChangedEventHandler(BO_OnAction);
        
			// Setting FlowName here also resolves FlowID, which Insert passes on when it clears
			// the flow log.
			this.FlowName = "异动申请流程";

			// Errors from the helper objects are routed through OnBusinessError into this object's
			// ProcessException.
			this._transferbi.FireBusinessError += new BusinessErrorEventHandler(OnBusinessError);

			this._employeebi.FireBusinessError += new BusinessErrorEventHandler(OnBusinessError);
		}

		/// <summary>
		/// Reads from the v_transferapply view with a fixed column list; strWhere is appended
		/// verbatim as the WHERE condition, null or empty returns all rows, and an exception yields
		/// null.
		/// </summary>
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string strSQL = "SELECT transferapplyid, employeeno, employeename,transferdate,transfertype,olddeptid,olddeptname,oldposition,oldpositiontype,oldemployeetype,oldemployeestatus,oldpositionpay"+
					", newdeptid,newdeptname,newposition,newpositionpay,newpositiontype,newemployeetype,newemployeestatus"+
					", status,description FROM v_transferapply";
                
				if ( strWhere != null && strWhere.Length > 0 )
				{
					strSQL = strSQL + " WHERE " + strWhere;
				}

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, "v_transferapply");

				if ( IsShowChineseColumnName )
				{
					dv.Table.Columns["transferapplyid"].Caption  ="员工调动申请";
					dv.Table.Columns["employeeno"].Caption  ="员工工号";
					dv.Table.Columns["employeename"].Caption  ="员工姓名";
					dv.Table.Columns["transferdate"].Caption  ="异动日期";
					dv.Table.Columns["olddeptid"].Caption  ="异动前部门编号";
					dv.Table.Columns["olddeptname"].Caption  ="异动前部门名称";
					dv.Table.Columns["oldposition"].Caption  ="异动前职务";
					dv.Table.Columns["newdeptid"].Caption  ="异动后部门编号";
					dv.Table.Columns["newdeptname"].Caption  ="异动后部门名称";
					dv.Table.Columns["newposition"].Caption  ="异动后职务";
					dv.Table.Columns["status"].Caption  ="当前状态";
					dv.Table.Columns["description"].Caption  ="备注";
					dv.Table.Columns["transfertype"].Caption ="异动种类";
					dv.Table.Columns["oldpositionpay"].Caption ="异动前岗薪";
					dv.Table.Columns["newpositionpay"].Caption ="异动后岗薪";
					dv.Table.Columns["oldpositiontype"].Caption  ="调动前工种";
					dv.Table.Columns["oldemployeestatus"].Caption  ="调动前状态";
					dv.Table.Columns["newpositiontype"].Caption  ="调动后工种";
					dv.Table.Columns["newemployeestatus"].Caption  ="调动后状态";
					dv.Table.Columns["oldemployeetype"].Caption  ="调动前类型";
					dv.Table.Columns["newemployeetype"].Caption  ="调动后类型";
				}
			}
			catch ( Exception ex )
			{
				ProcessException("检索数据集失败", ex.Message);   
			}
			return dv;
		}

		public override bool Insert()
		{
			if ( base.Insert() )
			{
				// After a successful insert, any flow log entries stored under this flow id and
				// the record's current IDValue are removed; a failed insert skips this and returns
				// false.
				this._flowlogbi.DeleteBy(this.FlowID, this.FlowObjectID);
                
				return true;
			}
			else return false;
		}

		public bool Accept()
		{
			bool bol = false;
			// Works from the stored row, not from unsaved property edits: Retrieve reloads by
			// IDValue and returns false when the application is missing.
			if ( this.Retrieve() )
			{
				this._transferbi.DESCRIPTION = DESCRIPTION;
				this._transferbi.EMPLOYEEID = EMPLOYEEID;
				this._transferbi.NEWDEPTID = NEWDEPTID;
				this._transferbi.NEWDEPTNAME = NEWDEPTNAME;
				this._transferbi.NEWPOSITION = NEWPOSITION;
				this._transferbi.NEWPOSITIONPAY = NEWPOSITIONPAY;
				this._transferbi.OLDDEPTID = OLDDEPTID;
				this._transferbi.OLDDEPTNAME = OLDDEPTNAME;
				this._transferbi.OLDPOSITION = OLDPOSITION;
				this._transferbi.OLDPOSITIONPAY = OLDPOSITIONPAY;
				this._transferbi.TRANSFERDATE = TRANSFERDATE;
				this._transferbi.TRANSFERTYPE = TRANSFERTYPE;
				this._transferbi.NEWBASESALARY = NEWBASESALARY;
				this._transferbi.NEWBASESALARYFACTOR = NEWBASESALARYFACTOR;
				this._transferbi.NEWPOSITIONFACTOR = NEWPOSITIONFACTOR;
				this._transferbi.OLDBASESALARY = OLDBASESALARY;
				this._transferbi.OLDBASESALARYFACTOR = OLDBASESALARYFACTOR;
				this._transferbi.OLDPOSITIONFACTOR = OLDPOSITIONFACTOR;

				this._transferbi.NEWPOSITIONTYPE = NEWPOSITIONTYPE;
				this._transferbi.NEWEMPLOYEETYPE = NEWEMPLOYEETYPE;
				this._transferbi.NEWEMPLOYEESTATUS = NEWEMPLOYEESTATUS;
				this._transferbi.OLDPOSITIONTYPE = OLDPOSITIONTYPE;
				this._transferbi.OLDEMPLOYEETYPE = OLDEMPLOYEETYPE;
				this._transferbi.OLDEMPLOYEESTATUS = OLDEMPLOYEESTATUS;

				// The employee is changed only after the transfer record is inserted, and Accept
				// returns true only when both the insert and the employee Update succeed.
				if ( this._transferbi.Insert() ) 
				{
					// The employee is selected by EMPLOYEEID, and only department, position, pay,
					// salary factors, position type, employee type and status are assigned here.
					this._employeebi.IDValue = this.EMPLOYEEID;
					this._employeebi.DEPTID = this.NEWDEPTID;
					this._employeebi.POSITIONNAME = this.NEWPOSITION;
					this._employeebi.POSITIONPAY = this.NEWPOSITIONPAY;
					this._employeebi.BASESALARY = this.NEWBASESALARY;
					this._employeebi.BASESALARYFACTOR = this.NEWBASESALARYFACTOR;
					this._employeebi.POSITIONPAYFACTOR = this.NEWPOSITIONFACTOR;

					this._employeebi.POSITIONTYPE = NEWPOSITIONTYPE;
					this._employeebi.EMPLOYEETYPE = NEWEMPLOYEETYPE;
					this._employeebi.STATUS = NEWEMPLOYEESTATUS;

					if ( this._employeebi.Update() )
					{
						bol = true;
					}
				}
			}

			return bol;
		}

		private void BO_FireBeforeActivity(object sender,  BeforeActivityEventArgs e)
		{
		} 

		private void BO_FireStatusChanged(object sender, StatusChangedEventArgs e)
		{
		}

		private void BO_OnAction(object sender, StatusChangedEventArgs e)
		{
		}

		#region
    
		/// <summary>
		/// Forwarded errors keep their original operation text and message.
		/// </summary>
		private void OnBusinessError(object sender, BusinessErrorEventArgs e)
		{
			this.ProcessException(e.OperateInfo, e.ErrMsg);    
		}

		#endregion
	}
}
