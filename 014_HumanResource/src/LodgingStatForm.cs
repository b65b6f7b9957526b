/*
 * Shows a read-only, printable grid of lodging statistics beside a checklist of dormitory names,
 * and refilters the grid as names are ticked or unticked. On load, the grid gets unfiltered
 * statistics from the lodging business object, and the list is filled, unchecked, with names from
 * the dormitory business object. Each check change builds an OR condition on 宿舍名称 from the checked
 * names and asks the lodging object again.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

namespace HumanResource
{
	public class LodgingStatForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private rennenex.windows.ui.rennenexDataGrid rennenexDataGrid1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private humanresource.business.bi.LodgingBI lodgingbi = humanresource.business.ABusinessFactory.BusinessFactory.LodgingBI;
		private humanresource.business.bi.DormitoryBI dbi = humanresource.business.ABusinessFactory.BusinessFactory.DormitoryBI;

		public LodgingStatForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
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
			this.pnlTop = new System.Windows.Forms.Panel();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.rennenexDataGrid1 = new rennenex.windows.ui.rennenexDataGrid();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rennenexDataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.btnPrint);
			this.pnlTop.Controls.Add(this.btnCancel);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlTop.Location = new System.Drawing.Point(0, 384);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(650, 48);
			this.pnlTop.TabIndex = 0;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrint.Location = new System.Drawing.Point(458, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 1;
			this.btnPrint.Text = "打印(&P)";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(546, 16);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消(&C)";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(152, 372);
			this.checkedListBox1.TabIndex = 0;
			this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
			// 
			// rennenexDataGrid1
			// 
			this.rennenexDataGrid1.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.rennenexDataGrid1.BackColor = System.Drawing.Color.GhostWhite;
			this.rennenexDataGrid1.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.rennenexDataGrid1.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			this.rennenexDataGrid1.CaptionForeColor = System.Drawing.Color.Black;
			this.rennenexDataGrid1.DataMember = "";
			this.rennenexDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rennenexDataGrid1.FlatMode = false;
			this.rennenexDataGrid1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.rennenexDataGrid1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.rennenexDataGrid1.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.rennenexDataGrid1.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.rennenexDataGrid1.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rennenexDataGrid1.HeaderForeColor = System.Drawing.Color.Lavender;
			this.rennenexDataGrid1.LinkColor = System.Drawing.Color.Teal;
			this.rennenexDataGrid1.Location = new System.Drawing.Point(152, 0);
			this.rennenexDataGrid1.Name = "rennenexDataGrid1";
			this.rennenexDataGrid1.ReadOnly = true;
			this.rennenexDataGrid1.ReportTitle = "";
			this.rennenexDataGrid1.RowHeaderColor = System.Drawing.Color.Black;
			this.rennenexDataGrid1.RowHeaderColumnIndex = -1;
			this.rennenexDataGrid1.Size = new System.Drawing.Size(498, 384);
			this.rennenexDataGrid1.TabIndex = 1;
			this.rennenexDataGrid1.TableStyle = null;
			this.rennenexDataGrid1.UseToolTip = false;
			// 
			// LodgingStatForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(650, 432);
			this.Controls.Add(this.rennenexDataGrid1);
			this.Controls.Add(this.checkedListBox1);
			this.Controls.Add(this.pnlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.Name = "LodgingStatForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "员工住宿统计";
			this.Load += new System.EventHandler(this.LodgingStatForm_Load);
			this.pnlTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rennenexDataGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			this.rennenexDataGrid1.PrintCurrentGrid();
		}

		private void LodgingStatForm_Load(object sender, System.EventArgs e)
		{
			this.rennenexDataGrid1.ReportTitle = "住宿情况统计报表";
			this.rennenexDataGrid1.DataSource = lodgingbi.GetLodgingStatByCondition(null);
			System.Data.DataView dv = this.dbi.QueryByCondition(null);
			for(int i = 0; i < dv.Count; i++)
			{
				this.checkedListBox1.Items.Add(dv[i]["dormitoryname"], false);
			}
		}

		private void checkedListBox1_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			string dormitoryString = "";
			int index = e.Index;
			// ItemCheck fires before the new state is applied, so the clicked item counts when it
			// is currently unchecked (about to be checked), while the others count by their
			// current state.
			for(int i = 0; i < this.checkedListBox1.Items.Count; i++)
			{
				if(i == index)
				{
					if(!this.checkedListBox1.GetItemChecked(i))
					{
						// Single quotes are doubled so that a name containing ' stays one quoted
						// literal in the condition.
						dormitoryString += "宿舍名称='" + this.checkedListBox1.Items[i].ToString().Replace("'", "''") + "' or ";		
					}
				}
				else
				{
					if(this.checkedListBox1.GetItemChecked(i))
					{
						dormitoryString += "宿舍名称='" + this.checkedListBox1.Items[i].ToString().Replace("'", "''") + "' or ";
					}
				}
			}
			if(dormitoryString.Length > 0)
			{
				// Drops only the trailing separator, e.g. "宿舍名称='A' or 宿舍名称='B' or " becomes
				// "宿舍名称='A' or 宿舍名称='B'".
				int loc = dormitoryString.LastIndexOf(" or ");
				dormitoryString = dormitoryString.Remove(loc,4);
			}
			// With nothing checked, the condition is an empty string, not the null used on load.
			this.rennenexDataGrid1.DataSource = lodgingbi.GetLodgingStatByCondition(dormitoryString);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
