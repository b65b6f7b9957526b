/*
 * Prompts for a single line of text in a small fixed dialog; the caller presets and reads it
 * through TextValue, and the OK button, also the AcceptButton, closes the form with an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using rennenex.util;

namespace rennenex.windows.ui
{
	/// <summary>
	/// Summary description for rennenexSetTextForm.
	/// </summary>
	public class rennenexSetTextForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TextBox txtValue;
		private System.ComponentModel.Container components = null;

		public rennenexSetTextForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
		
		}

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

		private void rennenexSetTextForm_Load(object sender, System.EventArgs e)
		{
			
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(8, 8);
			this.txtValue.Name = j.ah("");
			this.txtValue.Size = new System.Drawing.Size(296, 21);
			this.txtValue.TabIndex = 0;
			this.txtValue.Text = "";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(312, 8);
			this.btnOk.Name = j.ah("");
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = j.ah("bniaWw==");
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// rennenexSetTextForm
			// 
			this.AcceptButton = btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(392, 39);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtValue);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = j.ah("eAB1AG4AYgBhAG4AZwBTAGUAdABUAGUAeAB0AEYAbwByAG0A");
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = j.ah("votufw==");
			this.Load += new System.EventHandler(this.rennenexSetTextForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reads and writes the text box directly, so the value is the box's text right up to the
		/// moment it is read.
		/// </summary>
		public string TextValue
		{
			get{return txtValue.Text;}
			set{txtValue.Text = value;}
		}
	}
}
