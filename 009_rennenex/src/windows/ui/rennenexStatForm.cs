/*
 * A statistics window that loads a business object's records and groups them by one chosen column,
 * giving a count, sum or average for each group. On load it binds the optional query tree, runs
 * QueryData once and fills both column lists from the result's columns. Each click on the
 * statistics button runs QueryData again, combining Condition with the tree's checked conditions,
 * and passes the fresh view to Stat. Stat's table is shown in the grid and can be printed under
 * the window title.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using rennenex.business;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 统计窗体：按一个字段分组，对业务对象在条件（Condition和查询树的条件）下的记录计数、求和或求平均
	/// </summary>
	public class rennenexStatForm : System.Windows.Forms.Form
	{
		private rennenexQueryTreeView tvQuery;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboGroup;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboFunction;
		private System.Windows.Forms.ComboBox cboValue;
		private System.Windows.Forms.Button btnStat;
		private System.Windows.Forms.Button btnPrint;
		private rennenexDataGrid dgResult;

		private BusinessInterface _bi;
		private string _statname;
		private string _queryname;
		private string _condition;
		private DataView _data;

		public rennenexStatForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.tvQuery = new rennenexQueryTreeView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cboGroup = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboFunction = new System.Windows.Forms.ComboBox();
			this.cboValue = new System.Windows.Forms.ComboBox();
			this.btnStat = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.dgResult = new rennenexDataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgResult)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvQuery
			// 
			this.tvQuery.Dock = System.Windows.Forms.DockStyle.Left;
			this.tvQuery.Name = "tvQuery";
			this.tvQuery.Width = 180;
			this.tvQuery.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Left;
			this.splitter1.Name = "splitter1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cboGroup);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cboFunction);
			this.panel1.Controls.Add(this.cboValue);
			this.panel1.Controls.Add(this.btnStat);
			this.panel1.Controls.Add(this.btnPrint);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Height = 36;
			this.panel1.Name = "panel1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 11);
			this.label1.Name = "label1";
			this.label1.Text = "统计项：";
			// 
			// cboGroup
			// 
			this.cboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboGroup.Location = new System.Drawing.Point(64, 8);
			this.cboGroup.Name = "cboGroup";
			this.cboGroup.Size = new System.Drawing.Size(120, 20);
			this.cboGroup.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(192, 11);
			this.label2.Name = "label2";
			this.label2.Text = "统计方式：";
			// 
			// cboFunction
			// 
			this.cboFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFunction.Items.AddRange(new object[] {"计数", "求和", "平均值"});
			this.cboFunction.Location = new System.Drawing.Point(260, 8);
			this.cboFunction.Name = "cboFunction";
			this.cboFunction.Size = new System.Drawing.Size(72, 20);
			this.cboFunction.TabIndex = 2;
			this.cboFunction.SelectedIndexChanged += new System.EventHandler(this.cboFunction_SelectedIndexChanged);
			// 
			// cboValue
			// 
			this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboValue.Location = new System.Drawing.Point(336, 8);
			this.cboValue.Name = "cboValue";
			this.cboValue.Size = new System.Drawing.Size(120, 20);
			this.cboValue.TabIndex = 3;
			// 
			// btnStat
			// 
			this.btnStat.Location = new System.Drawing.Point(464, 7);
			this.btnStat.Name = "btnStat";
			this.btnStat.Size = new System.Drawing.Size(56, 23);
			this.btnStat.TabIndex = 4;
			this.btnStat.Text = "统计";
			this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(524, 7);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(56, 23);
			this.btnPrint.TabIndex = 5;
			this.btnPrint.Text = "打印";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// dgResult
			// 
			this.dgResult.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dgResult.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.dgResult.CaptionVisible = false;
			this.dgResult.DataMember = "";
			this.dgResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgResult.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgResult.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgResult.Name = "dgResult";
			this.dgResult.ReadOnly = true;
			this.dgResult.TabIndex = 6;
			// 
			// rennenexStatForm
			// 
			this.ClientSize = new System.Drawing.Size(780, 480);
			this.Controls.Add(this.dgResult);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.tvQuery);
			this.Name = "rennenexStatForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "统计分析";
			this.Load += new System.EventHandler(this.rennenexStatForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgResult)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#region 属性
		/// <summary>
		/// 统计名称，作为窗体和报表的标题
		/// </summary>
		public string StatName
		{
			get{return _statname;}
			set{_statname = value;}
		}

		/// <summary>
		/// 被统计的业务对象
		/// </summary>
		public BusinessInterface BusinessInterface
		{
			get{return _bi;}
			set{_bi = value;}
		}

		/// <summary>
		/// 查询树的查询名称
		/// </summary>
		public string QueryName
		{
			get{return _queryname;}
			set{_queryname = value;}
		}

		/// <summary>
		/// 统计范围的条件
		/// </summary>
		public string Condition
		{
			get{return _condition;}
			set{_condition = value;}
		}
		#endregion

		#region 事件处理
		private void rennenexStatForm_Load(object sender, EventArgs e)
		{
			if(_statname != null && _statname.Length > 0)
			{
				this.Text = _statname;
			}
			if(_queryname != null && _queryname.Length > 0)
			{
				tvQuery.QueryName = _queryname;
				tvQuery.BindData();
			}
			else
			{
				// Without a query name the tree and splitter are hidden, and QueryData reads the
				// tree only while it is visible.
				tvQuery.Visible = false;
				splitter1.Visible = false;
			}
			QueryData();
			if(_data != null)
			{
				foreach(DataColumn dc in _data.Table.Columns)
				{
					cboGroup.Items.Add(dc.ColumnName);
					cboValue.Items.Add(dc.ColumnName);
				}
				// Both lists hold the same columns, so the first column is preselected in each.
				if(cboGroup.Items.Count > 0)
				{
					cboGroup.SelectedIndex = 0;
					cboValue.SelectedIndex = 0;
				}
			}
			// Selecting index 0 raises SelectedIndexChanged, which disables the value list because
			// a count needs no value column.
			cboFunction.SelectedIndex = 0;
		}

		private void cboFunction_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is a count; indexes 1 and 2 (sum and average) need a value column.
			cboValue.Enabled = cboFunction.SelectedIndex > 0;
		}

		private void btnStat_Click(object sender, EventArgs e)
		{
			// The query runs again on each click so that changes to the tree's checks apply.
			QueryData();
			if(_data == null || cboGroup.SelectedItem == null)
			{
				return;
			}
			// The function combo's item order is the 0/1/2 code that Stat expects.
			dgResult.DataSource = Stat(_data, cboGroup.SelectedItem.ToString(), cboFunction.SelectedIndex,
				cboValue.SelectedItem == null ? null : cboValue.SelectedItem.ToString()).DefaultView;
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			dgResult.ReportTitle = this.Text;
			dgResult.PrintCurrentGrid();
		}
		#endregion

		#region 私有函数
		private void QueryData()
		{
			if(_bi == null)
			{
				return;
			}
			string condition = _condition;
			string treeCondition = tvQuery.Visible ? tvQuery.QueryString : "";
			if(treeCondition.Length > 0)
			{
				// Condition "a=1" with a tree string "(x='1') AND (y='2')" gives "(a=1) and
				// (x='1') AND (y='2')"; a blank Condition gives the tree string alone.
				condition = (condition == null || condition.Trim().Length == 0) ? treeCondition : "(" + condition + ") and " + treeCondition;
			}
			_data = _bi.QueryByCondition(condition);
			if(_data != null && tvQuery.Visible)
			{
				// The fresh result goes back to the tree so its value nodes list the values in the
				// current data.
				tvQuery.ReferenceColumns = _data;
			}
		}

		/// <summary>
		/// 按分组字段统计：function为0计数、1求和、2平均值
		/// </summary>
		private DataTable Stat(DataView dv, string groupfield, int function, string valuefield)
		{
			DataTable result = new DataTable(groupfield);
			// The result column is named after the function, and for sum or average the value
			// column's name comes first: "salary" and 1 give "salary求和".
			string resultname = cboFunction.Items[function].ToString();
			if(function > 0)
			{
				resultname = valuefield + resultname;
			}
			result.Columns.Add(groupfield, typeof(string));
			result.Columns.Add(resultname, typeof(decimal));
			ArrayList groups = new ArrayList();
			// groups keeps the groups in the order they first appear; the two hashtables hold each
			// group's row count and running sum.
			Hashtable htSum = new Hashtable();
			Hashtable htCount = new Hashtable();
			for(int i = 0; i < dv.Count; i++)
			{
				string group = dv[i][groupfield].ToString();
				if(!htCount.ContainsKey(group))
				{
					groups.Add(group);
					htCount[group] = 0;
					htSum[group] = 0m;
				}
				htCount[group] = (int)htCount[group] + 1;
				if(function > 0)
				{
					decimal value;
					// Values that fail to parse, such as empty or null ones, add nothing to the
					// sum but still count as rows: 10, "" and 20 give a sum of 30, a count of 3
					// and an average of 10.00.
					if(decimal.TryParse(dv[i][valuefield].ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
					{
						htSum[group] = (decimal)htSum[group] + value;
					}
				}
			}
			foreach(string group in groups)
			{
				decimal value = (int)htCount[group];
				if(function == 1)
				{
					value = (decimal)htSum[group];
				}
				else if(function == 2)
				{
					// The count is never zero because a group exists only after one of its rows is
					// seen; for example, 10/3 rounds to 3.33.
					value = Math.Round((decimal)htSum[group] / (int)htCount[group], 2);
				}
				// An empty key, which includes DBNull since its ToString is empty, is shown as
				// "(空)".
				result.Rows.Add(new object[]{group.Length == 0 ? "(空)" : group, value});
			}
			return result;
		}
		#endregion
	}
}
