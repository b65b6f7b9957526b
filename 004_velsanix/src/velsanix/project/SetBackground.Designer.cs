namespace velsanix.project
{
    partial class SetBackground
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bntView = new System.Windows.Forms.Button();
            this.bntSave = new System.Windows.Forms.Button();
            this.ofdBackground = new System.Windows.Forms.OpenFileDialog();
            this.ofdLog = new System.Windows.Forms.OpenFileDialog();
            this.cmbPosition = new System.Windows.Forms.ComboBox();
            this.bntDelBackground = new System.Windows.Forms.Button();
            this.bntAddBackground = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bntView
            // 
            this.bntView.Location = new System.Drawing.Point(86, 76);
            this.bntView.Name = "bntView";
            this.bntView.Size = new System.Drawing.Size(66, 23);
            this.bntView.TabIndex = 0;
            this.bntView.Text = "预览";
            this.bntView.UseVisualStyleBackColor = true;
            this.bntView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // bntSave
            // 
            this.bntSave.Location = new System.Drawing.Point(158, 76);
            this.bntSave.Name = "bntSave";
            this.bntSave.Size = new System.Drawing.Size(66, 23);
            this.bntSave.TabIndex = 1;
            this.bntSave.Text = "保存";
            this.bntSave.UseVisualStyleBackColor = true;
            this.bntSave.Click += new System.EventHandler(this.bntSave_Click);
            // 
            // ofdBackground
            // 
            this.ofdBackground.FileName = "openFileDialog1";
            // 
            // ofdLog
            // 
            this.ofdLog.FileName = "openFileDialog2";
            // 
            // cmbPosition
            // 
            this.cmbPosition.FormattingEnabled = true;
            this.cmbPosition.Items.AddRange(new object[] {
            "平铺",
            "居中",
            "拉伸"});
            this.cmbPosition.Location = new System.Drawing.Point(13, 31);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(66, 20);
            this.cmbPosition.TabIndex = 12;
            this.cmbPosition.Text = "平铺";
            // 
            // bntDelBackground
            // 
            this.bntDelBackground.Location = new System.Drawing.Point(158, 31);
            this.bntDelBackground.Name = "bntDelBackground";
            this.bntDelBackground.Size = new System.Drawing.Size(66, 23);
            this.bntDelBackground.TabIndex = 14;
            this.bntDelBackground.Text = "删除背景";
            this.bntDelBackground.UseVisualStyleBackColor = true;
            this.bntDelBackground.Click += new System.EventHandler(this.bntDelBackground_Click);
            // 
            // bntAddBackground
            // 
            this.bntAddBackground.Location = new System.Drawing.Point(86, 31);
            this.bntAddBackground.Name = "bntAddBackground";
            this.bntAddBackground.Size = new System.Drawing.Size(66, 23);
            this.bntAddBackground.TabIndex = 11;
            this.bntAddBackground.Text = "增加背景";
            this.bntAddBackground.UseVisualStyleBackColor = true;
            this.bntAddBackground.Click += new System.EventHandler(this.bntAddBackground_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "位置";
            // 
            // SetBackground
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(233, 111);
            this.Controls.Add(this.cmbPosition);
            this.Controls.Add(this.bntDelBackground);
            this.Controls.Add(this.bntAddBackground);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bntSave);
            this.Controls.Add(this.bntView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetBackground";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置桌面";
            this.Load += new System.EventHandler(this.SetBackground_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bntView;
        private System.Windows.Forms.Button bntSave;
        private System.Windows.Forms.OpenFileDialog ofdBackground;
        private System.Windows.Forms.OpenFileDialog ofdLog;
        private System.Windows.Forms.ComboBox cmbPosition;
        private System.Windows.Forms.Button bntDelBackground;
        private System.Windows.Forms.Button bntAddBackground;
        private System.Windows.Forms.Label label1;
    }
}
