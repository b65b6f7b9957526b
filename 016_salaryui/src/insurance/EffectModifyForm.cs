/*
 * Edits or creates one insurance effect record for a register entry. To edit, the caller sets
 * IDValue; to create, the caller leaves IDValue empty and sets RegisterID. Form_Load fills the
 * boxes either from the effect record or from the register's base, amounts and expiry. On OK the
 * trimmed text is copied into the shared business object _bi and saved with Update. The register's
 * last effect date is then recomputed in the database, and IsUpdated becomes true.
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
	/// 保险生效
	/// </summary>
	public class EffectModifyForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// One business object serves both loading and saving. For an edited record, the register
		/// id it retrieved is still there when RegisterParam reads it after Update.
		/// </summary>
		private InsuranceEffectBI _bi = salary.business.ABOFactory.BOFactory.GetInsuranceEffectBI();
		private string _id;
		private bool _isupdated = false;
		private System.Windows.Forms.TextBox txtEFFECTDATE;
		private System.Windows.Forms.TextBox txtEXPIRATIONDATE;
		private System.Windows.Forms.TextBox txtAMOUNT;
		private System.Windows.Forms.TextBox txtPERSONALAMOUNT;
		private System.Windows.Forms.TextBox txtCOMPANYAMOUNT;
		private System.Windows.Forms.TextBox txtSALARYMONTH;
		private System.Windows.Forms.TextBox txtDESCRIPTION;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public EffectModifyForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 编辑的记录编号，为空时新增
		/// </summary>
		public string IDValue
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 是否保存过
		/// </summary>
		public bool IsUpdated
		{
			get { return _isupdated; }
		}

		private string _registerid;
		public string RegisterID
		{
			get { return _registerid; }
			set { _registerid = value; }
		}

		private IDataParameter RegisterParam()
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@id";
			param.Value = _bi.INSURANCEREGISTERID;
			return param;
		}

		private void AddField(string caption, Control control, int y, int height)
		{
			Label label = new Label();
			label.Text = caption + "：";
			label.TextAlign = ContentAlignment.MiddleRight;
			label.SetBounds(10, y, 90, 21);
			control.SetBounds(105, y, 260, height);
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			AddField("生效日期", this.txtEFFECTDATE = new System.Windows.Forms.TextBox(), 15, 21);
			AddField("失效日期", this.txtEXPIRATIONDATE = new System.Windows.Forms.TextBox(), 45, 21);
			AddField("投保基数", this.txtAMOUNT = new System.Windows.Forms.TextBox(), 75, 21);
			AddField("个人金额", this.txtPERSONALAMOUNT = new System.Windows.Forms.TextBox(), 105, 21);
			AddField("单位金额", this.txtCOMPANYAMOUNT = new System.Windows.Forms.TextBox(), 135, 21);
			AddField("工资月份", this.txtSALARYMONTH = new System.Windows.Forms.TextBox(), 165, 21);
			AddField("描述", this.txtDESCRIPTION = new System.Windows.Forms.TextBox(), 195, 60);
			this.txtDESCRIPTION.Multiline = true;
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Text = "确定";
			this.btnOK.SetBounds(190, 274, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(285, 274, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 309);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "保险生效";
			this.Load += new EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void Form_Load(object sender, EventArgs e)
		{
			_bi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);

			// Edit path: if Retrieve fails, the boxes stay blank.
			if (_id != null && _id.Length > 0)
			{
				_bi.IDValue = _id;
				if (_bi.Retrieve())
				{
					this.txtEFFECTDATE.Text = _bi.EFFECTDATE;
					this.txtEXPIRATIONDATE.Text = _bi.EXPIRATIONDATE;
					this.txtAMOUNT.Text = _bi.AMOUNT;
					this.txtPERSONALAMOUNT.Text = _bi.PERSONALAMOUNT;
					this.txtCOMPANYAMOUNT.Text = _bi.COMPANYAMOUNT;
					this.txtSALARYMONTH.Text = _bi.SALARYMONTH;
					this.txtDESCRIPTION.Text = _bi.DESCRIPTION;
				}
			}
			// New path, taken only when a register id was given; with neither id set, the form
			// opens blank. Today's date and month fill the effect date and salary month even when
			// the register lookup fails.
			if ((_id == null || _id.Length == 0) && _registerid != null)
			{
				// 新的生效记录取登记的基数和金额
				InsuranceRegisterBI registerbi = salary.business.ABOFactory.BOFactory.GetInsuranceRegisterBI();
				registerbi.IDValue = _registerid;
				if (registerbi.Retrieve())
				{
					this.txtAMOUNT.Text = registerbi.DEFAULTAMOUNT;
					this.txtPERSONALAMOUNT.Text = registerbi.PERSONALAMOUNT;
					this.txtCOMPANYAMOUNT.Text = registerbi.COMPANYAMOUNT;
					this.txtEXPIRATIONDATE.Text = registerbi.EXPIRATIONDATE;
				}
				this.txtEFFECTDATE.Text = DateTime.Today.ToString("yyyy-MM-dd");
				this.txtSALARYMONTH.Text = DateTime.Today.ToString("yyyy-MM");
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The effect date is the only required field; every other box is saved as typed, after
			// trimming.
			if (this.txtEFFECTDATE.Text.Trim().Length == 0)
			{
				MessageBox.Show("请输入生效日期！", "提示");
				return;
			}
			// A new record has its id cleared and is tied to the caller's register id before
			// saving.
			if (_id == null || _id.Length == 0)
			{
				_bi.IDValue = null;
				_bi.INSURANCEREGISTERID = _registerid;
			}
			_bi.EFFECTDATE = this.txtEFFECTDATE.Text.Trim();
			_bi.EXPIRATIONDATE = this.txtEXPIRATIONDATE.Text.Trim();
			_bi.AMOUNT = this.txtAMOUNT.Text.Trim();
			_bi.PERSONALAMOUNT = this.txtPERSONALAMOUNT.Text.Trim();
			_bi.COMPANYAMOUNT = this.txtCOMPANYAMOUNT.Text.Trim();
			_bi.SALARYMONTH = this.txtSALARYMONTH.Text.Trim();
			_bi.DESCRIPTION = this.txtDESCRIPTION.Text.Trim();

			if (_bi.Update())
			{
				// On success the saved id is kept and IsUpdated is set. lasteffectdate is then set
				// to the latest effectdate among all effect records of this register, so saving an
				// older date does not move it backwards.
				_id = _bi.IDValue;
				_isupdated = true;
				// 登记记下最近的生效日期
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE t_insuranceregister SET lasteffectdate=(SELECT MAX(effectdate) FROM t_insuranceeffect WHERE insuranceregisterid=@id) WHERE insuranceregisterid=@id", new IDataParameter[] { RegisterParam() });
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
