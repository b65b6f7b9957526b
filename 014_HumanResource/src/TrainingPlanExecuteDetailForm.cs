/*
 * A dialog for recording how one training plan was carried out, with one editable grid row per
 * trained employee. On load it queries the plan's existing training records. If there are none, it
 * seeds one row for each employee linked to the plan and copies the plan's course details into
 * every row. The user can add employees through a selection dialog or delete rows. OK writes the
 * summed fees back to the plan and saves the rows. Loading and selection do nothing unless
 * TrainingplanID is set first, so the caller sets it before showing the form.
 */
namespace HumanResource
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using static humanresource.business.ABusinessFactory;	
	
	public class TrainingPlanExecuteDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSelectEmp;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This object carries the plan's ID, and after Retrieve its detail properties, which are
		/// copied into every new row.
		/// </summary>
		humanresource.business.bi.TrainingPlanBI _trainingplanbi=BusinessFactory.CreateTrainingPlanBI();
		humanresource.business.bi.Trainingplan_employeeBI _trainingplanemployeebi=BusinessFactory.CreateTrainingplan_employeeBI();
		humanresource.business.bi.TrainingBI _trainingbi=BusinessFactory.TrainingBI;
		humanresource.business.bi.EmployeeBI _employeebi=BusinessFactory.EmployeeBI;

		public TrainingPlanExecuteDetailForm()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TrainingPlanExecuteDetailForm));
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSelectEmp = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgMain
			// 
			this.dgMain.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.FilterText = "";
			this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
			this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
			this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgMain.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.IsShowOrder = false;
			this.dgMain.Location = new System.Drawing.Point(0, 0);
			this.dgMain.ModuleName = null;
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
			this.dgMain.ReportModuleName = null;
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(682, 390);
			this.dgMain.TabIndex = 0;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(498, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "确定(&S)";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(586, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消(&C)";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnSelectEmp);
			this.panel1.Controls.Add(this.btnDelete);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 390);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(682, 40);
			this.panel1.TabIndex = 3;
			// 
			// btnSelectEmp
			// 
			this.btnSelectEmp.Location = new System.Drawing.Point(16, 8);
			this.btnSelectEmp.Name = "btnSelectEmp";
			this.btnSelectEmp.TabIndex = 30;
			this.btnSelectEmp.Text = "选择(&S)";
			this.btnSelectEmp.Click += new System.EventHandler(this.btnSelectEmp_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(104, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "删除(&D)";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// TrainingPlanExecuteDetailForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(682, 430);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "TrainingPlanExecuteDetailForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "培训执行情况";
			this.Load += new System.EventHandler(this.TrainingPlanExecuteDetailForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#region 属性
		/// <summary>
		/// Stored on _trainingplanbi itself, so setting it decides which plan Retrieve loads and
		/// Update writes.
		/// </summary>
		public string TrainingplanID
			{
				get{return _trainingplanbi.IDValue;}
				set{_trainingplanbi.IDValue = value;}
			}
		

		#endregion

		private void InitValues()
		{
			if(TrainingplanID!=null&&TrainingplanID.Length>0)
			{
				// Single quotes are doubled for the filter string, so an ID such as O'Neil becomes
				// O''Neil.
				DataView dv=_trainingbi.QueryByCondition("trainingplanid='"+this.TrainingplanID.Replace("'","''")+"'");
				// Seeding only happens when no records exist; saved records are shown as they are.
				if(dv.Count==0)
				{
					if(_trainingplanbi.Retrieve())
					{
						DataView dv2=_trainingplanemployeebi.QueryEmployeesByTrainingPlanID(this.TrainingplanID);
						if(dv2!=null)
						{
							for(int i=0;i<dv2.Count;i++)
							{
								// New rows go into the same view that the query returned, so they
								// appear in the grid and are saved by UpdateRows on OK.
								DataRowView drv=dv.AddNew();
								drv["trainingplanid"]=this.TrainingplanID;
								drv["employeeid"]=dv2[i]["employeeid"];
								drv["employeename"]=dv2[i]["employeename"];
								drv["employeeno"]=dv2[i]["employeeno"];
                                drv["coursename"]=_trainingplanbi.COURSENAME;
								drv["description"]=_trainingplanbi.DESCRIPTION;
								drv["enddate"]=_trainingplanbi.ENDDATE;
								drv["startdate"]=_trainingplanbi.STARTDATE;
								drv["endtime"]=_trainingplanbi.ENDTIME;
								drv["starttime"]=_trainingplanbi.STARTTIME;
								drv["purpose"]=_trainingplanbi.PURPOSE;
								drv["teacher"]=_trainingplanbi.TEACHER;
								drv["trainingmode"]=_trainingplanbi.TRAININGMODE;
								drv["trainingorg"]=_trainingplanbi.TRAININGORG;
								drv["trainingplace"]=_trainingplanbi.TRAININGPLACE;
								drv["trainingtype"]=_trainingplanbi.TRAININGTYPE;
								drv["isstay"]=_trainingplanbi.ISSTAY;
								drv["staydate"]=_trainingplanbi.STAYDATE;
								drv.EndEdit();
							}
						}
					}
				}
				// Turns selfpaid into a computed column; for example trainingfees 500 and
				// companypaid 300 give 200.
				dv.Table.Columns["selfpaid"].Expression="trainingfees-companypaid";
				dgMain.DataSource=dv;
				// Grid columns exist only after RetrieveStructure, so the hiding below must come
				// after it.
				dgMain.RetrieveStructure();
				// These plan-level fields repeat the same values on every row, so they are hidden
				// but still saved with the rows.
				dgMain.RootTable.Columns["trainingplanid"].Visible=false;
				dgMain.RootTable.Columns["employeeid"].Visible=false;
				dgMain.RootTable.Columns["coursename"].Visible=false;
				dgMain.RootTable.Columns["description"].Visible=false;
				dgMain.RootTable.Columns["enddate"].Visible=false;
				dgMain.RootTable.Columns["startdate"].Visible=false;
				dgMain.RootTable.Columns["endtime"].Visible=false;
				dgMain.RootTable.Columns["starttime"].Visible=false;
				dgMain.RootTable.Columns["purpose"].Visible=false;
				dgMain.RootTable.Columns["teacher"].Visible=false;
				dgMain.RootTable.Columns["trainingmode"].Visible=false;
				dgMain.RootTable.Columns["trainingorg"].Visible=false;
				dgMain.RootTable.Columns["trainingplace"].Visible=false;
				dgMain.RootTable.Columns["trainingtype"].Visible=false;
				dgMain.RootTable.Columns["isstay"].Visible=false;
				dgMain.RootTable.Columns["staydate"].Visible=false;
			}
		}

		private void TrainingPlanExecuteDetailForm_Load(object sender, System.EventArgs e)
		{
			// Subscribed before InitValues so that errors from the initial query are shown to the
			// user.
			_trainingbi.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			InitValues();
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			// The error text is the message body and OperateInfo is the caption.
			MessageBox.Show(e.ErrMsg,e.OperateInfo);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			DataView dv=(DataView)dgMain.DataSource;
			// A null filter sums trainingfees over the whole table, giving the plan's total fee.
			object objValue=dv.Table.Compute("sum(trainingfees)",null);
			_trainingplanbi.TRANINGFEES=objValue.ToString();
			// The plan total is written first; the dialog closes with OK only when saving the rows
			// succeeds.
			_trainingplanbi.Update();
			if(_trainingbi.UpdateRows(dv))
			{
				MessageBox.Show("培训计划执行成功！","提示");
				DialogResult=DialogResult.OK;
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Removes the selected rows (the grid allows multiple selection); the removal is
			// stored only when OK saves.
			dgMain.Delete();
		}

		private void btnSelectEmp_Click(object sender, System.EventArgs e)
		{
			if(TrainingplanID!=null&&TrainingplanID.Length>0)
			{
				HumanResource.common.SelectWithPrivilegeDialog dlg=new HumanResource.common.SelectWithPrivilegeDialog();
				dlg.BusinessInterface=_employeebi;
				if(dlg.ShowDialog()==DialogResult.OK)
				{
					string[] seltEmps=dlg.SelectIDs;
					// Reloads the plan so the copied course details reflect the plan's current
					// state.
					if(_trainingplanbi.Retrieve())
					{
						DataView dv=(DataView)dgMain.DataSource;
						for(int i=0;i<seltEmps.Length;i++)
						{
							// One employee object is reused: setting its ID then calling Retrieve
							// loads that employee's number and name for the row.
							_employeebi.IDValue=seltEmps[i];
							_employeebi.Retrieve();
							DataRowView drv=dv.AddNew();
							drv["trainingplanid"]=this.TrainingplanID;
							drv["employeeid"]=seltEmps[i];
							drv["employeeno"]=_employeebi.EMPLOYEENO;
							drv["employeename"]=_employeebi.EMPLOYEENAME;
							drv["coursename"]=_trainingplanbi.COURSENAME;
							drv["description"]=_trainingplanbi.DESCRIPTION;
							drv["enddate"]=_trainingplanbi.ENDDATE;
							drv["startdate"]=_trainingplanbi.STARTDATE;
							drv["endtime"]=_trainingplanbi.ENDTIME;
							drv["starttime"]=_trainingplanbi.STARTTIME;
							drv["purpose"]=_trainingplanbi.PURPOSE;
							drv["teacher"]=_trainingplanbi.TEACHER;
							drv["trainingmode"]=_trainingplanbi.TRAININGMODE;
							drv["trainingorg"]=_trainingplanbi.TRAININGORG;
							drv["trainingplace"]=_trainingplanbi.TRAININGPLACE;
							drv["trainingtype"]=_trainingplanbi.TRAININGTYPE;
							drv["isstay"]=_trainingplanbi.ISSTAY;
							drv["staydate"]=_trainingplanbi.STAYDATE;
							drv.EndEdit();
						}
					}
				}
			}
		}
	}
}
