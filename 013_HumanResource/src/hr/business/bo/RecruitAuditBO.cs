/*
 * Adapts the recruitment audit record to the IFlow workflow contract. It exposes the record's
 * department, ID and status as flow properties, keeps the flow name and flow ID in step through
 * FlowHelper, and raises the before-activity, status-changed and action events. The constructor
 * subscribes the object's own handlers and binds it by name to the 应聘人员考评审核流程 flow. Status
 * assignments are saved at once, and a custom query reads the v_recruitaudit view with optional
 * Chinese captions.
 */
using System;
using hr.business.bi;

using rennenex.business.common;
using rennenex.db;
using rennenex.business;
using rennenex.util.tools;
using rennenex.flow;

namespace hr.business.bo
{
	/// <summary>
	/// No description was provided for the model 'RecruitAudit'
	/// </summary>
	/// <remarks>
	/// This class overrides some small methods in the DefaultRecruitAuditBO architecture. 
	/// 
	/// This class will not be overwritten, so you can extend or
	/// change your business logic here. The DefaultRecruitAuditBO is 
	/// generated from a template file only. If you wish to modify the 
	/// business logic of BOs change the DefaultBO template file
	/// in the BO path.
	/// </remarks>
	public class RecruitAuditBO : DefaultRecruitAuditBO ,RecruitAuditBI ,IFlow
	{
		private string _flowid;
		private string _flowname;
		/// <summary>
		/// These events are raised through the Fire methods below; the constructor attaches this
		/// object's own handlers to all three.
		/// </summary>
		public event StatusChangedEventHandler OnStatusChanged;
		public event BeforeActivityEventHandler OnBeforeActivity;
		public event StatusChangedEventHandler OnAction;
		#region IFlow 成员

		public string DeptID
		{
			get
			{
				// The department always comes from the record's DEPTID, and assignments through
				// this property have no effect.
				return base.DEPTID;
			}
			set
			{
			
			}
		}

		public string FlowID
		{
			get{return _flowid;}
			set
			{
				_flowid = value;
				// Setting either FlowID or FlowName looks up the other through FlowHelper, so the
				// pair stays consistent.
				_flowname = _flowhelper.GetFlowNameByID(value);
                  
			}
		}
		public string FlowObjectID
		{
			// The flow object is identified by the record's own ID value.
			get{return base.IDValue;}
			set{base.IDValue = value;}
		}
        

		public string FlowName
		{
			get{return _flowname;}
			set
			{
				_flowname = value;
				_flowid = _flowhelper.GetFlowIDByName(value);
                
			}
		}
		/// <summary>
		/// Field initializers run before the constructor body, so this helper already exists when
		/// the constructor sets FlowName.
		/// </summary>
		private FlowHelper _flowhelper = new FlowHelper();
		public string CurrentStatus
		{
			get
			{
				return base.STATUS;
			}
			set
			{
				base.STATUS = value;
				// Each status assignment saves the record immediately through Update.
				this.Update();
			}
		}
        public void FireStatusChanged(object sender, StatusChangedEventArgs e)
        {
            // The null check skips raising the event when no handler is attached.
            if (OnStatusChanged!=null)
            {
                OnStatusChanged(sender,e);
            }
              
        }

        public void FireBeforeActivity(object sender, BeforeActivityEventArgs e)
        {
            if (OnBeforeActivity!=null)
            {
                OnBeforeActivity(sender, e);
            }
            
              
        }

        public void FireAction(object sender, StatusChangedEventArgs e)
        {
            if (OnAction!=null)
            {
                OnAction(sender, e);
            }
            
        }
		#endregion


		private hr.business.bi.RecruitListBI _recruitlistbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateRecruitListBI();
		public RecruitAuditBO()
		{
			// Each event gets this object's handler, and setting FlowName then resolves and stores
			// the matching flow ID.
			this.OnBeforeActivity +=new BeforeActivityEventHandler(RecruitAuditBO_FireBeforeActivity);
			this.OnStatusChanged +=new StatusChangedEventHandler(RecruitAuditBO_FireStatusChanged);
			this.OnAction +=new StatusChangedEventHandler(RecruitAuditBO_OnAction);
			this.FlowName ="应聘人员考评审核流程";
		}

        public override System.Data.DataView QueryByCondition(string strWhere)
        {

            System.Data.DataView dataview = null;

            try
            {
                // Reads from the v_recruitaudit view but names the result table t_recruitaudit;
                // strWhere is appended after WHERE unescaped.
                string query = "SELECT recruitauditid,deptid,deptname,employeename,sex, positionname,interview,testing,evaluation,tryoutlength,tryoutsalary,salary,startdate,dormitory,others,status FROM v_recruitaudit";
                if (strWhere != null && strWhere.Length > 0)
                {
                    query += " WHERE " + strWhere;
                }
                dataview = DBAccessFactory.GetDBAccess().QueryDataView(query, "t_recruitaudit");

                //将字段名改成中文
                if (this.IsShowChineseColumnName)
                {
                    dataview.Table.Columns["recruitauditid"].Caption = "考评记录编号";
                    dataview.Table.Columns["deptid"].Caption = "部门编号";
                    dataview.Table.Columns["deptname"].Caption = "部门名称";
                    dataview.Table.Columns["employeename"].Caption = "姓名";
                    dataview.Table.Columns["sex"].Caption = "性别";
                    dataview.Table.Columns["positionname"].Caption = "职务名称";
                    dataview.Table.Columns["interview"].Caption = "面试评语（分）";
                    dataview.Table.Columns["testing"].Caption = "笔试评语（分）";
                    dataview.Table.Columns["evaluation"].Caption = "主考人意见";
                    dataview.Table.Columns["tryoutlength"].Caption = "试用期";
                    dataview.Table.Columns["tryoutsalary"].Caption = "试用期薪资";
                    dataview.Table.Columns["salary"].Caption = "正式薪资";
                    dataview.Table.Columns["startdate"].Caption = "预计报到日期";
                    dataview.Table.Columns["dormitory"].Caption = "住宿";
                    dataview.Table.Columns["others"].Caption = "其它";
                    dataview.Table.Columns["status"].Caption = "当前状态";

                }

            }
            catch (System.Exception err)
            {
                // On failure the error is reported and null is returned, or the view itself if
                // only a caption step failed.
                this.ProcessException("检索数据集失败", err.Message);
            }
            return dataview;
        }


		public bool Accept()
		{
			bool b = true;
			return b;
		}
		private void RecruitAuditBO_FireBeforeActivity(object sender,BeforeActivityEventArgs e)
		{
			// Only activities that FlowHelper marks as actions are checked, and setting e.Cancel
			// stops the activity when Accept returns false.
			if (_flowhelper.IsAction(e.ActivityID))
			{
				if(!Accept())
				{
					e.Cancel = true;
				}
			}
		}
		private void RecruitAuditBO_FireStatusChanged(object sender,StatusChangedEventArgs e)
		{
		}
		private void RecruitAuditBO_OnAction(object sender,StatusChangedEventArgs e)
		{
		}
	}
}
