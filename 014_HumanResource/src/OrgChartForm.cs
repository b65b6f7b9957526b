/*
 * Draws a department tree as a flow chart and lets the user print it or export it as an image. On
 * load, box size and layout direction are read from system parameters and all departments are
 * queried once into _datasource. The box for the requested department, or for the root id when
 * none is set, becomes _rootNode, and BuildSubTree then adds a box, arrow and group for each
 * descendant. Optional labels append the manager's name and a head count for the whole subtree.
 * Changing direction, labels or size clears the chart and re-runs the load handler, and a non-null
 * _rootNode marks that a chart already exists.
 */
namespace HumanResource
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Resources;
	using System.Windows.Forms;
	using System.Data.SqlClient;

	using rennenex.resource;
	using rennenex.resource.util;
	using rennenex.business.util;
	using rennenex.business.model;
	using rennenex.business.bi;
	using static rennenex.business.ABusinessFactory;
	using rennenex.extend.windows.forms;

	using humanresource.business.util;
	using humanresource.business.model;
	using humanresource.business.bi;
	using System.Drawing.Printing;
	using static humanresource.business.ABusinessFactory;
	using MindFusion.FlowChartX.LayoutSystem;
	using MindFusion.FlowChartX;

	/// <summary>
	/// OrgChartForm 的摘要说明。
	/// </summary>
	public class OrgChartForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ContextMenu cmNode;
		private System.Windows.Forms.MenuItem miPrint;
		private System.Windows.Forms.MenuItem miExport;
		private MindFusion.FlowChartX.FlowChart fcMain;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.RadioButton rbHorizontal;
		private System.Windows.Forms.RadioButton rbVertical;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.CheckBox chbShowCharger;
		private System.Windows.Forms.CheckBox chbShowCount;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Every department row, loaded again on each build; BuildSubTree scans all of it for the
		/// children of each box.
		/// </summary>
		private DataView _datasource = null;
		private rennenex.business.bi.DepartmentBI _deptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();
        /// <summary>
        /// One instance serves all boxes: IDValue is set before each Retrieve, so the name read
        /// afterwards belongs to the last manager retrieved.
        /// </summary>
        private humanresource.business.bi.EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
		private rennenex.business.bi.SystemParamBI _systemparambi = rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();

		/// <summary>
		/// Starting box and layout root; null until the first build, and checked by the event
		/// handlers to tell whether a chart exists.
		/// </summary>
		private Box _rootNode = null;
		private String _deptid = null;
		/// <summary>
		/// Created lazily in Rearrange, with the direction fixed at creation, so it must be set to
		/// null whenever the root or the direction changes.
		/// </summary>
		private TreeLayout _treeLayout = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtWidth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtHigth;
		private System.Windows.Forms.Button btnApply;

		public OrgChartForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OrgChartForm));
			this.fcMain = new MindFusion.FlowChartX.FlowChart();
			this.cmNode = new System.Windows.Forms.ContextMenu();
			this.miPrint = new System.Windows.Forms.MenuItem();
			this.miExport = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chbShowCount = new System.Windows.Forms.CheckBox();
			this.chbShowCharger = new System.Windows.Forms.CheckBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.rbVertical = new System.Windows.Forms.RadioButton();
			this.rbHorizontal = new System.Windows.Forms.RadioButton();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtHigth = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// fcMain
			// 
			this.fcMain.ArrowBrush = (MindFusion.FlowChartX.Brush)(new MindFusion.FlowChartX.SolidBrush("#FF78DCFF"));
			this.fcMain.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.fcMain.ArrowHead = MindFusion.FlowChartX.EArrowHead.Line;
			this.fcMain.ArrowHeadSize = 3;
			this.fcMain.ArrowIntermSize = 3;
			this.fcMain.ArrowPen = new MindFusion.FlowChartX.Pen("0;#FF000000;0;0;0;");
			this.fcMain.BackBrush = (MindFusion.FlowChartX.Brush)(new MindFusion.FlowChartX.SolidBrush("#FFF8F8FF"));
			this.fcMain.BoxBrush = (MindFusion.FlowChartX.Brush)(new MindFusion.FlowChartX.SolidBrush("#FFDCDCFF"));
			this.fcMain.BoxFrameColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.fcMain.BoxPen = new MindFusion.FlowChartX.Pen("0;#FF000000;0;0;0;");
			this.fcMain.ContextMenu = this.cmNode;
			this.fcMain.CurArrowCannotCreate = System.Windows.Forms.Cursors.No;
			this.fcMain.CurArrowEnd = System.Windows.Forms.Cursors.Hand;
			this.fcMain.CurArrowStart = System.Windows.Forms.Cursors.Hand;
			this.fcMain.CurCannotCreate = System.Windows.Forms.Cursors.No;
			this.fcMain.CurHorzResize = System.Windows.Forms.Cursors.SizeWE;
			this.fcMain.CurMainDgnlResize = System.Windows.Forms.Cursors.SizeNWSE;
			this.fcMain.CurModify = System.Windows.Forms.Cursors.SizeAll;
			this.fcMain.CurPointer = System.Windows.Forms.Cursors.Arrow;
			this.fcMain.CurSecDgnlResize = System.Windows.Forms.Cursors.SizeNESW;
			this.fcMain.CurVertResize = System.Windows.Forms.Cursors.SizeNS;
			this.fcMain.DefaultControlType = typeof(System.Windows.Forms.Button);
			this.fcMain.DocExtents = ((System.Drawing.RectangleF)(resources.GetObject("fcMain.DocExtents")));
			this.fcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fcMain.ExteriorBrush = null;
			this.fcMain.InplaceEditFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(134)));
			this.fcMain.Location = new System.Drawing.Point(0, 0);
			this.fcMain.Name = "fcMain";
			this.fcMain.PreviewOptions.DecreaseScaleCmdText = "缩小";
			this.fcMain.PreviewOptions.DoubleScaleCmdText = "200%";
			this.fcMain.PreviewOptions.FirstPageToolTip = "第一页";
			this.fcMain.PreviewOptions.FitToPageToolTip = "适合大小";
			this.fcMain.PreviewOptions.FourPagesToolTip = "显示四页";
			this.fcMain.PreviewOptions.HalveScaleCmdText = "50%";
			this.fcMain.PreviewOptions.IncreaseScaleCmdText = "放大";
			this.fcMain.PreviewOptions.LandscapeToolTip = "横排";
			this.fcMain.PreviewOptions.LastPageToolTip = "最后一页";
			this.fcMain.PreviewOptions.NextPageToolTip = "下一页";
			this.fcMain.PreviewOptions.OnePageToolTip = "显示一页";
			this.fcMain.PreviewOptions.OriginalScaleCmdText = "100%";
			this.fcMain.PreviewOptions.PortraitToolTip = "竖排";
			this.fcMain.PreviewOptions.PreviousPageToolTip = "前一页";
			this.fcMain.PreviewOptions.PrintToolTip = "打印";
			this.fcMain.PreviewOptions.ScaleFitToPageCmdText = "适合大小";
			this.fcMain.PreviewOptions.SixPagesToolTip = "显示六页";
			this.fcMain.PreviewOptions.ThreePagesToolTip = "显示三页";
			this.fcMain.PreviewOptions.TwoPagesToolTip = "显示二页";
			this.fcMain.PreviewOptions.ZoomAutoCmdText = "自动缩放";
			this.fcMain.PreviewOptions.ZoomToolTip = "放大";
			this.fcMain.PrintOptions.HeaderFormat = "%D";
			this.fcMain.Size = new System.Drawing.Size(736, 437);
			this.fcMain.TabIndex = 0;
			this.fcMain.TableBrush = (MindFusion.FlowChartX.Brush)(new MindFusion.FlowChartX.SolidBrush("#FFB4A0A0"));
			this.fcMain.TableFrameColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.fcMain.TablePen = new MindFusion.FlowChartX.Pen("0;#FF000000;0;0;0;");
			this.fcMain.TextFormat.Alignment = System.Drawing.StringAlignment.Center;
			this.fcMain.TextFormat.FormatFlags = System.Drawing.StringFormatFlags.NoFontFallback;
			this.fcMain.TextFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			this.fcMain.TextFormat.LineAlignment = System.Drawing.StringAlignment.Center;
			this.fcMain.TextFormat.Trimming = System.Drawing.StringTrimming.Character;
			// 
			// cmNode
			// 
			this.cmNode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miPrint,
																				   this.miExport});
			// 
			// miPrint
			// 
			this.miPrint.Index = 0;
			this.miPrint.Text = "打印";
			this.miPrint.Click += new System.EventHandler(this.miPrint_Click);
			// 
			// miExport
			// 
			this.miExport.Index = 1;
			this.miExport.Text = "导出";
			this.miExport.Click += new System.EventHandler(this.miExport_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtWidth);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.txtHigth);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.chbShowCount);
			this.panel1.Controls.Add(this.chbShowCharger);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.rbVertical);
			this.panel1.Controls.Add(this.rbHorizontal);
			this.panel1.Controls.Add(this.btnExport);
			this.panel1.Controls.Add(this.btnPrint);
			this.panel1.Controls.Add(this.btnApply);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 437);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(736, 48);
			this.panel1.TabIndex = 1;
			// 
			// chbShowCount
			// 
			this.chbShowCount.Location = new System.Drawing.Point(264, 16);
			this.chbShowCount.Name = "chbShowCount";
			this.chbShowCount.Size = new System.Drawing.Size(80, 24);
			this.chbShowCount.TabIndex = 6;
			this.chbShowCount.Text = "显示人数";
			this.chbShowCount.CheckedChanged += new System.EventHandler(this.chbShowCount_CheckedChanged);
			// 
			// chbShowCharger
			// 
			this.chbShowCharger.Location = new System.Drawing.Point(168, 16);
			this.chbShowCharger.Name = "chbShowCharger";
			this.chbShowCharger.TabIndex = 5;
			this.chbShowCharger.Text = "显示负责人";
			this.chbShowCharger.CheckedChanged += new System.EventHandler(this.chbShowCharger_CheckedChanged);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(664, 16);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(64, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "关闭";
			// 
			// rbVertical
			// 
			this.rbVertical.Location = new System.Drawing.Point(88, 16);
			this.rbVertical.Name = "rbVertical";
			this.rbVertical.TabIndex = 3;
			this.rbVertical.Text = "垂直排列";
			this.rbVertical.CheckedChanged += new System.EventHandler(this.rbHorizontal_CheckedChanged);
			// 
			// rbHorizontal
			// 
			this.rbHorizontal.Checked = true;
			this.rbHorizontal.Location = new System.Drawing.Point(8, 16);
			this.rbHorizontal.Name = "rbHorizontal";
			this.rbHorizontal.TabIndex = 2;
			this.rbHorizontal.TabStop = true;
			this.rbHorizontal.Text = "水平排列";
			this.rbHorizontal.CheckedChanged += new System.EventHandler(this.rbHorizontal_CheckedChanged);
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnExport.Location = new System.Drawing.Point(592, 16);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(64, 23);
			this.btnExport.TabIndex = 1;
			this.btnExport.Text = "导出";
			this.btnExport.Click += new System.EventHandler(this.miExport_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnPrint.Location = new System.Drawing.Point(520, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(64, 23);
			this.btnPrint.TabIndex = 0;
			this.btnPrint.Text = "打印";
			this.btnPrint.Click += new System.EventHandler(this.miPrint_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnApply.Location = new System.Drawing.Point(448, 16);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(64, 23);
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "应用";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// txtWidth
			// 
			this.txtWidth.Location = new System.Drawing.Point(360, 16);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.Size = new System.Drawing.Size(32, 21);
			this.txtWidth.TabIndex = 7;
			this.txtWidth.Text = "18";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(392, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 23);
			this.label1.TabIndex = 8;
			this.label1.Text = "高：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtHigth
			// 
			this.txtHigth.Location = new System.Drawing.Point(416, 16);
			this.txtHigth.Name = "txtHigth";
			this.txtHigth.Size = new System.Drawing.Size(32, 21);
			this.txtHigth.TabIndex = 7;
			this.txtHigth.Text = "10";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(336, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 23);
			this.label2.TabIndex = 8;
			this.label2.Text = "宽：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OrgChartForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(736, 485);
			this.Controls.Add(this.fcMain);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "OrgChartForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "组织结构图";
			this.Load += new System.EventHandler(this.OrgChartForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Write-only and read by the load handler, so it must be set before the form loads; null
		/// or empty falls back to Department.ROOTID.
		/// </summary>
		public string DeptID
		{
			set
			{
				_deptid = value;
			}
		}
		/// <summary>
		/// Builds a comma-separated list of a department and all its descendants, each id quoted and
		/// followed by a comma, e.g. "'A','B','C',". It runs one query per department in the subtree.
		/// Quotes are doubled before going into the filter strings.
		/// </summary>
		private string GetSubDeptID(string strDeptid,string strReturn)
		{
			if(strDeptid!=null && strDeptid.Length >0)
			{
				strReturn = strReturn + "'" + strDeptid.Replace("'","''") + "',";
				DataView aDataView = _deptbi.QueryByCondition("parentdeptid='"+strDeptid.Replace("'","''")+"'");
				if(aDataView!=null && aDataView.Count>0)
				{
					for(int i=0;i<aDataView.Count;i++)
					{
						strReturn = GetSubDeptID(aDataView[i]["deptid"].ToString(),strReturn);
					}
				}
			}
			return strReturn;
		}
		/// <summary>
		/// Depth-first: each row whose parentdeptid equals the box's Tag gets a child box, and the
		/// recursion continues from that child. Each box costs one full scan of _datasource.
		/// </summary>
		public void BuildSubTree(Box node)
		{
			for (int i=0;i<_datasource.Count;i++)
			{
				if(_datasource[i]["parentdeptid"].ToString().Equals(node.Tag.ToString()))
				{
					if(_datasource[i]["deptid"].ToString().Equals(node.Tag.ToString()))
					{
						// A row that is its own parent would otherwise add itself as a child and
						// recurse forever.
						continue;
					}
					else
					{
						Box childNode = addChild(node,_datasource[i]["deptname"].ToString(),_datasource[i]["deptid"].ToString());
						if(chbShowCharger.Checked && _datasource[i]["manager"].ToString().Length>0)//负责人
						{
							_employeebi.IDValue = _datasource[i]["manager"].ToString();
							// The manager's name is appended only when Retrieve succeeds;
							// otherwise the box keeps just the department name.
							if(_employeebi.Retrieve())
							{
								childNode.Text = childNode.Text + "：" + ((humanresource.business.bi.DefaultEmployeeBI)_employeebi).EMPLOYEENAME;
							}
						}
						if(chbShowCount.Checked)//统计人数
						{
							string strReturn = GetSubDeptID(_datasource[i]["deptid"].ToString(),string.Empty);
							// Drops the trailing comma so the list fits inside "in (...)", e.g.
							// "'A','B','C'," becomes "'A','B','C'".
							strReturn = strReturn.Substring(0,strReturn.Length-1);
							// Counts employees in this department and in every descendant; for A
							// with children B and C, the filter covers 'A','B','C'.
							int intCount = _employeebi.GetCountByCondition("deptid in ("+strReturn+")");
							childNode.Text = childNode.Text + "：" + intCount + "人";
						}
						BuildSubTree(childNode);
					}
				}
			}
		}
		/// <summary>
		/// The box is created at the origin because the layout positions it. Its size comes from
		/// the text boxes, or 18×10 when either is empty. The parent's group is found by the
		/// parent's Tag, so the parent must already have a group; the root and each child create
		/// theirs before their children are built.
		/// </summary>
		private Box addChild(Box node,string deptname,string deptid)
		{
			Group aGroup = fcMain.FindGroup( node.Tag );
			Box aBox = null;
			if (txtWidth.TextLength == 0 || txtHigth.TextLength == 0) 
			{
				aBox = fcMain.CreateBox( 0, 0, 18, 10 );
			}
			else
			{
				aBox = fcMain.CreateBox( 0, 0, float.Parse(txtWidth.Text), float.Parse(txtHigth.Text) );
			}
			aBox.Text = deptname;
			aBox.Tag = deptid;
			aGroup.AttachToCorner( (Node) aBox, 0 );
			Arrow aLink = fcMain.CreateArrow( (Node) node, (Node) aBox );
			// This group, tagged with the child's deptid, is what FindGroup returns when this
			// box's own children are attached.
			Group aNewGroup = fcMain.CreateGroup( aBox );
			aNewGroup.Tag = aBox.Tag;
			// The whole tree is re-laid out after every added box, so build time grows with each
			// department.
			this.Rearrange();
			fcMain.Selection.Change( aBox );
			return aBox;
		}

		private void Rearrange()
		{
			if( _treeLayout == null )
			{
				if(this.rbHorizontal.Checked)
				{
					_treeLayout = new TreeLayout(_rootNode, TreeLayoutType.Default, false, TreeLayoutArrowType.ArrowToChildren, TreeLayoutDirection.ToRight, 15, 5, true, 10, 10);
				}
				else
				{
					_treeLayout = new TreeLayout(_rootNode, TreeLayoutType.Default, false, TreeLayoutArrowType.ArrowToChildren, TreeLayoutDirection.ToBottom, 15, 5, true, 10, 10);
				}
			}
			// The layout always starts from _rootNode, so the root must be set before the first
			// child is added.
			_treeLayout.Arrange( fcMain );
		}

		/// <summary>
		/// Returns the chosen file name, or null when the user cancels or when an exception occurs,
		/// after showing its message.
		/// </summary>
		private string GetExportPath()
		{
			try
			{
				// 产生保存路径的查询
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.Title = "导出图表到...";
				sfd.Filter = @"BMP文件(*.bmp)|*.bmp|JPG文件(*.jpg)|*.jpg|GIF文件(*.gif)|*.gif|所有文件 (*.*)|*.*";
				sfd.FilterIndex = 0;
				sfd.RestoreDirectory = true;
				sfd.CheckPathExists = true;
				sfd.FileName = "orgchart";

				// 如果用户点了保存.那么获得所要保存的文件名..
				if (sfd.ShowDialog() == DialogResult.OK) 
				{
					return sfd.FileName;
				}
				return null;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return null;
			}
		}

		/// <summary>
		/// Also re-run by the handlers as the rebuild step. A saved size is used only when both
		/// width and height are non-empty, and an orgShow value other than Horizontal or Vertical
		/// leaves the radio buttons unchanged.
		/// </summary>
		private void OrgChartForm_Load(object sender, System.EventArgs e)
		{
			string width = this._systemparambi.QueryValueByName("orgWidth");
			string higth = this._systemparambi.QueryValueByName("orgHigth");
			if(higth!=null && higth.Length > 0 && width!=null && width.Length > 0)
			{
				txtHigth.Text = higth;
				txtWidth.Text = width;
			}
			string show = this._systemparambi.QueryValueByName("orgShow");
			if(show!=null && show.Length > 0)
			{
				if(show=="Horizontal")
				{
					// This can fire the radio handler, which does nothing while _rootNode is null,
					// as it is on the first load.
					this.rbHorizontal.Checked = true;
				}
				else if(show=="Vertical")
				{
					this.rbVertical.Checked = true;
				}
			}
			// Queries all departments, with no condition.
			_datasource = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI().QueryByCondition((string)null);
			for (int i=0;i<_datasource.Count;i++)
			{
				if(_deptid==null || _deptid.Length == 0)
				{
					_deptid = rennenex.business.util.Department.ROOTID;
				}
				// Only the first matching row is drawn, since the method returns after it. If no
				// row matches, the chart stays empty.
				if(_datasource[i]["deptid"].ToString().Equals(_deptid))
				{
					Box aBox = null;
					if (txtWidth.TextLength == 0 || txtHigth.TextLength == 0) 
					{
						// The root defaults to 30×10, wider than the 18×10 default that addChild
						// uses for children.
						aBox = fcMain.CreateBox( 75, 75, 30, 10 );
					}
					else
					{
						aBox = fcMain.CreateBox( 75, 75, float.Parse(txtWidth.Text), float.Parse(txtHigth.Text) );
					}
					aBox.Text = _datasource[i]["deptname"].ToString();
					if(chbShowCharger.Checked && _datasource[i]["manager"].ToString().Length>0)//负责人
					{
						_employeebi.IDValue = _datasource[i]["manager"].ToString();
						if(_employeebi.Retrieve())
						{
							aBox.Text = aBox.Text + "：" + ((humanresource.business.bi.DefaultEmployeeBI)_employeebi).EMPLOYEENAME;
						}
					}
					if(chbShowCount.Checked)//统计人数
					{
						string strReturn = GetSubDeptID(_datasource[i]["deptid"].ToString(),string.Empty);
						// Drops the trailing comma, as in BuildSubTree, e.g. "'A','B','C',"
						// becomes "'A','B','C'".
						strReturn = strReturn.Substring(0,strReturn.Length-1);
						int intCount = _employeebi.GetCountByCondition("deptid in ("+strReturn+")");
						aBox.Text = aBox.Text + "：" + intCount + "人";
					}
					aBox.Tag = _datasource[i]["deptid"];
					Group aGroup = fcMain.CreateGroup( aBox );
					aGroup.Tag = aBox.Tag;
					// The root is set, and the layout built for it, before the children are added,
					// since each added child re-runs the layout from the root.
					_rootNode = aBox;
					_treeLayout = null;
					BuildSubTree(aBox);
					// Shrinks the document extents to the drawn boxes plus a margin of 5.
					fcMain.FitDocToObjects( 5 );
					return;
				}
			}
		}

		private void miPrint_Click(object sender, System.EventArgs e)
		{
			// Uses _rootNode's text, so it assumes a chart has been built.
			fcMain.PrintOptions.DocumentName = _rootNode.Text+" 组织结构图";
			fcMain.PrintOptions.HeaderFormat = "%D";
			fcMain.PrintPreviewEx();
		}

		private void miExport_Click(object sender, System.EventArgs e)
		{
			// 从图表生成一幅图象
			Bitmap bmp = fcMain.CreateBmpFromChart();
			// 得到存储路径
			string path = GetExportPath();
			if( path != null )
			{
				// 依据其类型保存图象
				if( path.ToLower().IndexOf(".jpg") > 0 )
				{
					bmp.Save( path, ImageFormat.Jpeg );
				}
				else if( path.ToLower().IndexOf(".gif") > 0 )
				{
					bmp.Save( path, ImageFormat.Gif );
				}
				else
				{
					bmp.Save( path );
				}
			}
		}

		/// <summary>
		/// Handles both radio buttons. The saved direction is read from rbHorizontal alone, and
		/// _treeLayout is cleared so the rebuild creates a layout with the new direction.
		/// </summary>
		private void rbHorizontal_CheckedChanged(object sender, System.EventArgs e)
		{
			if(_rootNode!=null)
			{
				if(rbHorizontal.Checked)
				{
					_systemparambi.UpdateValue("orgShow","Horizontal");
				}
				else
				{
					_systemparambi.UpdateValue("orgShow","Vertical");
				}
				fcMain.ClearAll();
				_rootNode = null;
				_treeLayout = null;
				OrgChartForm_Load(null,null);
			}
		}

		private void chbShowCharger_CheckedChanged(object sender, System.EventArgs e)
		{
			// Rebuilds only when a chart exists; the load handler then replaces _rootNode and
			// _treeLayout.
			if(_rootNode!=null)
			{
				fcMain.ClearAll();
				OrgChartForm_Load(null,null);
			}
		}

		private void chbShowCount_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same rebuild as the manager checkbox; the count label is decided inside the build
			// from the checkbox state.
			if(_rootNode!=null)
			{
				fcMain.ClearAll();
				OrgChartForm_Load(null,null);
			}
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Evaluation stops at the first false. A size that is neither empty nor a number is
			// not saved. Width is saved only if a chart exists, and height only if the width was
			// saved. The chart redraws only when both succeed.
			float size;
			if( _rootNode != null && (txtWidth.TextLength == 0 || float.TryParse(txtWidth.Text, out size)) && (txtHigth.TextLength == 0 || float.TryParse(txtHigth.Text, out size))
				&& _systemparambi.UpdateValue("orgWidth",txtWidth.Text) && _systemparambi.UpdateValue("orgHigth",txtHigth.Text))
			{
				fcMain.ClearAll();
				OrgChartForm_Load(null,null);
			}
		}
	}
}
