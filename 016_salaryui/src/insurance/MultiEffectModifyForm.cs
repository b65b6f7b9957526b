/*
 * Adds one effect record for each id in RegisterIDs. Every record gets the chosen effect date,
 * salary month and note, while expiry, base and amounts come from each record's own register.
 * After each insert, that register's last effect date is set to the new date and saved. The dialog
 * returns OK only when the loop runs to its end.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.db;
using salary.business.bi;

namespace salaryui.insurance
{
	/// <summary>
	/// 批量投保：为选中的各条保险登记新增一条生效记录，基数和金额取各自的登记
	/// </summary>
	public class MultiEffectModifyForm : System.Windows.Forms.Form
	{
		private string[] _registerids = new string[0];
		private System.Windows.Forms.DateTimePicker dtpEffect;
		private System.Windows.Forms.TextBox txtMonth;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public MultiEffectModifyForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 要投保的保险登记编号
		/// </summary>
		public string[] RegisterIDs
		{
			get { return _registerids; }
			// Null is stored as an empty array, so OK with no ids simply closes with
			// DialogResult.OK.
			set { _registerids = value == null ? new string[0] : value; }
		}

		private void AddField(string caption, Control control, int y)
		{
			Label label = new Label();
			label.Text = caption + "：";
			label.TextAlign = ContentAlignment.MiddleRight;
			label.SetBounds(10, y, 90, 21);
			control.SetBounds(105, y, 260, 21);
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			AddField("生效日期", this.dtpEffect = new System.Windows.Forms.DateTimePicker(), 15);
			AddField("工资月份", this.txtMonth = new System.Windows.Forms.TextBox(), 45);
			this.txtMonth.Text = DateTime.Today.ToString("yyyy-MM");
			AddField("备注", this.txtDescription = new System.Windows.Forms.TextBox(), 75);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 110, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 110, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 145);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "批量投保";
			this.ResumeLayout(false);
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			InsuranceRegisterBI registerbi = salary.business.ABOFactory.BOFactory.GetInsuranceRegisterBI();
			InsuranceEffectBI effectbi = salary.business.ABOFactory.BOFactory.GetInsuranceEffectBI();
			effectbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			string effectdate = this.dtpEffect.Value.ToString("yyyy-MM-dd");
			// Ids whose register cannot be retrieved are skipped. The single effect object is
			// reused, which is why its IDValue is cleared on every pass.
			for (int i = 0; i < _registerids.Length; i++)
			{
				registerbi.IDValue = _registerids[i];
				if (!registerbi.Retrieve())
					continue;
				effectbi.IDValue = null;
				effectbi.INSURANCEREGISTERID = registerbi.INSURANCEREGISTERID;
				effectbi.EFFECTDATE = effectdate;
				effectbi.EXPIRATIONDATE = registerbi.EXPIRATIONDATE;
				effectbi.AMOUNT = registerbi.DEFAULTAMOUNT;
				effectbi.PERSONALAMOUNT = registerbi.PERSONALAMOUNT;
				effectbi.COMPANYAMOUNT = registerbi.COMPANYAMOUNT;
				effectbi.SALARYMONTH = this.txtMonth.Text.Trim();
				effectbi.DESCRIPTION = this.txtDescription.Text.Trim();
				// A failed insert stops the loop and leaves the dialog open; records already
				// inserted for earlier ids remain.
				if (!effectbi.Insert())
					return;
				registerbi.LASTEFFECTDATE = effectdate;
				registerbi.Update();
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
