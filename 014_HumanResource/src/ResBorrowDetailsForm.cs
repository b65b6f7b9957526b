/*
 * Dialog that fills one borrow detail row. The caller assigns the row to dv and the order id to
 * BorrowID, then shows the form. Load binds the resource list from ResBI and preselects the row's
 * existing resid, and choosing a resource shows its spec, units and price. OK copies the chosen
 * resource and the amount into dv, computes the total and commits the row with EndEdit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using humanresource.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 领用明细：为领用单的一行选择物品和数量。
	/// </summary>
	public class ResBorrowDetailsForm : System.Windows.Forms.Form
	{
		/// <summary>要填写的明细行</summary>
		public DataRowView dv;
		private string _borrowid = "";
		private ComboBox cboRes;
		private NumericUpDown nudAmount;
		private Label lblInfo;
		private Button btnOK;
		private Button btnCancel;
		private ResBI _resbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateResBI();
		private DataView _resdv;

		public ResBorrowDetailsForm()
		{
			Label label1 = new Label();
			Label label2 = new Label();
			this.cboRes = new ComboBox();
			this.nudAmount = new NumericUpDown();
			this.lblInfo = new Label();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			label1.Text = "物品名称";
			label1.Location = new Point(16, 20);
			label1.AutoSize = true;
			this.cboRes.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboRes.Location = new Point(88, 16);
			this.cboRes.Width = 200;
			this.cboRes.SelectedIndexChanged += new EventHandler(this.cboRes_SelectedIndexChanged);
			label2.Text = "数量";
			label2.Location = new Point(16, 52);
			label2.AutoSize = true;
			this.nudAmount.Location = new Point(88, 48);
			// Minimum stays at the NumericUpDown default of 0, so an amount of zero is accepted.
			// Values run up to 100000 with two decimals.
			this.nudAmount.Maximum = 100000;
			this.nudAmount.DecimalPlaces = 2;
			this.nudAmount.Value = 1;
			this.lblInfo.Location = new Point(16, 80);
			this.lblInfo.Size = new Size(272, 20);
			this.btnOK.Text = "确定";
			this.btnOK.Location = new Point(120, 108);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Text = "取消";
			this.btnCancel.Location = new Point(210, 108);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { label1, this.cboRes, label2, this.nudAmount, this.lblInfo, this.btnOK, this.btnCancel });
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(310, 146);
			this.Font = new Font("宋体", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "领用明细";
			this.Load += new EventHandler(this.ResBorrowDetailsForm_Load);
		}

		public string BorrowID
		{
			get { return _borrowid; }
			set { _borrowid = value; }
		}

		private void ResBorrowDetailsForm_Load(object sender, EventArgs e)
		{
			_resdv = _resbi.QueryByCondition(null);
			this.cboRes.DisplayMember = "resname";
			this.cboRes.ValueMember = "resid";
			this.cboRes.DataSource = _resdv;
			// A resource is preselected only when the row already names one. A fresh row keeps
			// whatever item binding selected.
			if (dv != null && dv["resid"].ToString().Length > 0)
				this.cboRes.SelectedValue = dv["resid"].ToString();
		}

		private DataRowView CurrentRes
		{
			// Items are DataRowView because the list is bound to a DataView. The value is null
			// when nothing is selected.
			get { return this.cboRes.SelectedItem as DataRowView; }
		}

		private void cboRes_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataRowView res = CurrentRes;
			if (res != null)
				this.lblInfo.Text = "规格：" + res["resspec"] + "  单位：" + res["units"] + "  单价：" + res["price"];
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DataRowView res = CurrentRes;
			// A missing dv is reported with the same prompt as a missing resource.
			if (res == null || dv == null)
			{
				MessageBox.Show("请选择物品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			decimal price = 0;
			// A price that does not parse counts as 0, which also makes the total 0.
			decimal.TryParse(res["price"].ToString(), out price);
			dv["borrowid"] = _borrowid;
			dv["resid"] = res["resid"];
			dv["resourcename"] = res["resname"];
			dv["units"] = res["units"];
			dv["price"] = price;
			dv["amount"] = this.nudAmount.Value;
			// Total is price times amount, for example price 2.50 and amount 3 give 7.50.
			dv["total"] = price * this.nudAmount.Value;
			dv["needreturn"] = res["isreturn"];
			// EndEdit commits the values to dv's row only. Nothing here writes to the database.
			dv.EndEdit();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
