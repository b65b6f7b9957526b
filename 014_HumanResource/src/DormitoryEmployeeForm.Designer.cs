using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Janus.Windows.GridEX;
using humanresource.business.bi;
using HumanResource;
using HumanResource.util;
using rennenex.util.system;
using static humanresource.business.ABusinessFactory;
using HumanResource.common;
using rennenex.windows;
using rennenex.windows.ui;
using rennenex.windows.ui.common;
namespace HumanResource
{
      public class DormitoryEmployeeForm : rennenex.windows.DockContentEx
    {
		private System.Windows.Forms.Panel pictureBox1;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Panel panHome;
		private System.Windows.Forms.Button butAddRoom;
		private System.Windows.Forms.Button butAddDormitory;
		private System.Windows.Forms.Panel panRoom;
		private humanresource.business.bi.DormitoryBI dormitoryBI = humanresource.business.ABusinessFactory.BusinessFactory.DormitoryBI;
		private System.Data.DataView dormitorydv;
		private HumanResource.common.PrivilegeDeptTreeView treeDept;
		private humanresource.business.bi.RoomBI roomBI = humanresource.business.ABusinessFactory.BusinessFactory.RoomBI;
		private System.Data.DataView roomdv;
		private RoomCmd[] cmdrom;
		private DormitoryCmd[] cmdHome;
		private System.Windows.Forms.Button btnAuditMove;
		private System.Windows.Forms.Button btnFees;
		private humanresource.business.bi.EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
        private string dormitoryid = "";
        private string dormitoryname = "";
        private string roomno = "";
        private humanresource.business.bi.LodgingBI _lodgingbi = humanresource.business.ABusinessFactory.BusinessFactory.LodgingBI;
        private rennenex.windows.ui.common.rennenexCaption xbCaption;
        private Button button1;
        private System.ComponentModel.IContainer components;
		public DormitoryEmployeeForm()
		{
			InitializeComponent();
			this.dormitoryBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.dormitoryBI_FireBusinessError);
			this.roomBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.roomBI_FireBusinessError);
		}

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
	
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DormitoryEmployeeForm));
            this.panHome = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnFees = new System.Windows.Forms.Button();
            this.btnAuditMove = new System.Windows.Forms.Button();
            this.butAddRoom = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butAddDormitory = new System.Windows.Forms.Button();
            this.panRoom = new System.Windows.Forms.Panel();
            this.treeDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
            this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHome
            // 
            this.panHome.AutoScroll = true;
            this.panHome.BackColor = System.Drawing.Color.White;
            this.panHome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHome.Dock = System.Windows.Forms.DockStyle.Left;
            this.panHome.Location = new System.Drawing.Point(184, 19);
            this.panHome.Name = "panHome";
            this.panHome.Size = new System.Drawing.Size(136, 541);
            this.panHome.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Controls.Add(this.button1);
            this.pictureBox1.Controls.Add(this.btnFees);
            this.pictureBox1.Controls.Add(this.btnAuditMove);
            this.pictureBox1.Controls.Add(this.butAddRoom);
            this.pictureBox1.Controls.Add(this.butCancel);
            this.pictureBox1.Controls.Add(this.butAddDormitory);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 560);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(866, 48);
            this.pictureBox1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(108, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "水电费明细查询";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnFees
            // 
            this.btnFees.Location = new System.Drawing.Point(24, 16);
            this.btnFees.Name = "btnFees";
            this.btnFees.Size = new System.Drawing.Size(75, 23);
            this.btnFees.TabIndex = 7;
            this.btnFees.Text = "水电费录入";
            this.btnFees.Click += new System.EventHandler(this.btnFees_Click);
            // 
            // btnAuditMove
            // 
            this.btnAuditMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAuditMove.Location = new System.Drawing.Point(504, 16);
            this.btnAuditMove.Name = "btnAuditMove";
            this.btnAuditMove.Size = new System.Drawing.Size(75, 23);
            this.btnAuditMove.TabIndex = 6;
            this.btnAuditMove.Text = "入住审核";
            this.btnAuditMove.Click += new System.EventHandler(this.btnAuditMove_Click);
            // 
            // butAddRoom
            // 
            this.butAddRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butAddRoom.BackColor = System.Drawing.SystemColors.Control;
            this.butAddRoom.Location = new System.Drawing.Point(680, 16);
            this.butAddRoom.Name = "butAddRoom";
            this.butAddRoom.Size = new System.Drawing.Size(75, 23);
            this.butAddRoom.TabIndex = 4;
            this.butAddRoom.Text = "配置房间";
            this.butAddRoom.UseVisualStyleBackColor = false;
            this.butAddRoom.Click += new System.EventHandler(this.butAddRoom_Click);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.BackColor = System.Drawing.SystemColors.Control;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(768, 16);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "关闭";
            this.butCancel.UseVisualStyleBackColor = false;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butAddDormitory
            // 
            this.butAddDormitory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butAddDormitory.BackColor = System.Drawing.SystemColors.Control;
            this.butAddDormitory.Location = new System.Drawing.Point(592, 16);
            this.butAddDormitory.Name = "butAddDormitory";
            this.butAddDormitory.Size = new System.Drawing.Size(75, 23);
            this.butAddDormitory.TabIndex = 5;
            this.butAddDormitory.Text = "配置宿舍";
            this.butAddDormitory.UseVisualStyleBackColor = false;
            this.butAddDormitory.Click += new System.EventHandler(this.butAddDormitory_Click);
            // 
            // panRoom
            // 
            this.panRoom.AutoScroll = true;
            this.panRoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(158)))), ((int)(((byte)(174)))));
            this.panRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panRoom.Location = new System.Drawing.Point(320, 19);
            this.panRoom.Name = "panRoom";
            this.panRoom.Size = new System.Drawing.Size(546, 541);
            this.panRoom.TabIndex = 6;
            // 
            // treeDept
            // 
            this.treeDept.AccessFieldName = null;
            this.treeDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeDept.CheckBoxes = true;
            this.treeDept.DataSource = null;
            this.treeDept.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeDept.HasSetRootID = false;
            this.treeDept.HideSelection = false;
            this.treeDept.IDFieldName = "deptid";
            this.treeDept.ImageIndex = 0;
            this.treeDept.IsChecking = false;
            this.treeDept.IsInitializing = false;
            this.treeDept.Location = new System.Drawing.Point(0, 19);
            this.treeDept.Name = "treeDept";
            this.treeDept.OrderFieldName = "ordernumber";
            this.treeDept.ParentFieldName = "parentdeptid";
            this.treeDept.RoleID = null;
            this.treeDept.RootID = "1";
            this.treeDept.RootImageIndex = 0;
            this.treeDept.SelectedID = null;
            this.treeDept.SelectedImageIndex = 2;
            this.treeDept.SelectedText = null;
            this.treeDept.SingleChecked = false;
            this.treeDept.Size = new System.Drawing.Size(184, 541);
            this.treeDept.TabIndex = 7;
            this.treeDept.TextFieldName = "deptname";
            this.treeDept.UncheckedAccessType = "只显示";
            this.treeDept.UserID = null;
            this.treeDept.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDept_AfterCheck);
            this.treeDept.FireCheckAll += new rennenex.windows.ui.CheckAllEventHandler(this.treeDept_FireCheckAll);
            // 
            // xbCaption
            // 
            this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.xbCaption.Location = new System.Drawing.Point(0, 0);
            this.xbCaption.Name = "xbCaption";
            this.xbCaption.Size = new System.Drawing.Size(866, 19);
            this.xbCaption.TabIndex = 195;
            // 
            // DormitoryEmployeeForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(866, 608);
            this.Controls.Add(this.panRoom);
            this.Controls.Add(this.panHome);
            this.Controls.Add(this.treeDept);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.xbCaption);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "DormitoryEmployeeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "住宿管理";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DormitoryEmployeeForm_Load);
            this.pictureBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private void LoadDormitor()
		{
            try
            {
                dormitorydv = dormitoryBI.QueryByCondition(null);
                int X = 0;
                int Y = 0;
                this.panHome.Controls.Clear();
                dormitorydv.Sort = "dormitoryid ASC";
                this.cmdHome = new DormitoryCmd[dormitorydv.Count];
                if (dormitorydv.Count > 0)
                {
                    dormitoryid = dormitorydv[0]["dormitoryid"].ToString();
                    dormitoryBI.DORMITORYID = dormitoryid;
                    dormitoryBI.Retrieve();
                    dormitoryname = dormitoryBI.DORMITORYNAME;
                }
                for (int i = 0; i < dormitorydv.Count; i++)
                {
                    this.cmdHome[i] = new DormitoryCmd();
                    this.cmdHome[i].Left = (X * cmdHome[i].Height + X * cmdHome[i].Height / 1) + 5;
                    this.cmdHome[i].Top = (Y * cmdHome[i].Height + Y * cmdHome[i].Height / 500) + 15;
                    this.cmdHome[i].Name = "RCmd" + Convert.ToString(i);
                    this.cmdHome[i].Title = dormitorydv[i]["dormitoryname"].ToString();
                    this.cmdHome[i].Dormitoryid = dormitorydv[i]["dormitoryid"].ToString();
                    this.cmdHome[i].CurrentID = dormitoryid;
                    this.panHome.Controls.Add(cmdHome[i]);
                    this.cmdHome[i].FireMouseUp += new EventHandler(DormitoryEmployeeForm_FireMouseUp);
                    X++;
                    if (X == 1)
                    {
                        Y++;
                        X = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}

		private void LoadRoom(string dormitorid)
		{
            try
            {
                int X = 0;
                int Y = 0;
                roomdv = roomBI.GetDormitoryRoom(treeDept.QueryString, dormitorid);
                this.panRoom.Controls.Clear();
                roomdv.Sort = "roomno ASC";
                this.cmdrom = new RoomCmd[roomdv.Count];
                for (int i = 0; i < roomdv.Count; i++)
                {
                    this.cmdrom[i] = new RoomCmd();
                    this.cmdrom[i].Left = (X * cmdrom[i].Width + X * cmdrom[i].Width / 200) + 10;
                    this.cmdrom[i].Top = (Y * cmdrom[i].Height + Y * cmdrom[i].Height / 200) + 2;
                    this.cmdrom[i].RoomNo = roomdv[i]["roomno"].ToString();
                    this.cmdrom[i].RoomID = roomdv[i]["roomid"].ToString();
                    this.cmdrom[i].Description = roomdv[i]["description"].ToString();
                    this.cmdrom[i].Honor = roomdv[i]["honor"].ToString();
                    this.cmdrom[i].Equipment = roomdv[i]["equipment"].ToString();
                    roomBI.ROOMID = roomdv[i]["roomid"].ToString();
                    this.cmdrom[i].BedCount = roomBI.GetBedCount();
                    this.cmdrom[i].InBedCount = roomBI.GetEmployeeCount();
                    this.cmdrom[i].FireDoubleClick += new EventHandler(DormitoryEmployeeForm_FireDoubleClick);
                    this.panRoom.Controls.Add(this.cmdrom[i]);
                    X++;
                    if (X == 6)
                    {
                        Y++;
                        X = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
            this.Close();
        }

		private void DormitoryEmployeeForm_Load(object sender, System.EventArgs e)
		{
            xbCaption.SetParent(this);
            this.LoadDormitor();
            this.LoadRoom(dormitoryid);

            string conditiondept = humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI().GetDeptConditionByUserID(rennenex.util.system.AppGlobalParams.loginBI.Userid);//限制查询的部门
            // The subquery's column is written in capitals: QueryWithMultiDept prefixes every
            // lower-case "employeeid" with "a.", which would turn the subquery into the outer row.
            conditiondept += " and hassalary='是' and employeeid not in (select t.EMPLOYEEID from t_bed t)";
            DataView dv = _employeebi.QueryWithMultiDept(conditiondept);
            new rennenexQueryResultForm() { Text = "住宿未得到安排的员工", DataSource = dv }.ShowDialog();
        }

		private void DormitoryEmployeeForm_FireMouseUp(object sender, EventArgs e)
		{
            try
            {
                if (sender != null)
                {
                    string senderstr = sender.ToString();
                    int line = senderstr.IndexOf("-");
                    dormitoryid = senderstr.Substring(0, line);
                    dormitoryname = senderstr.Substring(line + 1);
                    LoadRoom(dormitoryid);
                    for (int i = 0; i < cmdHome.Length; i++)
                    {
                        cmdHome[i].CurrentID = dormitoryid;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}

		private void butAddDormitory_Click(object sender, System.EventArgs e)
		{
            try
            {
                DormitoryConfigForm df = new DormitoryConfigForm();
                df.ShowDialog();
                this.LoadDormitor();
                dormitoryid = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}

		private void butAddRoom_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (dormitoryid.Length == 0)
                {
                    MessageBox.Show("请选择房间所属的宿舍!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                new RoomConfigForm() { DormitoryID = dormitoryid, DormitoryName = dormitoryname }.ShowDialog();
                this.LoadRoom(dormitoryid);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}

		private void DormitoryEmployeeForm_FireDoubleClick(object sender,EventArgs e)
		{
            try
            {
                if (sender != null)
                {
                    SetBedFrom sf = new SetBedFrom();
                    string senderstr = sender.ToString();
                    int line = senderstr.LastIndexOf("-");
                    roomno = senderstr.Substring(0, line);
                    string roomid = senderstr.Substring(line + 1);
                    sf.RoomID = roomid;
                    sf.RoomNo = roomno;
                    for (int i = 0; i < cmdrom.Length; i++)
                    {
                        cmdrom[i].CurrentID = roomid;
                    }
                    sf.DormitoryName = dormitoryname;
                    sf.ShowDialog();
                    this.LoadRoom(dormitoryid);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}

		private void dormitoryBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
            MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void roomBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
            MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void treeDept_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (!this.treeDept.IsChecking)
				this.LoadRoom(dormitoryid);
		}

		private void treeDept_FireCheckAll(object sender, bool bChecked)
		{
			this.LoadRoom(dormitoryid);
		}

        private void btnAuditMove_Click(object sender, EventArgs e)
        {
            rennenex.windows.ui.rennenexQueryResultForm qv = new rennenex.windows.ui.rennenexQueryResultForm();
            DataView dv = _lodgingbi.QueryByCondition("bedstatus='申请状态'");
            qv.DataSource = dv;
            DialogResult dr = qv.ShowDialog();
            if ((dr == DialogResult.OK) && (qv.SelectRow >= 0))
            {
                string bedid = dv[qv.SelectRow]["bedid"].ToString();

                SimpleSelectDateForm sf = new SimpleSelectDateForm();
                sf.SelectedDate = dv[qv.SelectRow]["startdate"].ToString();
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    _lodgingbi.AuditMoveIn(bedid, sf.SelectedDate);
                }
            }
            else if ((dr == DialogResult.Cancel) && (qv.SelectRow >= 0))
            {
                DialogResult result = MessageBox.Show("是否删除选中的住宿申请记录？", "住宿审核", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    string bedid = dv[qv.SelectRow]["bedid"].ToString();
                    _lodgingbi.UnAuditMoveIn(bedid);
                }
            }
        }

        private void btnFees_Click(object sender, EventArgs e)
        {
            lodging.RoomFeesAddFrom f = new lodging.RoomFeesAddFrom();
            f.ShowDialog();
        }

        private static DormitoryEmployeeForm dormitoryform = null;

        public static DormitoryEmployeeForm DormitoryForm
        {
            get
            {
                if ((dormitoryform == null)
                    || (dormitoryform.IsDisposed))
                {
                    dormitoryform = new DormitoryEmployeeForm();
                }
                if (dormitoryform.WindowState == FormWindowState.Minimized)
                {
                    dormitoryform.WindowState = FormWindowState.Normal;
                }
                dormitoryform.Activate();
                return dormitoryform;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            WaterfeesElecfees form = new WaterfeesElecfees();
            form.ShowDialog();
        }
    }
}
