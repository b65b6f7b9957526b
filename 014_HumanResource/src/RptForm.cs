/*
 * Shows one employee's information sheet by loading EmployeeInfo.rpt into a Crystal Reports viewer
 * and binding it to caller-supplied DataViews. Callers set the main view through DV, and may set
 * the education and work-history views and register text overrides through AddChangeValue, all
 * before the form loads. On load the form reads database logon details from the global connection
 * string and blanks salary columns for roles without pay access. It then points every report table
 * at that database and binds the subreports and main report. The InitReport handler, hooked in the
 * constructor, fills in the company name, the picture layout and the registered overrides.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace HumanResource
{
	/// <summary>
	/// 用来显示报表的窗口
	/// </summary>
	public class RptForm : System.Windows.Forms.Form
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

		//用来设置报表的数据集
		private DataView dv;
		//用来设置子报表的数据集
		private DataView dvSub;

		//用来设置报表的数据集(简历页)
		private DataView dvWork;

		//从数据库获取参数的BI
		private rennenex.business.bi.SystemParamBI systemBI = 
			rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();

		//主报表
		private CrystalDecisions.CrystalReports.Engine.ReportDocument rDocument;

		//学习经历子报表
		private CrystalDecisions.CrystalReports.Engine.ReportDocument subDocument;
		
		//工作经历子报表
		private CrystalDecisions.CrystalReports.Engine.ReportDocument workDocument;

		//岗位描述子报表
		private CrystalDecisions.CrystalReports.Engine.ReportDocument descDocument;
		
		/// <summary>
		/// 数据库服务器名
		/// </summary>
		private string dbserver = string.Empty;
		
		/// <summary>
		/// 用户名
		/// </summary>
		private string uid = string.Empty;
		
		/// <summary>
		/// 口令
		/// </summary>
		private string passwords = string.Empty;

		private string dbname = string.Empty;
		/// <summary>
		/// Maps report text-object names to replacement text; stays null until the first
		/// AddChangeValue call, and null means rDocument_InitReport changes no text.
		/// </summary>
		private System.Collections.Hashtable _htChangeValues = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RptForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//初始化主报表
			rDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

			//初始化学习经历子报表
			subDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

			// Hooked before RptForm_Load calls rDocument.Load, because the engine raises
			// InitReport when the report is loaded, and that handler edits the report definition.
			rDocument.InitReport += new EventHandler(this.rDocument_InitReport);
			this.systemBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(systemBI_FireBusinessError);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (crystalReportViewer1 != null)
				{
					// The viewer's ReportSource is cleared first, so the viewer no longer refers
					// to rDocument when it is disposed on the next line.
					crystalReportViewer1.ReportSource = null;
				}
				if (rDocument != null)
				{
					rDocument.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptForm));
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.DisplayGroupTree = false;
			this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ReportSource = null;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(760, 549);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.Load += new System.EventHandler(this.crystalReportViewer1_Load);
			// 
			// RptForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(760, 549);
			this.Controls.Add(this.crystalReportViewer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RptForm";
			this.Text = "报表";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.RptForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 设置数据集
		/// </summary>
		public System.Data.DataView DV
		{
			// Write-only and required: RptForm_Load reads dv.Count and dv.Table without a null
			// check, so this must be set before the form is shown.
			set
			{
				dv = value;
			}
		}

		/// <summary>
		/// 设置数据集
		/// </summary>
		public System.Data.DataView GetSubDataView 
		{
			// Optional: the education subreport is bound only when this view is non-null and has
			// at least one row.
			set
			{
				dvSub = value;
			}
		}

		/// <summary>
		/// 设置数据集（履历页）
		/// </summary>
		public System.Data.DataView GetWorkDataView
		{
			// Optional: the work-history subreport is bound only when this view is non-null and
			// has at least one row.
			set
			{
				dvWork = value;
			}
		}

		/// <summary>
		/// 改变值
		/// </summary>
		/// <param name="key"></param>
		/// <param name="newvalue"></param>
		public void AddChangeValue(string key,string newvalue)
		{
			if (this._htChangeValues == null) 
			{
				this._htChangeValues = new System.Collections.Hashtable();
			}
			// Hashtable.Add throws ArgumentException when the key is already present, so each
			// text-object name may be registered once. Entries must be added before the form
			// loads, because they are read when InitReport fires.
			this._htChangeValues.Add(key,newvalue);
		}

		/// <summary>
		/// 打开报表
		/// </summary>
		private void RptForm_Load(object sender, System.EventArgs e)
		{
			// The report is looked up first in the report subfolder under the startup directory
			// and then in the startup directory itself.
			string file = System.Windows.Forms.Application.StartupPath + @"\report\EmployeeInfo.rpt";
			if (! File.Exists(file)) 
			{
				file = System.Windows.Forms.Application.StartupPath + @"\EmployeeInfo.rpt";
			}
			// Loading raises InitReport, so rDocument_InitReport runs here, before any logon or
			// data binding below.
			rDocument.Load(file);

			#region 设置报表内容前的准备工作

			//1.获取数据库连接字符串中的信息
			this.GetDataBaseInfo();
			//2.查看用户是否有权限查看工资和职务补贴等保密数据
			if (!rennenex.privilege.PrivilegeHelper.CanRoleAccessModule(rennenex.util.system.AppGlobalParams.loginBI.RoleID, "人力资源管理系统", "薪酬管理"))
			{
				// Without access to the pay module, base salary and position pay are set to DBNull
				// in the rows of dv, so the report shows those fields empty.
				for (int i = 0; i < dv.Count; i++)
				{
					dv[i]["basesalary"] = System.DBNull.Value;
					dv[i]["positionpay"] = System.DBNull.Value;
				}
			}
			//3.设置报表连接
			foreach (CrystalDecisions.CrystalReports.Engine.Table tbTable in this.rDocument.Database.Tables) 
			{
				// Every table in the main report gets the server, database, user and password
				// parsed from the global connection string.
				CrystalDecisions.Shared.TableLogOnInfo tliInfo = tbTable.LogOnInfo; 							
				tliInfo.ConnectionInfo.ServerName = dbserver; 
				tliInfo.ConnectionInfo.DatabaseName = dbname; 
				tliInfo.ConnectionInfo.UserID = uid; 
				tliInfo.ConnectionInfo.Password = passwords;
				tbTable.ApplyLogOnInfo(tliInfo);
			}
			//4.加载子报表和工作经历子报表
			if (dvSub != null && dvSub.Count > 0) 
			{
				// The education subreport is opened and bound to the underlying table of dvSub,
				// not to the filtered view.
				this.subDocument = this.rDocument.OpenSubreport("edu.rpt");
				this.subDocument.SetDataSource(this.dvSub.Table);
			}

			//加载工作经历子报表
			if (dvWork != null && dvWork.Count > 0) 
			{
				this.workDocument = this.rDocument.OpenSubreport("workexper.rpt");
				workDocument.SetDataSource(this.dvWork.Table);
			}

			// The description subreport is always opened and shares the main view's table with the
			// main report.
			this.descDocument = this.rDocument.OpenSubreport("description");
			this.descDocument.SetDataSource(this.dv.Table);

			this.rDocument.SetDataSource(this.dv.Table);
			// The viewer gets the document only after logon and all data sources are set, so it
			// renders the fully configured report.
			this.crystalReportViewer1.ReportSource = this.rDocument;
			#endregion
		}
		/// <summary>
		/// 从连接语句中获取数据库连接信息
		/// </summary>
		private void GetDataBaseInfo()
		{
			try
			{
				// When the connection string cannot be parsed, the error is shown and the four
				// fields keep their previous values, which are empty strings on first use.
				rennenex.db.DBConnection dbc = new rennenex.db.DBConnection(rennenex.util.system.GlobalParams.dbConnectionString);
				dbserver = dbc.DBServer;
				dbname = dbc.DBName;
				uid = dbc.DBUser;
				passwords = dbc.DBPwd;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void rDocument_InitReport(object sender, System.EventArgs e)
		{
			// When the system parameter for the company name is non-empty, it replaces the text of
			// txtCoName.
			string strCoName = this.systemBI.QueryValueByName("企业名称");
			if (strCoName != null && strCoName.Length > 0) 
			{
				CrystalDecisions.CrystalReports.Engine.TextObject tobj =
					(CrystalDecisions.CrystalReports.Engine.TextObject)rDocument.ReportDefinition.ReportObjects["txtCoName"];
				tobj.Text = strCoName;
			}

			string strHeng = this.systemBI.QueryValueByName("是否横排");
			// When the horizontal-layout parameter is set, Field21 becomes landscape. For example,
			// a height of 1200 gives a width of 1200 and a height of 900, by integer arithmetic.
			if (strHeng == "是") 
			{
				CrystalDecisions.CrystalReports.Engine.BlobFieldObject tobj =
					(CrystalDecisions.CrystalReports.Engine.BlobFieldObject)rDocument.ReportDefinition.ReportObjects["Field21"];
				if (tobj != null) 
				{
					tobj.Width = tobj.Height;
					tobj.Height = tobj.Height * 3 / 4;
				}
			}
			if (_htChangeValues != null) 
			{
				foreach (string key in _htChangeValues.Keys) 
				{
					CrystalDecisions.CrystalReports.Engine.TextObject tobj =
						(CrystalDecisions.CrystalReports.Engine.TextObject)rDocument.ReportDefinition.ReportObjects[key];
					// Keys that the report does not return as an object are skipped; each found
					// text object gets the stored string.
					if (tobj != null) 
					{
						tobj.Text = _htChangeValues[key].ToString();
					}
				}
			}
		}

		private void crystalReportViewer1_Load(object sender, System.EventArgs e)
		{
		
		}

		private void systemBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			// Business-layer errors from the parameter lookups are shown with the operation info
			// as the dialog caption.
			System.Windows.Forms.MessageBox.Show(e.ErrMsg, e.OperateInfo, 
				System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
		}
	}
}
