/*
 * A Windows Forms dialog that backs up and restores local databases and saves the settings for
 * scheduled weekly and daily backups. On load it points DBOperation at the business connection
 * string, fills both database lists when the connection opens, and reads the stored paths, weekday
 * and version through systemBI. Backup and restore run a DBOperation call inside a ShowStateForm1
 * dialog and record its result in a local flag that is read after the dialog closes. Saving
 * creates the weekly and daily jobs, writes the settings back through systemBI, then tries to
 * start the SQL Server Agent service and set it to start automatically.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.business;
using rennenex.business.bi;
using rennenex.business.commoninfo;
using rennenex.db;
using System.ServiceProcess;
using Microsoft.Win32;
using DBConverter;
using HumanResource.common;
using HumanResource.Properties;

namespace HumanResource
{
    /// <summary>
    /// 数据库备份还原界面
    /// </summary>
    public class DBLoginFrm : System.Windows.Forms.Form
    {
        private GroupBox grpBackup;
       
        private System.Windows.Forms.ComboBox cmbBackup;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.ComboBox cmbRestore;
        internal System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.RadioButton rdoExist;
        private System.Windows.Forms.RadioButton rdoNew;
        internal System.Windows.Forms.TextBox txtDBname;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnPath;
        internal System.Windows.Forms.Button btnDBQuery;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnDayPath;
        private TextBox txtDayPath;
        private System.Windows.Forms.Button btnWeekPath;
        private TextBox txtWeekPath;
        internal Label label1;
        private ComboBox cboWeek;
        internal Button btnOK;
        private TextBox txtDBVersion;
        private Label label4;
        private Label label3;
        /// <summary>
        /// Backing field for DbLoginForm; it is replaced whenever it is null or the previous window
        /// has been disposed.
        /// </summary>
        private static DBLoginFrm dbloginform;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Reads and writes the named system parameters used by this form; its error event is wired
        /// in the constructor.
        /// </summary>
        private SystemParamBI systemBI = ABusinessFactory.BusinessFactory.CreateSystemParamBI();
        /// <summary>
        /// Weekday text read from the "备份日期" parameter; it is used only at load time to preselect
        /// cboWeek.
        /// </summary>
        private string weekdate = string.Empty;
        
        #region 构造函数
        public DBLoginFrm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This is a static Control setting, so it turns off the cross-thread access check for
            // every control in the process, not just this form. The delegates passed to
            // ShowStateForm1 read control text such as cmbBackup.Text.
            CheckForIllegalCrossThreadCalls = false;
            // DBOperation's AfterRestored event is subscribed here, but the handler body is empty,
            // so a finished restore has no further effect on this form.
            DBOperation.AfterRestored += new EventHandler(DBOperation_AfterRestored);

            // Business errors raised by systemBI during QueryValueByName or UpdateValue appear as
            // message boxes, with the error's OperateInfo as the caption.
            systemBI.FireBusinessError += new BusinessErrorEventHandler(systemBI_FireBusinessError);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // InitializeComponent never assigns components, so it stays null and only the base
                // dispose runs.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager b = new System.ComponentModel.ComponentResourceManager(typeof(DBLoginFrm));
            this.grpBackup = new System.Windows.Forms.GroupBox();
            this.txtDBVersion = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPath = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBackup = new System.Windows.Forms.ComboBox();
            this.txtDBname = new System.Windows.Forms.TextBox();
            this.rdoNew = new System.Windows.Forms.RadioButton();
            this.rdoExist = new System.Windows.Forms.RadioButton();
            this.cmbRestore = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDBQuery = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDayPath = new System.Windows.Forms.Button();
            this.txtDayPath = new System.Windows.Forms.TextBox();
            this.btnWeekPath = new System.Windows.Forms.Button();
            this.txtWeekPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboWeek = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.grpBackup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBackup
            // 
            this.grpBackup.Controls.Add(this.txtDBVersion);
            this.grpBackup.Controls.Add(this.label4);
            this.grpBackup.Controls.Add(this.btnPath);
            this.grpBackup.Controls.Add(this.txtPath);
            this.grpBackup.Controls.Add(this.btnBackup);
            this.grpBackup.Controls.Add(this.label2);
            this.grpBackup.Controls.Add(this.cmbBackup);
            this.grpBackup.Location = new System.Drawing.Point(8, 12);
            this.grpBackup.Name = "grpBackup";
            this.grpBackup.Size = new System.Drawing.Size(432, 165);
            this.grpBackup.TabIndex = 3;
            this.grpBackup.TabStop = false;
            this.grpBackup.Text = "数据备份";
            // 
            // txtDBVersion
            // 
            this.txtDBVersion.Location = new System.Drawing.Point(192, 26);
            this.txtDBVersion.Name = "txtDBVersion";
            this.txtDBVersion.ReadOnly = true;
            this.txtDBVersion.Size = new System.Drawing.Size(210, 21);
            this.txtDBVersion.TabIndex = 71;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(26, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 70;
            this.label4.Text = "数据库版本：";
            // 
            // btnPath
            // 
            this.btnPath.Image = HumanResource.Properties.Resources.page_find;
            this.btnPath.Location = new System.Drawing.Point(301, 93);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(109, 23);
            this.btnPath.TabIndex = 49;
            this.btnPath.Text = "备份路径...";
            this.btnPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(25, 94);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(277, 21);
            this.txtPath.TabIndex = 48;
            // 
            // btnBackup
            // 
            this.btnBackup.Image = HumanResource.Properties.Resources.disk;
            this.btnBackup.Location = new System.Drawing.Point(301, 128);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(109, 28);
            this.btnBackup.TabIndex = 33;
            this.btnBackup.Text = "备份数据库(&B)";
            this.btnBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 32;
            this.label2.Text = "请选择要备份的数据库：";
            // 
            // cmbBackup
            // 
            this.cmbBackup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackup.Location = new System.Drawing.Point(192, 59);
            this.cmbBackup.Name = "cmbBackup";
            this.cmbBackup.Size = new System.Drawing.Size(218, 20);
            this.cmbBackup.TabIndex = 0;
            // 
            // txtDBname
            // 
            this.txtDBname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDBname.Location = new System.Drawing.Point(192, 56);
            this.txtDBname.Name = "txtDBname";
            this.txtDBname.ReadOnly = true;
            this.txtDBname.Size = new System.Drawing.Size(224, 21);
            this.txtDBname.TabIndex = 40;
            // 
            // rdoNew
            // 
            this.rdoNew.Location = new System.Drawing.Point(24, 56);
            this.rdoNew.Name = "rdoNew";
            this.rdoNew.Size = new System.Drawing.Size(112, 24);
            this.rdoNew.TabIndex = 38;
            this.rdoNew.Text = "新数据库";
            this.rdoNew.CheckedChanged += new System.EventHandler(this.rdoNew_CheckedChanged);
            // 
            // rdoExist
            // 
            this.rdoExist.Checked = true;
            this.rdoExist.Location = new System.Drawing.Point(24, 24);
            this.rdoExist.Name = "rdoExist";
            this.rdoExist.Size = new System.Drawing.Size(128, 24);
            this.rdoExist.TabIndex = 37;
            this.rdoExist.TabStop = true;
            this.rdoExist.Text = "选择恢复数据库：";
            this.rdoExist.CheckedChanged += new System.EventHandler(this.rdoExist_CheckedChanged);
            // 
            // cmbRestore
            // 
            this.cmbRestore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRestore.Location = new System.Drawing.Point(192, 24);
            this.cmbRestore.Name = "cmbRestore";
            this.cmbRestore.Size = new System.Drawing.Size(224, 20);
            this.cmbRestore.TabIndex = 35;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtDBname);
            this.groupBox2.Controls.Add(this.btnRestore);
            this.groupBox2.Controls.Add(this.rdoNew);
            this.groupBox2.Controls.Add(this.cmbRestore);
            this.groupBox2.Controls.Add(this.rdoExist);
            this.groupBox2.Location = new System.Drawing.Point(8, 357);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(432, 120);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据恢复";
            // 
            // btnDBQuery
            // 
            this.btnDBQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDBQuery.Image = HumanResource.Properties.Resources.page_lightning;
            this.btnDBQuery.Location = new System.Drawing.Point(309, 483);
            this.btnDBQuery.Name = "btnDBQuery";
            this.btnDBQuery.Size = new System.Drawing.Size(115, 23);
            this.btnDBQuery.TabIndex = 40;
            this.btnDBQuery.Text = "查询分析器";
            this.btnDBQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDBQuery.Click += new System.EventHandler(this.btnDBQuery_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestore.Image = HumanResource.Properties.Resources.database_lightning;
            this.btnRestore.Location = new System.Drawing.Point(301, 88);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(115, 23);
            this.btnRestore.TabIndex = 39;
            this.btnRestore.Text = "恢复(&R)";
            this.btnRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnDayPath);
            this.groupBox3.Controls.Add(this.txtDayPath);
            this.groupBox3.Controls.Add(this.btnWeekPath);
            this.groupBox3.Controls.Add(this.txtWeekPath);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cboWeek);
            this.groupBox3.Controls.Add(this.btnOK);
            this.groupBox3.Location = new System.Drawing.Point(8, 183);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(432, 160);
            this.groupBox3.TabIndex = 44;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "自动数据备份设置";
            // 
            // btnDayPath
            // 
            this.btnDayPath.Image = HumanResource.Properties.Resources.page_find;
            this.btnDayPath.Location = new System.Drawing.Point(301, 87);
            this.btnDayPath.Name = "btnDayPath";
            this.btnDayPath.Size = new System.Drawing.Size(109, 23);
            this.btnDayPath.TabIndex = 64;
            this.btnDayPath.Text = "日备份路径";
            this.btnDayPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDayPath.Click += new System.EventHandler(this.btnDayPath_Click);
            // 
            // txtDayPath
            // 
            this.txtDayPath.Location = new System.Drawing.Point(24, 88);
            this.txtDayPath.Name = "txtDayPath";
            this.txtDayPath.ReadOnly = true;
            this.txtDayPath.Size = new System.Drawing.Size(278, 21);
            this.txtDayPath.TabIndex = 63;
            // 
            // btnWeekPath
            // 
            this.btnWeekPath.Image = HumanResource.Properties.Resources.page_find;
            this.btnWeekPath.Location = new System.Drawing.Point(301, 55);
            this.btnWeekPath.Name = "btnWeekPath";
            this.btnWeekPath.Size = new System.Drawing.Size(109, 23);
            this.btnWeekPath.TabIndex = 62;
            this.btnWeekPath.Text = "周备份路径";
            this.btnWeekPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWeekPath.Click += new System.EventHandler(this.btnWeekPath_Click);
            // 
            // txtWeekPath
            // 
            this.txtWeekPath.Location = new System.Drawing.Point(24, 56);
            this.txtWeekPath.Name = "txtWeekPath";
            this.txtWeekPath.ReadOnly = true;
            this.txtWeekPath.Size = new System.Drawing.Size(278, 21);
            this.txtWeekPath.TabIndex = 61;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 58;
            this.label1.Text = "周自动备份的日期：";
            // 
            // cboWeek
            // 
            this.cboWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWeek.Items.AddRange(new object[] {
            "星期一",
            "星期二",
            "星期三",
            "星期四",
            "星期五",
            "星期六",
            "星期日"});
            this.cboWeek.Location = new System.Drawing.Point(192, 24);
            this.cboWeek.Name = "cboWeek";
            this.cboWeek.Size = new System.Drawing.Size(218, 20);
            this.cboWeek.TabIndex = 59;
            // 
            // btnOK
            // 
            this.btnOK.Image = HumanResource.Properties.Resources.disk;
            this.btnOK.Location = new System.Drawing.Point(301, 127);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(111, 25);
            this.btnOK.TabIndex = 60;
            this.btnOK.Text = "保存设置(&S)";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label3.Location = new System.Drawing.Point(96, 517);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(233, 12);
            this.label3.TabIndex = 45;
            this.label3.Text = "提示:只能对本地数据库进行备份/恢复数据";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DBLoginFrm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(454, 538);
            this.Controls.Add(this.btnDBQuery);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpBackup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(b.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBLoginFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库操作";
            this.Load += new System.EventHandler(this.DBLoginFrm_Load);
            this.grpBackup.ResumeLayout(false);
            this.grpBackup.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 获取或设置 数据库连接窗口的实例
        /// </summary>
        public static DBLoginFrm DbLoginForm
        {
            get
            {
                // A closed modeless form is disposed, so a new instance is built rather than
                // returning a dead window.
                if (dbloginform == null || dbloginform.IsDisposed)
                {
                    dbloginform = new DBLoginFrm();
                }
                if (dbloginform.WindowState == FormWindowState.Minimized)
                {
                    dbloginform.WindowState = FormWindowState.Normal;
                }
                // Every read of this property also restores and activates the window, so even a
                // read that only checks the form brings it to the front.
                dbloginform.Activate();

                return dbloginform;
            }

            
        }
        /// <summary>
        /// 备份数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackup_Click(object sender, System.EventArgs e)
        {
            // With DropDownList style, Text is empty only when no database is selected, for
            // example when the connection failed at load and the list was never filled.
            if (cmbBackup.Text.Length == 0)
            {
                MessageBox.Show("请选择要备份的数据库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cmbBackup.Focus();
            }
            else
            {
                // txtPath is read-only; it is filled either by btnPath_Click or from the "备份路径"
                // parameter at load.
                string filepath = txtPath.Text;
                ShowStateForm1 frame = null;
                if (filepath.Trim() != "")
                {
                    // The delegate below sets this flag; it is read only after ShowDialog returns,
                    // so it stays false if the backup threw or never ran.
                    bool breturn = false;
                    frame = new ShowStateForm1(delegate(object obj, EventArgs args)
                        {
                            try
                            {
                                breturn = DBOperation.BuckupDB(filepath, this.cmbBackup.Text);
                            }
                            catch (Exception ex)
                            {
                                // A failed backup is only reported here; breturn stays false, so
                                // the save-settings prompt below is skipped.
                                MessageBox.Show(ex.Message);
                            }
                        }, 600, "正在备份数据，请稍候...", false, true);
                    frame.ShowDialog(this);
                    if (frame != null)
                        frame.Close();

                    if (breturn)
                    {
                        if (DialogResult.Yes == MessageBox.Show("备份成功，是否保存设置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Accepting does more than store the path: btnOK_Click also recreates
                            // the weekly and daily jobs and tries to start the agent service, and
                            // it may open path pickers if those paths are empty.
                            this.btnOK_Click(null, null);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请先选择备份路径！");
                }
                
            }

        }

        /// <summary>
        /// 恢复数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestore_Click(object sender, System.EventArgs e)
        {
            // Validation runs before the file picker, so the user is not asked for a file when the
            // target database is missing.
            if (!ValidateRestore()) return;

            // A null result means the dialog was cancelled or threw, and the restore is abandoned.
            string filepath = GetRestorePath();
            if (filepath != null)
            {
                
                bool breturn = false;
                ShowStateForm1 frame = null;
                frame = new ShowStateForm1(delegate(object obj, EventArgs args)
                    {
                        // The radio choice is read when the delegate runs. An existing database is
                        // restored with the flag false and the name from cmbRestore; a new
                        // database uses true and the name typed in txtDBname.
                        if (this.rdoExist.Checked)
                        {
                            breturn = DBOperation.RestoreDB(filepath, false, this.cmbRestore.Text);
                        }
                        else
                        {
                            breturn = DBOperation.RestoreDB(filepath, true, this.txtDBname.Text);
                        }
                    }, 600, "正在恢复数据，请稍候...", false, true);
                frame.ShowDialog(this);
                if (frame != null)
                    frame.Close();
                if (breturn)
                {
                    MessageBox.Show("恢复成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                return;
            }
        }

        private void rdoNew_CheckedChanged(object sender, System.EventArgs e)
        {
            // The name box is editable only in new-database mode and is cleared on entry, so a
            // name from an earlier use is not reused by accident.
            txtDBname.ReadOnly = !rdoNew.Checked;
            if (rdoNew.Checked)
            {
                txtDBname.Text = "";
                txtDBname.Focus();
            }
        }

        private void rdoExist_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radio buttons sit in groupBox2, so switching one also fires the other's handler
            // and the two controls toggle together.
            cmbRestore.Enabled = rdoExist.Checked;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

     
        /// <summary>
        /// Returns the chosen .bak path, or null if the user cancels or the dialog throws; the
        /// exception message is shown before null is returned.
        /// </summary>
        private string GetRestorePath()
        {
            try
            {

                OpenFileDialog fdialog = new OpenFileDialog();
                fdialog.Title = "恢复";
                fdialog.Filter = "备份文件(*.bak)|*.bak|所有文件 (*.*)|*.*";
                fdialog.FilterIndex = 1;
                fdialog.RestoreDirectory = true;
                fdialog.Multiselect = false;
                fdialog.RestoreDirectory = true;
                // The dialog itself rejects names of files that do not exist, so RestoreDB
                // receives an existing file.
                fdialog.CheckFileExists = true;
                fdialog.CheckPathExists = true;

                if (fdialog.ShowDialog() == DialogResult.OK)
                {
                    return fdialog.FileName;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;

            }
          
        }

        /// <summary>
        /// Returns false and focuses the offending control. Only the typed name is trimmed, because
        /// the restore list is a DropDownList whose text always comes from its items.
        /// </summary>
        private bool ValidateRestore()
        {
            if (this.rdoExist.Checked && cmbRestore.Text.Length == 0)
            {
                MessageBox.Show("请选择要恢复的数据库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cmbRestore.Focus();
                return false;
            }
            if (this.rdoNew.Checked && txtDBname.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入要恢复的数据库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDBname.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取要备份到的路径
        /// </summary>
        /// <returns></returns>
        private string GetBackupPath()
        {
            try
            {
                SaveFileDialog fdialog = new SaveFileDialog();
                fdialog.Title = "备份到...";
                fdialog.Filter = "备份文件(*.bak)|*.bak|所有文件 (*.*)|*.*";
                fdialog.FilterIndex = 1;
                fdialog.RestoreDirectory = true;
                fdialog.CheckPathExists = true;
                // The suggested file name is the selected database name followed directly by the
                // date in yyyy-MM-dd form and ".bak", with no separator. All three path buttons
                // share this dialog, so the weekly and daily paths also get this dated file name.
                fdialog.FileName = cmbBackup.Text + DateTime.Now.ToString("yyyy-MM-dd") + ".bak";
                if (fdialog.ShowDialog() == DialogResult.OK)
                {
                    return fdialog.FileName;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;

            }
        }

        /// <summary>
        /// 启动代理服务,并设置为自动启动
        /// </summary>
        /// <param name="strServer"></param>
        /// <returns></returns>
        private bool StartAgentService(string strServer)
        {
            if (strServer != null)
            {
                try
                {
                    // The agent service name comes from the instance part of the server string.
                    // "PC01\INST,1433" gives indexM 4 and indexD 9, so Substring(5, 4) yields
                    // "INST" and the name "SQLAgent$INST". "PC01\SQLEXPRESS" gives
                    // "SQLAgent$SQLEXPRESS".
                    int indexM = strServer.IndexOf(@"\");
                    int indexD = strServer.IndexOf(",");
                    if (indexM > -1)
                    {
                        if (indexD < 0)
                        {
                            strServer = strServer.Substring(indexM + 1);
                            strServer = @"SQLAgent$" + strServer;
                        }
                        else
                        {
                            // If a comma comes before the backslash, the length is negative,
                            // Substring throws, and the catch below shows the message and returns
                            // false.
                            strServer = strServer.Substring(indexM + 1, indexD - indexM - 1);
                            strServer = @"SQLAgent$" + strServer;
                        }
                    }
                    else
                    {
                        // A server string with no backslash is treated as the default instance,
                        // even if it carries a ",port" suffix.
                        strServer = @"SQLSERVERAGENT";
                    }

                    ServiceController agentService = new ServiceController(strServer);
                    if (agentService.Status == ServiceControllerStatus.Stopped)
                    {
                        agentService.Start();
                        // If the service is not running within 15 seconds, WaitForStatus throws a
                        // timeout exception, which the catch below reports.
                        agentService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 15));
                    }
                    // Returns true only when the service is found running; any other state, a null
                    // server string or an exception gives false.
                    if (agentService.Status == ServiceControllerStatus.Running)//代理服务启动事，设置为自动启动
                    {
                        SetServiceStartModeAuto(strServer);
                        return true;
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            return false;
        }

        /// <summary>
        /// 设置服务自动启动
        /// </summary>
        /// <param name="strService"></param>
        private void SetServiceStartModeAuto(string strService)
        {
            // Opening the key for writing can throw when the process lacks registry rights; that
            // exception reaches StartAgentService's catch.
            RegistryKey rkAgentserver = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\" + strService, true);
            if (rkAgentserver != null)
            {
                // Start value 2 is the Windows automatic start type. A missing value converts to
                // an empty string, which differs from "2", so the value is written.
                string s = Convert.ToString(rkAgentserver.GetValue("Start"));
                if (s != "2")
                {
                    rkAgentserver.SetValue("Start", 2);
                }
            }
        }


        /// <summary>
        /// 加载数据库界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DBLoginFrm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // DBOperation receives the same connection string before IsOpen and
                // GetDatabaseName are called.
                DBOperation.ConnectionString = humanresource.business.ABusinessParams.BusinessParams.ConnectionString;

                // This connection object is used only for DBName, which preselects the current
                // database in both lists.
                DBConnection conn = new DBConnection(humanresource.business.ABusinessParams.BusinessParams.ConnectionString);
                // If the connection does not open, both lists stay empty, but the stored paths and
                // weekday below still load.
                if (DBOperation.IsOpen())
                {
                    string[] strdbnames = DBOperation.GetDatabaseName();
                    cmbBackup.Items.Clear();
                    cmbBackup.Items.AddRange(strdbnames);
                    cmbBackup.Text = conn.DBName;

                    cmbRestore.Items.Clear();
                    cmbRestore.Items.AddRange(strdbnames);
                    cmbRestore.Text = conn.DBName;
                }

                //加载path
                weekdate = systemBI.QueryValueByName("备份日期");
                // If any query throws, the catch shows one error box and the remaining fields stay
                // blank.
                txtPath.Text = systemBI.QueryValueByName("备份路径");
                txtWeekPath.Text = systemBI.QueryValueByName("周备份路径");
                txtDayPath.Text = systemBI.QueryValueByName("日备份路径");
                txtDBVersion.Text = systemBI.QueryValueByName("dbversion");

                // A null or empty stored weekday falls back to Monday, the first item.
                if (weekdate != null && weekdate.Length > 0)
                {
                    // Setting Text on a DropDownList selects the matching item. A stored value not
                    // among the seven weekdays leaves SelectedIndex at -1, and btnOK_Click then
                    // schedules Monday.
                    cboWeek.Text = weekdate;
                }
                else
                {
                    cboWeek.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }
        /// <summary>
        /// 恢复数据库后作的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void  DBOperation_AfterRestored(object sender, EventArgs e)
        {
        }
        private void systemBI_FireBusinessError(object sender, BusinessErrorEventArgs e)
        {
            MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        /// <summary>
        /// 保存系统设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The empty-path prompts only open the picker. If the user cancels, the method
                // stops without creating the jobs or saving the settings.
                if (this.txtWeekPath.Text.Length == 0)
                {
                    MessageBox.Show("周备份路径不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnWeekPath_Click(null, null);
                    if (this.txtWeekPath.Text.Length == 0)
                        return;
                }

                if (this.txtDayPath.Text.Length == 0)
                {
                    MessageBox.Show("日备份路径不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.btnDayPath_Click(null, null);
                    if (this.txtDayPath.Text.Length == 0)
                        return;
                }

                // Monday is also the result when SelectedIndex is -1, since the default branch
                // keeps this value.
                DayOfWeek dw=DayOfWeek.Monday;

                // cboWeek lists Monday first, while DayOfWeek numbers Sunday as 0. Casting the
                // index directly would shift every day by one, for example index 0 would become
                // Sunday.
                switch (cboWeek.SelectedIndex)
                {
                    case 0:
                        dw = DayOfWeek.Monday;
                        break;
                    case 1:
                        dw = DayOfWeek.Tuesday;
                        break;
                    case 2:
                        dw = DayOfWeek.Wednesday;
                        break;
                    case 3:
                        dw = DayOfWeek.Thursday;
                        break;
                    case 4:
                        dw = DayOfWeek.Friday;
                        break;
                    case 5:
                        dw = DayOfWeek.Saturday;
                        break;
                    case 6:
                        dw = DayOfWeek.Sunday;
                        break;
                    default:
                        break;
                }



                // This connection is used only for DBServer, which StartAgentService parses into
                // the agent service name.
                DBConnection conn = new DBConnection(humanresource.business.ABusinessParams.BusinessParams.ConnectionString);
                // Job names are the backup database name plus a weekly or daily suffix, so each
                // database gets its own pair of jobs.
                DBOperation.AddWeekBackupJob(cmbBackup.Text + "周备份", cmbBackup.Text, txtWeekPath.Text,dw);
                DBOperation.AddDayBackupJob(cmbBackup.Text+"日备份", cmbBackup.Text,txtDayPath.Text);

                // Settings are written only after both jobs were added. If either job call throws,
                // the catch reports it and nothing is saved.
                systemBI.UpdateValue("备份日期", cboWeek.Text);
                systemBI.UpdateValue("备份路径", txtPath.Text);
                systemBI.UpdateValue("周备份路径", txtWeekPath.Text);
                systemBI.UpdateValue("日备份路径", txtDayPath.Text);
                // The version is saved only after txtDBVersion_DoubleClick has made the box
                // editable; it is the only code here that clears ReadOnly.
                if (!txtDBVersion.ReadOnly)
                {
                    systemBI.UpdateValue("dbversion", txtDBVersion.Text);
                }
                
                //启动代理服务，设置为自动启动
                StartAgentService(conn.DBServer);

                MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }

        /// <summary>
        /// 选择备份的路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPath_Click(object sender, System.EventArgs e)
        {
            string path = GetBackupPath();
            // Cancelling the picker returns null and leaves the previous path in place.
            if (path != null && path.Length != 0)
            {
                txtPath.Text = path;
            }
           
        }
        /// <summary>
        /// 选择周备份路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWeekPath_Click(object sender, EventArgs e)
        {
            // The weekly path is checked only for being non-empty when settings are saved, so
            // whatever this picker returns is accepted.
            string path = GetBackupPath();
            if (path != null && path.Length != 0)
            {
                txtWeekPath.Text = path;
            }
        }
        /// <summary>
        /// 选择日备份路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDayPath_Click(object sender, EventArgs e)
        {
            // Same as the weekly picker, but it fills the daily path used by AddDayBackupJob.
            string path = GetBackupPath();
            if (path != null && path.Length != 0)
            {
                txtDayPath.Text = path;
            }
        }

        /// <summary>
        /// 数据库查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDBQuery_Click(object sender, EventArgs e)
        {
            // The query window opens modally without an owner and blocks this form until it
            // closes.
            DBQueryForm queryform=new DBQueryForm();
            queryform.ShowDialog();
        }

        private void txtDBVersion_DoubleClick(object sender, EventArgs e)
        {
            // Once this runs, btnOK_Click also saves the edited text as the "dbversion" parameter.
            this.txtDBVersion.ReadOnly = false;
        }
    }

}
