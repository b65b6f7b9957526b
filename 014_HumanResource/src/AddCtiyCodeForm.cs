/*
 * Dialog that adds or edits one ID-card region code and its province, city and county names
 * through LocationConfigBI. The caller sets CountyNO before showing it. On Load, a non-blank
 * CountyNO fills the fields from the stored row and locks the code box; otherwise the form starts
 * empty for a new code. Save accepts only codes of length 2, 4 or 6, writes them with Update and
 * closes with DialogResult.OK. The caller reads IsSave to learn what Update returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using rennenex.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 新增或修改身份证区域码：两位为省，四位为市，六位为县。
	/// </summary>
	public class AddCtiyCodeForm : System.Windows.Forms.Form
	{
		private TextBox txtCode;
		private TextBox txtProvince;
		private TextBox txtCity;
		private TextBox txtCounty;
		private Button btnSave;
		private Button btnCancel;
		/// <summary>
		/// The form keeps this one business object for both loading and saving, so Save overwrites
		/// whatever Load put into it.
		/// </summary>
		private LocationConfigBI _locationbi = humanresource.business.ABusinessFactory.BusinessFactory.LocationConfigBI;
		private string _countyno = "";
		private bool _issave = false;

		public AddCtiyCodeForm()
		{
			this.txtCode = new TextBox();
			this.txtProvince = new TextBox();
			this.txtCity = new TextBox();
			this.txtCounty = new TextBox();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			string[] captions = new string[] { "区域码", "省", "市", "县" };
			TextBox[] boxes = new TextBox[] { this.txtCode, this.txtProvince, this.txtCity, this.txtCounty };
			// Each label sits 4 pixels below its box so the text lines up. Row i is at y 20+30i,
			// so the last label is at 110, above the buttons at 140.
			for (int i = 0; i < boxes.Length; i++)
			{
				Label label = new Label();
				label.Text = captions[i];
				label.AutoSize = true;
				label.Location = new Point(16, 20 + i * 30);
				boxes[i].Location = new Point(80, 16 + i * 30);
				boxes[i].Width = 180;
				this.Controls.Add(label);
				this.Controls.Add(boxes[i]);
			}
			// Six characters is the longest code Save accepts, the county level.
			this.txtCode.MaxLength = 6;
			this.btnSave.Text = "保存";
			this.btnSave.Location = new Point(96, 140);
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Text = "取消";
			this.btnCancel.Location = new Point(186, 140);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(284, 180);
			this.Font = new Font("宋体", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "区域码";
			this.Load += new EventHandler(this.AddCtiyCodeForm_Load);
		}

		/// <summary>要修改的区域码，为空时新增。</summary>
		public string CountyNO
		{
			get { return _countyno; }
			set { _countyno = value; }
		}

		/// <summary>已保存</summary>
		public bool IsSave
		{
			get { return _issave; }
		}

		private void AddCtiyCodeForm_Load(object sender, EventArgs e)
		{
			// A null or blank CountyNO means add mode. Nothing is loaded and the code box stays
			// editable.
			if (_countyno != null && _countyno.Trim().Length > 0)
			{
				this.txtCode.Text = _countyno.Trim();
				// The code is locked while editing because Save writes under whatever is in this
				// box.
				this.txtCode.ReadOnly = true;
				_locationbi.LocationCode = _countyno.Trim();
				// If no row matches, the name boxes stay empty but the code stays locked.
				if (_locationbi.Retrieve())
				{
					this.txtProvince.Text = _locationbi.ProvinceName;
					this.txtCity.Text = _locationbi.CityName;
					this.txtCounty.Text = _locationbi.CountyName;
				}
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			string code = this.txtCode.Text.Trim();
			// Only the trimmed length is checked, not the characters. For example, a
			// four-character entry passes as a city code, while three or five characters are
			// rejected.
			if (code.Length != 2 && code.Length != 4 && code.Length != 6)
			{
				MessageBox.Show("区域码必须是两位（省）、四位（市）或六位（县）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			try
			{
				_locationbi.LocationCode = code;
				_locationbi.ProvinceName = this.txtProvince.Text.Trim();
				_locationbi.CityName = this.txtCity.Text.Trim();
				_locationbi.CountyName = this.txtCounty.Text.Trim();
				// Update's result is kept for IsSave, but the dialog closes with OK whether it
				// returned true or false. Only an exception keeps the form open.
				_issave = _locationbi.Update();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
