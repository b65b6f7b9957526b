/*
 * A dialog for editing one month's water and electricity fee record for a dormitory room. On Load
 * it hooks business error events, then InitControls locks the month when an existing record is
 * edited and locks room selection when a room is preset. InitValues then fills prices, free quotas
 * and the month's starting meter readings, and for an existing record overwrites them with the
 * stored values. Leaving a meter or price box recomputes that fee. OK validates the record, counts
 * the room's occupants for the month and saves through the fee business object.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Management; 

namespace HumanResource
{
	/// <summary>
	/// 房间费用记录编辑对话框。
	/// </summary>
	public class RoomFeesEditForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Key of the record being edited. When null or empty, the record is new: the month stays
		/// editable, changing the month reloads start readings, and a save first checks for a
		/// duplicate month.
		/// </summary>
		private string _id = null;
		/// <summary>
		/// Room key, set by the caller or by the select dialog; used for meter lookups and stored
		/// as ROOMID on save.
		/// </summary>
		private string _roomid = null;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtRoom;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDorm;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.DateTimePicker dtpMonth;
		private rennenex.windows.ui.rennenexNumTextBox txtWaterStart;
		private rennenex.windows.ui.rennenexNumTextBox txtWaterEnd;
		private rennenex.windows.ui.rennenexNumTextBox txtWaterPrice;
		private rennenex.windows.ui.rennenexNumTextBox txtWaterFees;
		private rennenex.windows.ui.rennenexNumTextBox txtElecFees;
		private rennenex.windows.ui.rennenexNumTextBox txtElecPrice;
		private rennenex.windows.ui.rennenexNumTextBox txtElecEnd;
		private rennenex.windows.ui.rennenexNumTextBox txtElecStart;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Button btnSetInitial;

		/// <summary>
		/// Created in the constructor and reused for Retrieve, the meter lookups and Update, so its
		/// property values carry over between loading and saving.
		/// </summary>
		private humanresource.business.bi.RoomFeesBI _roomfeesbi = null;
		private rennenex.business.bi.SystemParamBI _systembi = rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();
		private humanresource.business.bi.RoomBI _roombi = humanresource.business.ABusinessFactory.BusinessFactory.RoomBI;
		private bool _bUpdated = false;
		/// <summary>
		/// Room-level allowances and bed count read from the room row; UpdateValues scales the
		/// allowances by occupancy.
		/// </summary>
		private decimal _WATERFEE = 0;
		private decimal _ELECPRICE = 0;
		/// <summary>
		/// Free usage quotas from system parameters, subtracted from metered usage before pricing;
		/// they stay 0 when the parameter is empty.
		/// </summary>
		private decimal _freewater = 0;
		private decimal _freeelec = 0;
		private decimal _bednumber = 0;
		private System.Windows.Forms.Button btnSelect;
		/// <summary>
		/// Set only after a room row is found; ValidateValues checks this field, so saving needs a
		/// room that was looked up successfully.
		/// </summary>
		private string roomid=null;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RoomFeesEditForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			_roomfeesbi= humanresource.business.ABusinessFactory.BusinessFactory.CreateRoomFeesBI();			
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RoomFeesEditForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.dtpMonth = new System.Windows.Forms.DateTimePicker();
			this.label29 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtRoom = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtDorm = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtWaterStart = new rennenex.windows.ui.rennenexNumTextBox();
			this.txtWaterEnd = new rennenex.windows.ui.rennenexNumTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtWaterPrice = new rennenex.windows.ui.rennenexNumTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtWaterFees = new rennenex.windows.ui.rennenexNumTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtElecFees = new rennenex.windows.ui.rennenexNumTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtElecPrice = new rennenex.windows.ui.rennenexNumTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtElecEnd = new rennenex.windows.ui.rennenexNumTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtElecStart = new rennenex.windows.ui.rennenexNumTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.btnSetInitial = new System.Windows.Forms.Button();
			this.btnSelect = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(424, 272);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "取消";
			// 
			// dtpMonth
			// 
			this.dtpMonth.CustomFormat = "yyyy-MM";
			this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpMonth.Location = new System.Drawing.Point(112, 48);
			this.dtpMonth.Name = "dtpMonth";
			this.dtpMonth.Size = new System.Drawing.Size(144, 21);
			this.dtpMonth.TabIndex = 47;
			this.dtpMonth.ValueChanged += new System.EventHandler(this.dtpMonth_ValueChanged);
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(32, 48);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(42, 17);
			this.label29.TabIndex = 51;
			this.label29.Text = "月份：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(336, 272);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 67;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click_1);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(280, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 68;
			this.label1.Text = "房间：";
			// 
			// txtRoom
			// 
			this.txtRoom.Location = new System.Drawing.Point(360, 16);
			this.txtRoom.Name = "txtRoom";
			this.txtRoom.ReadOnly = true;
			this.txtRoom.Size = new System.Drawing.Size(88, 21);
			this.txtRoom.TabIndex = 69;
			this.txtRoom.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(32, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 23);
			this.label2.TabIndex = 70;
			this.label2.Text = "宿舍：";
			// 
			// txtDorm
			// 
			this.txtDorm.Location = new System.Drawing.Point(112, 16);
			this.txtDorm.Name = "txtDorm";
			this.txtDorm.ReadOnly = true;
			this.txtDorm.Size = new System.Drawing.Size(144, 21);
			this.txtDorm.TabIndex = 71;
			this.txtDorm.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 23);
			this.label3.TabIndex = 72;
			this.label3.Text = "用水月初值：";
			// 
			// txtWaterStart
			// 
			this.txtWaterStart.Decimals = -1;
			this.txtWaterStart.DecimalValue = new System.Decimal(new int[] {
																			   0,
																			   0,
																			   0,
																			   0});
			this.txtWaterStart.DoubleValue = 0;
			this.txtWaterStart.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtWaterStart.IntValue = 0;
			this.txtWaterStart.Location = new System.Drawing.Point(112, 80);
			this.txtWaterStart.Name = "txtWaterStart";
			this.txtWaterStart.ReadOnly = true;
			this.txtWaterStart.Size = new System.Drawing.Size(144, 21);
			this.txtWaterStart.TabIndex = 73;
			this.txtWaterStart.Text = "0";
			this.txtWaterStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtWaterStart.Leave += new System.EventHandler(this.txtWaterStart_Leave);
			// 
			// txtWaterEnd
			// 
			this.txtWaterEnd.Decimals = -1;
			this.txtWaterEnd.DecimalValue = new System.Decimal(new int[] {
																			 0,
																			 0,
																			 0,
																			 0});
			this.txtWaterEnd.DoubleValue = 0;
			this.txtWaterEnd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtWaterEnd.IntValue = 0;
			this.txtWaterEnd.Location = new System.Drawing.Point(360, 80);
			this.txtWaterEnd.Name = "txtWaterEnd";
			this.txtWaterEnd.Size = new System.Drawing.Size(144, 21);
			this.txtWaterEnd.TabIndex = 75;
			this.txtWaterEnd.Text = "0";
			this.txtWaterEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtWaterEnd.Leave += new System.EventHandler(this.txtWaterStart_Leave);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(280, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 23);
			this.label4.TabIndex = 74;
			this.label4.Text = "用水月末值：";
			// 
			// txtWaterPrice
			// 
			this.txtWaterPrice.Decimals = -1;
			this.txtWaterPrice.DecimalValue = new System.Decimal(new int[] {
																			   0,
																			   0,
																			   0,
																			   0});
			this.txtWaterPrice.DoubleValue = 0;
			this.txtWaterPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtWaterPrice.IntValue = 0;
			this.txtWaterPrice.Location = new System.Drawing.Point(112, 112);
			this.txtWaterPrice.Name = "txtWaterPrice";
			this.txtWaterPrice.ReadOnly = true;
			this.txtWaterPrice.Size = new System.Drawing.Size(144, 21);
			this.txtWaterPrice.TabIndex = 77;
			this.txtWaterPrice.Text = "0";
			this.txtWaterPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtWaterPrice.Leave += new System.EventHandler(this.txtWaterStart_Leave);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(32, 112);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 23);
			this.label5.TabIndex = 76;
			this.label5.Text = "水价：";
			// 
			// txtWaterFees
			// 
			this.txtWaterFees.Decimals = -1;
			this.txtWaterFees.DecimalValue = new System.Decimal(new int[] {
																			  0,
																			  0,
																			  0,
																			  0});
			this.txtWaterFees.DoubleValue = 0;
			this.txtWaterFees.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtWaterFees.IntValue = 0;
			this.txtWaterFees.Location = new System.Drawing.Point(360, 112);
			this.txtWaterFees.Name = "txtWaterFees";
			this.txtWaterFees.Size = new System.Drawing.Size(144, 21);
			this.txtWaterFees.TabIndex = 79;
			this.txtWaterFees.Text = "0";
			this.txtWaterFees.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(280, 112);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 23);
			this.label6.TabIndex = 78;
			this.label6.Text = "水费：";
			// 
			// txtElecFees
			// 
			this.txtElecFees.Decimals = -1;
			this.txtElecFees.DecimalValue = new System.Decimal(new int[] {
																			 0,
																			 0,
																			 0,
																			 0});
			this.txtElecFees.DoubleValue = 0;
			this.txtElecFees.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtElecFees.IntValue = 0;
			this.txtElecFees.Location = new System.Drawing.Point(360, 176);
			this.txtElecFees.Name = "txtElecFees";
			this.txtElecFees.Size = new System.Drawing.Size(144, 21);
			this.txtElecFees.TabIndex = 87;
			this.txtElecFees.Text = "0";
			this.txtElecFees.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(280, 176);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 23);
			this.label7.TabIndex = 86;
			this.label7.Text = "电费：";
			// 
			// txtElecPrice
			// 
			this.txtElecPrice.Decimals = -1;
			this.txtElecPrice.DecimalValue = new System.Decimal(new int[] {
																			  0,
																			  0,
																			  0,
																			  0});
			this.txtElecPrice.DoubleValue = 0;
			this.txtElecPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtElecPrice.IntValue = 0;
			this.txtElecPrice.Location = new System.Drawing.Point(112, 176);
			this.txtElecPrice.Name = "txtElecPrice";
			this.txtElecPrice.ReadOnly = true;
			this.txtElecPrice.Size = new System.Drawing.Size(144, 21);
			this.txtElecPrice.TabIndex = 85;
			this.txtElecPrice.Text = "0";
			this.txtElecPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtElecPrice.Leave += new System.EventHandler(this.txtElecStart_Leave);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(32, 176);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 23);
			this.label8.TabIndex = 84;
			this.label8.Text = "电价：";
			// 
			// txtElecEnd
			// 
			this.txtElecEnd.Decimals = -1;
			this.txtElecEnd.DecimalValue = new System.Decimal(new int[] {
																			0,
																			0,
																			0,
																			0});
			this.txtElecEnd.DoubleValue = 0;
			this.txtElecEnd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtElecEnd.IntValue = 0;
			this.txtElecEnd.Location = new System.Drawing.Point(360, 144);
			this.txtElecEnd.Name = "txtElecEnd";
			this.txtElecEnd.Size = new System.Drawing.Size(144, 21);
			this.txtElecEnd.TabIndex = 83;
			this.txtElecEnd.Text = "0";
			this.txtElecEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtElecEnd.Leave += new System.EventHandler(this.txtElecStart_Leave);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(280, 144);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 23);
			this.label9.TabIndex = 82;
			this.label9.Text = "用电月末值：";
			// 
			// txtElecStart
			// 
			this.txtElecStart.Decimals = -1;
			this.txtElecStart.DecimalValue = new System.Decimal(new int[] {
																			  0,
																			  0,
																			  0,
																			  0});
			this.txtElecStart.DoubleValue = 0;
			this.txtElecStart.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtElecStart.IntValue = 0;
			this.txtElecStart.Location = new System.Drawing.Point(112, 144);
			this.txtElecStart.Name = "txtElecStart";
			this.txtElecStart.ReadOnly = true;
			this.txtElecStart.Size = new System.Drawing.Size(144, 21);
			this.txtElecStart.TabIndex = 81;
			this.txtElecStart.Text = "0";
			this.txtElecStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtElecStart.Leave += new System.EventHandler(this.txtElecStart_Leave);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(32, 144);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 23);
			this.label10.TabIndex = 80;
			this.label10.Text = "用电月初值：";
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(112, 208);
			this.txtDesc.Multiline = true;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(392, 48);
			this.txtDesc.TabIndex = 90;
			this.txtDesc.Text = "";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(32, 208);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(80, 23);
			this.label12.TabIndex = 91;
			this.label12.Text = "备注：";
			// 
			// btnSetInitial
			// 
			this.btnSetInitial.Location = new System.Drawing.Point(32, 272);
			this.btnSetInitial.Name = "btnSetInitial";
			this.btnSetInitial.TabIndex = 92;
			this.btnSetInitial.Text = "设置初始值";
			this.btnSetInitial.Click += new System.EventHandler(this.btnSetInitial_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
			this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelect.Location = new System.Drawing.Point(448, 16);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(56, 23);
			this.btnSelect.TabIndex = 93;
			this.btnSelect.Text = "选择";
			this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// RoomFeesEditForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(530, 311);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnSetInitial);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.txtDesc);
			this.Controls.Add(this.txtElecFees);
			this.Controls.Add(this.txtElecPrice);
			this.Controls.Add(this.txtElecEnd);
			this.Controls.Add(this.txtElecStart);
			this.Controls.Add(this.txtWaterFees);
			this.Controls.Add(this.txtWaterPrice);
			this.Controls.Add(this.txtWaterEnd);
			this.Controls.Add(this.txtWaterStart);
			this.Controls.Add(this.txtDorm);
			this.Controls.Add(this.txtRoom);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.dtpMonth);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RoomFeesEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "费用记录编辑";
			this.Load += new System.EventHandler(this.RoomFeesEditForm_Load);
			this.ResumeLayout(false);

		}
		#endregion


		public string ID
		{
			get{ return _id;}
			set{ _id=value;}
		}
		public string RoomID
		{
			get{ return _roomid;}
			set{ _roomid=value;}
		}
		public string RoomName
		{
			get{ return txtRoom.Text;}
			set{ txtRoom.Text=value;}
		}
		public string DormName
		{
			get{ return txtDorm.Text;}
			set{ txtDorm.Text=value;}
		}
		/// <summary>
		/// Becomes true after a successful save, so the caller can tell whether to refresh.
		/// </summary>
		public bool IsUpdated
		{
			get{ return _bUpdated;}
			set{ _bUpdated=value;}
		}

		/// <summary>
		/// Doubles single quotes so the value can be placed inside a quoted literal in the
		/// condition strings below; null stays null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value==null?null:value.Replace("'","''");
		}

		/// <summary>
		/// 初始化控件信息
		/// </summary>
		private void InitControls()
		{
			// An existing record keeps its month, so the picker is disabled.
			if(_id!=null && _id.Length!=0)
			{
				dtpMonth.Enabled=false;	
			}
			if(_roomid!=null && _roomid.Length>0)
			{
				btnSelect.Enabled=false;
			}
			if(_roomid!=null&&_roomid.Length>0)
			{
				btnSelect.Enabled=false;
				// The allowance fields are loaded only when exactly one room row matches.
				DataView dv=_roombi.QueryByCondition("roomid='"+EscapeSql(_roomid)+"'");
				if(dv!=null&&dv.Count==1)
				{
					_WATERFEE=Convert.ToDecimal(dv[0]["WATERFEESallowance"]);
					_ELECPRICE=Convert.ToDecimal(dv[0]["ELECPRICESallowance"]);
					_bednumber=Convert.ToDecimal(dv[0]["bednumber"]);
					roomid=_roomid.ToString();
					this.InitValues();
				}
			}
			
		}

		/// <summary>
		/// Steps run in order: prices, quotas, start readings, then the stored record, which takes
		/// precedence.
		/// </summary>
		private void InitValues()
		{
			txtElecPrice.Text=_systembi.QueryValueByName("电费");
			// An empty price parameter becomes "0" so the Leave handlers can still parse it.
			if(txtElecPrice.Text.Length==0)
			{
				txtElecPrice.Text="0";
			}
			txtWaterPrice.Text=_systembi.QueryValueByName("水费");
			if(txtWaterPrice.Text.Length==0)
			{
				txtWaterPrice.Text="0";
			}
			string str=_systembi.QueryValueByName("补贴水");
			if(str!=null && str.Length>0)
			{
				_freewater=decimal.Parse(str);
			}
			string sp=_systembi.QueryValueByName("补贴电");
			if(sp!=null&&sp.Length>0)
			{
				_freeelec=decimal.Parse(sp);
			}

			// Start readings are looked up by room and the picker's "yyyy-MM" text; for an
			// existing record they are replaced below.
			txtElecStart.Text=_roomfeesbi.GetInitialElecMeter(_roomid,this.dtpMonth.Text).ToString();
			txtWaterStart.Text=_roomfeesbi.GetInitialWaterMeter(_roomid,dtpMonth.Text).ToString();

			if(_id!=null && _id.Length!=0)
			{
				_roomfeesbi.IDValue=_id;
				if(_roomfeesbi.Retrieve())
				{
					txtDesc.Text=_roomfeesbi.DESCRIPTION;
					txtElecFees.Text=_roomfeesbi.ELECFEES;
					txtElecEnd.Text=_roomfeesbi.ELECMETEREND;
					txtElecStart.Text=_roomfeesbi.ELECMETERSTART;
					txtElecPrice.Text=_roomfeesbi.ELECPRICE;
					// The month is stored as "yyyy-MM", so "-01" makes it a full date for the
					// picker's Value (Mono's Text setter parses only the "yyyy-MM" format). This
					// fires ValueChanged, but because _id is set there, the loaded readings are not
					// overwritten.
					dtpMonth.Value=DateTime.Parse(_roomfeesbi.ROOMFEESMONTH+"-01");
					// The stored record's room replaces any preset room, and its allowances are
					// reloaded from that room.
					_roomid=_roomfeesbi.ROOMID;
					roomid=_roomfeesbi.ROOMID;
					DataView rdv=_roombi.QueryByCondition("roomid='"+EscapeSql(_roomid)+"'");
					if(rdv!=null&&rdv.Count==1)
					{
						_WATERFEE=Convert.ToDecimal(rdv[0]["WATERFEESallowance"]);
						_ELECPRICE=Convert.ToDecimal(rdv[0]["ELECPRICESallowance"]);
						_bednumber=Convert.ToDecimal(rdv[0]["bednumber"]);
					}
					txtWaterFees.Text=_roomfeesbi.WATERFEES;
					txtWaterEnd.Text=_roomfeesbi.WATERMETEREND;
					txtWaterStart.Text=_roomfeesbi.WATERMETERSTART;
					txtWaterPrice.Text=_roomfeesbi.WATERPRICE;
				}
			}
		}


		/// <summary>
		/// Returns false, after a message, when no room was found or when a new record would
		/// duplicate an existing one for the same room and month.
		/// </summary>
		private bool ValidateValues()
		{
			if(roomid==null)
			{
				System.Windows.Forms.MessageBox.Show(("请先选择房间"),"提示");
				return false;
			}
			if(_id==null || _id.Length==0)
			{
				string str="roomid='"+EscapeSql(RoomID)+"' and roomfeesmonth='"+dtpMonth.Text+"'";
				if(_roomfeesbi.GetCountByCondition(str)>0)
				{
					System.Windows.Forms.MessageBox.Show(("这个月份此房间已经存在费用记录"),"提示");
					return false;
				}
			}
			return true;
		}

		private bool UpdateValues()
		{
			if(this.ValidateValues())
			{
				// Matches room occupancy rows that overlap the month: ended on or after
				// "yyyy-MM-01" or still open, and started on or before "yyyy-MM-31" as text.
				string strroom="roomid='"+EscapeSql(roomid.ToString())+"' and ( enddate>='"+dtpMonth.Text.ToString()+"-01' or enddate is null ) and startdate<='"+dtpMonth.Text.ToString()+"-31'";
				// This count is the number of occupants in the month, used to scale the
				// allowances.
				int bednumber =_roombi.GetRoomCount(strroom);
				_roomfeesbi.IDValue=_id;
				_roomfeesbi.DESCRIPTION = txtDesc.Text;
				_roomfeesbi.ELECFEES = txtElecFees.Text;
				_roomfeesbi.ELECMETEREND = txtElecEnd.Text;
				_roomfeesbi.ELECMETERSTART = txtElecStart.Text;
				_roomfeesbi.ELECPRICE = txtElecPrice.Text;
				_roomfeesbi.ROOMFEESMONTH = dtpMonth.Text;
				_roomfeesbi.ROOMID = _roomid;
				_roomfeesbi.WATERFEES = txtWaterFees.Text;
				_roomfeesbi.WATERMETEREND = txtWaterEnd.Text;
				_roomfeesbi.WATERMETERSTART = txtWaterStart.Text;
				_roomfeesbi.WATERPRICE = txtWaterPrice.Text;
				// Allowance is the room value per bed times occupants, e.g. 60 / 4 beds * 3
				// occupants = 45. With no occupants the allowance properties are not assigned
				// here.
				if(bednumber>0)
				{
					_roomfeesbi.WATERFEESALLOWANCE=Convert.ToString(_WATERFEE/_bednumber*bednumber);
					_roomfeesbi.ELECPRICESALLOWANCE=Convert.ToString(_ELECPRICE/_bednumber*bednumber);
				}
				return _roomfeesbi.Update();
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Handlers are attached before any lookup, so errors raised while loading appear as
		/// message boxes.
		/// </summary>
		private void RoomFeesEditForm_Load(object sender, System.EventArgs e)
		{
			_roomfeesbi.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(_bi_FireBusinessError);
			_systembi.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(_bi_FireBusinessError);
			InitControls();
			InitValues();
		}
		private void _bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			System.Windows.Forms.MessageBox.Show(e.ErrMsg,e.OperateInfo);
		}

		/// <summary>
		/// IsUpdated is set on every successful save; the dialog closes only if the user answers
		/// Yes.
		/// </summary>
		private void btnOk_Click_1(object sender, System.EventArgs e)
		{
			if(UpdateValues())
			{
				_bUpdated=true;
				if(System.Windows.Forms.MessageBox.Show(("房间费用记录保存成功，是否关闭"),"保存",MessageBoxButtons.YesNo)==DialogResult.Yes)
				{
					this.Close();
				}
			}
		}

		/// <summary>
		/// Shared by the water start, end and price boxes. Fee = price * (end - start - free
		/// quota), or 0 when usage is not positive. E.g. start 120, end 150, quota 10, price 2
		/// gives 20 * 2 = 40, and end 125 gives -5, so "0". decimal.Parse throws on non-numeric
		/// text.
		/// </summary>
		private void txtWaterStart_Leave(object sender, System.EventArgs e)
		{
			decimal waterstart=decimal.Parse(txtWaterStart.Text);
			decimal waterend=decimal.Parse(txtWaterEnd.Text);
			decimal waterprice=decimal.Parse(txtWaterPrice.Text);
			decimal count=waterend-waterstart-_freewater;
			if(count>0)
			{
				decimal fee=waterprice*count;
				txtWaterFees.Text=fee.ToString();
			}
			else
			{
				txtWaterFees.Text="0";
			}
		}

		/// <summary>
		/// Electricity counterpart of the water calculation, used by the start, end and price
		/// boxes.
		/// </summary>
		private void txtElecStart_Leave(object sender, System.EventArgs e)
		{
			decimal elecstart=decimal.Parse(txtElecStart.Text);
			decimal elecend=decimal.Parse(txtElecEnd.Text);
			decimal elecprice=decimal.Parse(txtElecPrice.Text);
			decimal count=elecend-elecstart-_freeelec;
			if(count>0)
			{
				decimal fee=elecprice*count;
				txtElecFees.Text=fee.ToString();
			}
			else
			{
				txtElecFees.Text="0";
			}
		}

		/// <summary>
		/// For a new record only, reloads both start readings for the newly chosen month. For an
		/// existing record the stored readings are kept.
		/// </summary>
		private void dtpMonth_ValueChanged(object sender, System.EventArgs e)
		{
			if(_id==null || _id.Length==0)
			{
				txtElecStart.Text=_roomfeesbi.GetInitialElecMeter(_roomid,this.dtpMonth.Text).ToString();
				txtWaterStart.Text=_roomfeesbi.GetInitialWaterMeter(_roomid,dtpMonth.Text).ToString();
			}
		}

		/// <summary>
		/// Only role "1" can make the start readings and prices editable; for any other role the
		/// click does nothing.
		/// </summary>
		private void btnSetInitial_Click(object sender, System.EventArgs e)
		{
			if(rennenex.util.system.AppGlobalParams.loginBI.RoleID=="1")
			{
				txtElecStart.ReadOnly=false;
				txtWaterStart.ReadOnly=false;
				txtWaterPrice.ReadOnly=false;
				txtElecPrice.ReadOnly=false;
			}
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// The room picker is driven by the room business object, and only the first selected
			// ID is used.
			rennenex.windows.ui.rennenexSelectDialog roomselectdlg=new  rennenex.windows.ui.rennenexSelectDialog();
			roomselectdlg.BusinessInterface=_roombi;
			if(roomselectdlg.ShowDialog()==DialogResult.OK)
			{
				// When the room is found, this fills the dorm and room names, allowances and keys,
				// then calls InitValues to reload prices, quotas and start readings for that room.
				DataView dv=_roombi.QueryByCondition("roomid='"+EscapeSql(roomselectdlg.SelectIDs[0])+"'");
				if(dv!=null && dv.Count==1)
				{
					txtDorm.Text=dv[0]["dormitoryname"].ToString();
					txtRoom.Text=dv[0]["roomno"].ToString();
					_roomid=roomselectdlg.SelectIDs[0];
					_WATERFEE=Convert.ToDecimal(dv[0]["WATERFEESallowance"]);
					_ELECPRICE=Convert.ToDecimal(dv[0]["ELECPRICESallowance"]);
					_bednumber=Convert.ToDecimal(dv[0]["bednumber"]);
					roomid=dv[0]["roomid"].ToString();
					this.InitValues();
				}
			}
		}
	}
}
