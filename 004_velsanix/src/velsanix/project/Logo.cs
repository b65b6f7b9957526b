/*
 * Borderless splash window, centred on screen, that shows a resource picture with a message label;
 * setting the form's Text copies it into the label, and a click on the form closes it.
 */
namespace velsanix.project
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class Logo : Form
    {
        private System.ComponentModel.Container components = null;
        private Label lblMsg;

        public string LblText
        {
            set
            {
                this.lblMsg.Text = value;
            }
        }

        public Logo()
        {
            this.InitializeComponent();
            this.lblMsg.BackColor = Color.Transparent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(Logo));
            this.lblMsg = new Label();
            base.SuspendLayout();
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = Color.Transparent;
            this.lblMsg.Location = new Point(160, 0x100);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(0, 0x11);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.TextAlign = ContentAlignment.BottomCenter;
            base.AutoScaleBaseSize = new Size(6, 14);
            base.BackgroundImage = (Image) resources.GetObject("$this.BackgroundImage");
            base.ClientSize = new Size(0x19f, 0xfc);
            base.ControlBox = false;
            base.Controls.Add(this.lblMsg);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "Logo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "人力资源管理系统";
            base.Click += new EventHandler(this.Logo_Click);
            base.TextChanged += new EventHandler(this.Logo_TextChanged);
            base.ResumeLayout(false);
        }

        private void Logo_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Logo_TextChanged(object sender, EventArgs e)
        {
            // The title set in InitializeComponent is assigned before this handler is attached, so
            // the label starts out empty.
            this.LblText = this.Text;
        }
    }
}
