/*
 * Edits the recruitment website list in a grid bound to a DataView from WebsiteBI, and adds,
 * deletes and saves rows through that view. After a successful save the dialog result becomes OK,
 * and closing keeps it, so the caller can tell that the list changed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using humanresource.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 招聘网站维护：增加、修改、删除招聘网站（名称、代理名和各页面地址）。
	/// </summary>
	public class WebSiteUpdateForm : System.Windows.Forms.Form
	{
		private DataGridView dgWebsite;
		private Panel panel1;
		private Button btnAdd;
		private Button btnDelete;
		private Button btnSave;
		private Button btnClose;
		private WebsiteBI _websitebi = humanresource.business.ABusinessFactory.BusinessFactory.CreateWebsiteBI();
		private DataView _websitedv;

		public WebSiteUpdateForm()
		{
			this.dgWebsite = new DataGridView();
			this.panel1 = new Panel();
			this.btnAdd = new Button();
			this.btnDelete = new Button();
			this.btnSave = new Button();
			this.btnClose = new Button();
			this.dgWebsite.Dock = DockStyle.Fill;
			this.dgWebsite.Name = "dgWebsite";
			this.dgWebsite.AllowUserToAddRows = false;
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Height = 40;
			this.btnAdd.Text = "增加";
			this.btnAdd.Location = new Point(280, 8);
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnDelete.Text = "删除";
			this.btnDelete.Location = new Point(10, 8);
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnSave.Text = "保存";
			this.btnSave.Location = new Point(100, 8);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnClose.Text = "关闭";
			this.btnClose.Location = new Point(190, 8);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.panel1.Controls.AddRange(new Control[] { this.btnAdd, this.btnDelete, this.btnSave, this.btnClose });
			this.Controls.Add(this.dgWebsite);
			this.Controls.Add(this.panel1);
			this.ClientSize = new Size(720, 360);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "招聘网站维护";
			this.Load += new EventHandler(this.WebSiteUpdateForm_Load);
			_websitebi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.websitebi_FireBusinessError);
		}

		private void LoadWebsites()
		{
			// Each load replaces the view, so rows added or removed but not yet saved are dropped.
			_websitedv = _websitebi.QueryByCondition(null);
			this.dgWebsite.DataSource = _websitedv;
			if (this.dgWebsite.Columns["websiteid"] != null) this.dgWebsite.Columns["websiteid"].Visible = false;
		}

		private void WebSiteUpdateForm_Load(object sender, EventArgs e)
		{
			LoadWebsites();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Adding does nothing before the first load has created the view.
			if (_websitedv == null) return;
			DataRowView drv = _websitedv.AddNew();
			// Committing the empty row at once makes it appear, since the grid itself cannot add
			// rows.
			drv.EndEdit();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// A missing current row, or the grid's placeholder row, is ignored.
			if (this.dgWebsite.CurrentRow == null || this.dgWebsite.CurrentRow.IsNewRow) return;
			// Removing the grid row deletes the bound row in the view; the deletion is passed on
			// only when Save calls UpdateRows.
			if (MessageBox.Show("确定删除选中的网站？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				this.dgWebsite.Rows.Remove(this.dgWebsite.CurrentRow);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			this.dgWebsite.EndEdit();
			// Pending cell edits are committed into the view before UpdateRows reads it.
			this.BindingContext[_websitedv].EndCurrentEdit();
			if (_websitebi.UpdateRows(_websitedv))
			{
				MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// When the form is shown with ShowDialog, setting DialogResult here also closes
				// it.
				this.DialogResult = DialogResult.OK;
			}
			// Reloads after every attempt, whether or not the save succeeded.
			LoadWebsites();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// 保存过则返回 OK，调用者据此刷新网站列表
			if (this.DialogResult != DialogResult.OK) this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void websitebi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
