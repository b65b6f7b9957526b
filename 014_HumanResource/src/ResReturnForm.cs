/*
 * Shows the borrow-detail rows matched by a caller-supplied filter in a grid where only the return
 * column can be ticked, and on confirm marks each ticked row as returned with today's date. The
 * caller sets Strwhere, and optionally IsAudit, before the form loads, because the Load handler
 * runs the query once and binds the resulting view. On confirm the view is filtered to ticked rows
 * and each row is written through the shared borrow-detail business object. Ids already written
 * are remembered, so a retry after a failed update skips them. Business errors raised by that
 * object are shown in message boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace HumanResource
{
	/// <summary>
	/// ResReturnForm 的摘要说明。
	/// </summary>
	public class ResReturnForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.DataGrid dgDetails;
		private System.Data.DataView borrowDataView;
		private humanresource.business.bi.BorrowDetailBI borrowDetailBI = humanresource.business.ABusinessFactory.BusinessFactory.BorrowDetailBI;
		private string strwhere = "";
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// When true, each successfully updated row also has its resid and amount passed to
		/// ReturnRes.
		/// </summary>
		private bool _bAudit = false;
		/// <summary>
		/// Ids of rows already updated while this form is open, so pressing OK again after a
		/// partial failure does not save them a second time.
		/// </summary>
		private System.Collections.ArrayList savedIds = new System.Collections.ArrayList();
		public ResReturnForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Error details reach the user through this handler, while a false result from Update
			// only stops the loop in butOK_Click.
			borrowDetailBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(borrowDetailBI_FireBusinessError);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.dgDetails = new System.Windows.Forms.DataGrid();
			this.butExit = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
			this.SuspendLayout();
			// 
			// dgDetails
			// 
			this.dgDetails.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dgDetails.BackColor = System.Drawing.Color.GhostWhite;
			this.dgDetails.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.dgDetails.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			this.dgDetails.CaptionForeColor = System.Drawing.Color.Black;
			this.dgDetails.DataMember = "";
			this.dgDetails.FlatMode = false;
			this.dgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgDetails.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgDetails.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgDetails.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgDetails.LinkColor = System.Drawing.Color.Teal;
			this.dgDetails.Location = new System.Drawing.Point(8, 8);
			this.dgDetails.Name = "dgDetails";
			this.dgDetails.ParentRowsBackColor = System.Drawing.Color.Lavender;
			this.dgDetails.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.SelectionBackColor = System.Drawing.Color.Teal;
			this.dgDetails.SelectionForeColor = System.Drawing.Color.PaleGreen;
			this.dgDetails.Size = new System.Drawing.Size(400, 224);
			this.dgDetails.TabIndex = 0;
			// 
			// butExit
			// 
			this.butExit.BackColor = System.Drawing.SystemColors.Control;
			this.butExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butExit.Location = new System.Drawing.Point(328, 240);
			this.butExit.Name = "butExit";
			this.butExit.TabIndex = 1;
			this.butExit.Text = "关闭";
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butOK
			// 
			this.butOK.BackColor = System.Drawing.SystemColors.Control;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butOK.Location = new System.Drawing.Point(248, 240);
			this.butOK.Name = "butOK";
			this.butOK.TabIndex = 2;
			this.butOK.Text = "确定";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// ResReturnForm
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.butExit;
			this.ClientSize = new System.Drawing.Size(418, 271);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.butOK,
																		  this.butExit,
																		  this.dgDetails});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResReturnForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "物品归还";
			this.Load += new System.EventHandler(this.ResReturnForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public string Strwhere
		{
			get
			{
				return strwhere;
			}
			set
			{
				strwhere = value;
			}
		}

		public bool IsAudit 
		{
			get
			{
				return _bAudit;
			}
			set
			{
				_bAudit = value;
			}
		}

		/// <summary>
		/// 绑定物品归还列表
		/// </summary>
		private void BindingDgDeils()
		{
			dgDetails.CaptionText = "物品归还";

			dgDetails.TableStyles.Clear();
			
			DataGridTableStyle dgtDetails = new DataGridTableStyle();
			// A table style takes effect only when its MappingName equals the bound table's name,
			// so it is built after Load has fetched the view.
			dgtDetails.MappingName = borrowDataView.Table.TableName;
			dgtDetails.AlternatingBackColor = Color.FromArgb(237,242,250);
			dgtDetails.BackColor = Color.GhostWhite;
			dgtDetails.ForeColor = Color.Black;
			dgtDetails.GridLineColor = Color.FromArgb(128,128,128);
			dgtDetails.HeaderBackColor = Color.FromArgb(241,242,240);
			dgtDetails.HeaderForeColor = Color.Black;
			dgtDetails.SelectionBackColor = Color.FromArgb(10,36,106);
			dgtDetails.SelectionForeColor = Color.GhostWhite;

			DataGridTextBoxColumn dgtResName = new DataGridTextBoxColumn();
			dgtResName.MappingName = "resourcename";
			dgtResName.HeaderText = "物品名称";
			dgtResName.Width = 100;
			dgtResName.ReadOnly = true;

			DataGridTextBoxColumn dgtAmount = new DataGridTextBoxColumn();
			dgtAmount.MappingName = "amount";
			dgtAmount.HeaderText = "物品数量";
			dgtAmount.Width = 100;
			dgtAmount.ReadOnly = true;

			DataGridTextBoxColumn dgtUnits = new DataGridTextBoxColumn();
			dgtUnits.MappingName = "units";
			dgtUnits.HeaderText = "单位";
			dgtUnits.Width = 100;
			dgtUnits.ReadOnly = true;

			DataGridBoolColumn dgtHasReturn = new DataGridBoolColumn();
			// A ticked cell stores the string 是 and an unticked one stores DBNull, which is what
			// the hasreturn filter in butOK_Click tests against.
			dgtHasReturn.FalseValue = System.DBNull.Value;
			dgtHasReturn.TrueValue = "是";
			dgtHasReturn.MappingName = "hasreturn";
			dgtHasReturn.HeaderText = "是否归还";
			dgtHasReturn.Width = 100;
			dgtHasReturn.NullText = "";
			dgtHasReturn.ReadOnly = false;

			dgtDetails.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgtResName,dgtAmount,dgtUnits,dgtHasReturn});
			dgDetails.TableStyles.Add(dgtDetails);

		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ResReturnForm_Load(object sender, System.EventArgs e)
		{
			borrowDataView = borrowDetailBI.QueryReturnByCondition(strwhere);
			borrowDataView.AllowNew = false;
			dgDetails.DataSource = borrowDataView;
			BindingDgDeils();
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			// The filter narrows the view to ticked rows, so the loop below only sees rows the
			// user chose to return.
			borrowDataView.RowFilter = "hasreturn='是'";
			if (borrowDataView.Count == 0) 
			{
				MessageBox.Show("物品归还失败，没有选中要归还的物品!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				// The filter is cleared so that every row shows again for another attempt.
				borrowDataView.RowFilter = null;
				return;
			}
			bool bSign = true;
			// Row fields are set on the concrete type and the same instance is then saved through
			// its BusinessInterface, so both references must be one object.
			humanresource.business.bi.DefaultBorrowDetailBI defaultBorrowDetailBI = (humanresource.business.bi.DefaultBorrowDetailBI)borrowDetailBI;
			for (int i = 0; i < borrowDataView.Count; i++) 
			{
				string id = borrowDataView[i]["borrowdetailsid"].ToString();
				if (savedIds.Contains(id)) 
				{
					continue;
				}
				defaultBorrowDetailBI.BORROWDETAILSID = id;
				defaultBorrowDetailBI.HASRETURN = "是";
				// Stored as year-month-day text with no time part.
				defaultBorrowDetailBI.RETURNDATE = System.DateTime.Now.Date.ToString("yyyy-MM-dd");
				// On the first failed update the loop stops and the form stays open; rows saved
				// before it are already in savedIds.
				if (!((rennenex.business.BusinessInterface)borrowDetailBI).Update()) 
				{
					bSign = false;
					break;
				}
				if (IsAudit) 
				{
					// The amount cell is cast straight to decimal, so the column must hold decimal
					// values when auditing is on.
					humanresource.business.ABusinessFactory.BusinessFactory.CreateResBI().ReturnRes(borrowDataView[i]["resid"].ToString(), (decimal)(borrowDataView[i]["amount"]));
				}
				savedIds.Add(id);
			}
			
			if (bSign) 
			{
				MessageBox.Show("物品归还成功!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.Close();
			}
		}

		private void borrowDetailBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
		}
	}
}
