/*
 * Edits a table's user-defined columns through a grid bound to a DataView of column definitions.
 * In each row, chinesename and datatype are the edited values, and dbcolumnname and description
 * hold the values last applied to the table. On load the definitions are compared with the table's
 * real columns and rebuilt from them if they differ. Saving walks the view by row state (modified,
 * then added, then deleted) and issues rename, type-change, add and delete calls inside one
 * transaction. It then persists the definition rows, and recalculation saves first. IsUpdated
 * tells the caller that a save or recalculation succeeded.
 */
namespace HumanResource
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using humanresource.business.bi;
	using static humanresource.business.ABusinessFactory;
	using humanresource.business.valueobject;
	using rennenex.business;
	using rennenex.db;
	using rennenex.windows;
	using rennenex.windows.ui.janus;
	using rennenex.privilege;
	using rennenex.util.system;

	public class CustomerColumnConfigForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Replaceable through the CustomerColumnBI setter, which must happen before Load because
		/// Load subscribes to this object's error event and reads its structure.
		/// </summary>
		CustomerColumnBI _custBI = BusinessFactory.CreateEmployeeCustomerColumnBI();
		ColumnDefinitionBI _dbcolumnbi = BusinessFactory.CreateColumnDefinitionBI();
		private System.Windows.Forms.Button btnCongfigKind;
		private System.Windows.Forms.Button btnDelete;
		public bool IsUpdated = false;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnCalculate;
		public CustomerColumnConfigForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCalculate = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnCongfigKind = new System.Windows.Forms.Button();
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(584, 16);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "取消";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(424, 16);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnCalculate);
			this.panel1.Controls.Add(this.btnLoad);
			this.panel1.Controls.Add(this.btnDelete);
			this.panel1.Controls.Add(this.btnCongfigKind);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 415);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(674, 48);
			this.panel1.TabIndex = 1;
			// 
			// btnCalculate
			// 
			this.btnCalculate.Location = new System.Drawing.Point(96, 16);
			this.btnCalculate.Name = "btnCalculate";
			this.btnCalculate.TabIndex = 5;
			this.btnCalculate.Text = "重新计算";
			this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(176, 16);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.TabIndex = 4;
			this.btnLoad.Text = "列载入";
			this.btnLoad.Visible = false;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(504, 16);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "删除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnCongfigKind
			// 
			this.btnCongfigKind.Location = new System.Drawing.Point(16, 16);
			this.btnCongfigKind.Name = "btnCongfigKind";
			this.btnCongfigKind.TabIndex = 2;
			this.btnCongfigKind.Text = "配置小类";
			this.btnCongfigKind.Click += new System.EventHandler(this.btnCongfigKind_Click);
			// 
			// dgMain
			// 
			this.dgMain.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.False;
			this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
			this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
			this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgMain.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.IsShowOrder = false;
			this.dgMain.Location = new System.Drawing.Point(0, 0);
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(674, 415);
			this.dgMain.TabIndex = 2;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			// 
			// CustomerColumnConfigForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(674, 463);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CustomerColumnConfigForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "自定义属性配置";
			this.Load += new System.EventHandler(this.CustomerColumnConfigForm_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		public CustomerColumnBI CustomerColumnBI
		{
			set
			{
				_custBI = value;
			}
		}

		/// <summary>
		/// Returns false and rolls back as soon as any schema call fails, so a failure leaves the
		/// definition rows unpersisted.
		/// </summary>
		private bool SaveValue()
		{
			DataView dv = (DataView)dgMain.DataSource;
			string tablename = _custBI.TableName;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Only edited existing rows are visible here; chinesename differing from
				// dbcolumnname means a rename, e.g. dbcolumnname "A" and chinesename "B" calls
				// RenameColumn("A","B") and then stores "B".
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["chinesename"].ToString() != dv[i]["dbcolumnname"].ToString())
					{
						if(!_custBI.RenameColumn(dv[i]["dbcolumnname"].ToString(),dv[i]["chinesename"].ToString()))
						{
							DBAccessFactory.GetDBAccess().EndTransaction(false);
							return false;
						}
						dv[i]["dbcolumnname"] = dv[i]["chinesename"] ;
					}
					// Runs after the rename step, so dbcolumnname already holds the new name when
					// the type is changed.
					if(dv[i]["datatype"].ToString() != dv[i]["description"].ToString()) 
					{
						if(!_custBI.ChangeColumnType(dv[i]["dbcolumnname"].ToString(),dv[i]["datatype"].ToString()))
						{
							DBAccessFactory.GetDBAccess().EndTransaction(false);
							return false;
						}
						dv[i]["description"] = dv[i]["datatype"];
					}
				}

				// Rows with an empty name or type are dropped; deleting an added row removes it
				// from this filtered view, so i is stepped back to avoid skipping the next row.
				dv.RowStateFilter = DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["chinesename"].ToString().Length>0 && dv[i]["datatype"].ToString().Length>0)
					{
						if(_custBI.ADDColumn(dv[i]["chinesename"].ToString(),dv[i]["datatype"].ToString(),null))
						{
							dv[i]["description"] = dv[i]["datatype"];
							dv[i]["dbcolumnname"] = dv[i]["chinesename"];
							dv[i]["dbobjectname"] = tablename;
						}
						else
						{
							DBAccessFactory.GetDBAccess().EndTransaction(false);
							return false;
						}
					}
					else
					{
						dv.Delete(i);
						i--;
					}
				}
			
				// Deleted rows expose their original values, so only rows that had a saved column
				// name cause a DeleteColumn call.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["dbcolumnname"].ToString().Length>0)
					{
						if(!_custBI.DeleteColumn(dv[i]["dbcolumnname"].ToString()))
						{
							DBAccessFactory.GetDBAccess().EndTransaction(false);
							return false;
						}
					}
				}
				// The filter is reset to current rows before the whole view is handed to
				// UpdateRows. That happens after the schema transaction has committed, and
				// IsUpdated is set whether or not UpdateRows succeeds.
				dv.RowStateFilter = DataViewRowState.CurrentRows;
				DBAccessFactory.GetDBAccess().EndTransaction(true);

				if(_dbcolumnbi.UpdateRows(dv))
				{
					_custBI.UpdateSalaryView();
				}
				IsUpdated = true;
				return true;
			}
			catch
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				return false;
			}
		}
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(SaveValue()) 		
			{
				this.Close();
			}
		}

		private void CustomerColumnConfigForm_Load(object sender, System.EventArgs e)
		{
			_custBI.FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
			_dbcolumnbi.FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);

			DataView dv = _custBI.GatTableStructure();
			dgMain.DataSource = dv;

			dgMain.RetrieveStructure();
			// All columns are hidden, and then only chinesename, datatype and defaultvalue are
			// shown.
			for(int i=0;i<dgMain.RootTable.Columns.Count;i++)
			{
				dgMain.RootTable.Columns[i].Visible = false;
			}
			dgMain.RootTable.Columns["chinesename"].Visible = true;
			dgMain.RootTable.Columns["datatype"].Visible = true;

			// A drop-down of six type labels, with new rows defaulting to "字符串类型".
			dgMain.RootTable.Columns["datatype"].EditType = Janus.Windows.GridEX.EditType.DropDownList;
			dgMain.RootTable.Columns["datatype"].HasValueList  = true;
			Janus.Windows.GridEX.GridEXValueListItemCollection vlist = dgMain.RootTable.Columns["datatype"].ValueList;
			vlist.Add(new Janus.Windows.GridEX.GridEXValueListItem("字符串类型","字符串类型"));
			vlist.Add(new Janus.Windows.GridEX.GridEXValueListItem("小类类型","小类类型"));
			vlist.Add(new Janus.Windows.GridEX.GridEXValueListItem("日期类型","日期类型"));
			vlist.Add(new Janus.Windows.GridEX.GridEXValueListItem("整数类型","整数类型"));
			vlist.Add(new Janus.Windows.GridEX.GridEXValueListItem("数字类型","数字类型"));
			vlist.Add(new Janus.Windows.GridEX.GridEXValueListItem("长文本","长文本"));
			dgMain.RootTable.Columns["datatype"].DefaultValue = "字符串类型";

			dgMain.RootTable.Columns["defaultvalue"].Visible = true;

			// The first column of the table data is skipped (index i+1). Its count minus one must
			// equal the number of definitions, with names matching in order. For example, columns
			// key, A, B against definitions A, B need no reload, but definitions B, A do.
			DataView dv1 = _custBI.GetTableValue("");
			if(dv1 != null && dv != null)
			{
				bool isNeedReload = false;
				if(dv1.Table.Columns.Count - 1 == dv.Count)
				{
					for(int i=0;i<dv.Count;i++)
					{
						if(dv1.Table.Columns[i+1].ColumnName != dv[i]["chinesename"].ToString())
						{
							isNeedReload = true;
						}	
					}
				}
				else
				{
					isNeedReload = true;
				}
				if(isNeedReload)
				{
					// Called directly because btnLoad is hidden.
					this.btnLoad_Click(null,null);
				}
			}
		}

		private void btnCongfigKind_Click(object sender, System.EventArgs e)
		{
			// The dialog opens only when the current row has a chinesename value.
			TypeConfigForm tdlg = new TypeConfigForm();
			object obj = dgMain.GetValue("chinesename");
			if(obj != null)
			{
				tdlg.KindName = obj.ToString();
				tdlg.ShowDialog();
			}   
			
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Marks the selected rows deleted; SaveValue applies the deletions.
			dgMain.Delete();	
		}

		private void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo);
		}

		/// <summary>
		/// Rebuilds the definitions from the table's columns after the first. String columns get
		/// "字符串类型" and all other columns get "数字类型". AcceptChanges after a successful UpdateRows
		/// keeps a later save from treating these rows as added.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			DataView dv =_custBI.GetTableValue("");
			if(dv != null)
			{
				DataView dvold = (DataView)dgMain.DataSource;
				if(dvold != null)
				{
					// Iterates backwards because each Delete shifts the later indices.
					for(int i=dvold.Count-1;i>=0;i--)
					{
						dvold.Delete(i);
					}
				
					string tablename = _custBI.TableName;
					for(int i=1;i<dv.Table.Columns.Count;i++)
					{
						DataRowView rv = dvold.AddNew();
						if(dv.Table.Columns[i].DataType.Equals(typeof(string)))
						{
							rv["datatype"]    = "字符串类型";
							rv["description"] = "字符串类型";
						}
						else
						{
							rv["datatype"]    = "数字类型";
							rv["description"] = "数字类型";
						}
					
						rv["chinesename"] = dv.Table.Columns[i].ColumnName;
						rv["dbcolumnname"] = dv.Table.Columns[i].ColumnName;
						rv["dbobjectname"] = tablename;
						rv.EndEdit();
					}

					if(_dbcolumnbi.UpdateRows(dvold))
					{
						dvold.Table.AcceptChanges();
					}
				}
			}
		}

		private void btnCalculate_Click(object sender, System.EventArgs e)
		{
			if(!CanAccessFunction("自定义属性重新计算"))
				return;
			// Saving first lets the recalculation run against the current column structure; a
			// failed save skips it.
			if(this.SaveValue())
			{
				if(_custBI.RecalculateByCondition(null))
				{
					IsUpdated = true;
					if(MessageBox.Show("自定义项目重新计算成功，是否关闭","操作成功",MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						this.Close();
					}
				}
			}
		}
		
		/// <summary>
		/// Shows a message and returns false when the logged-in role lacks the function under
		/// "人员信息".
		/// </summary>
		private bool CanAccessFunction(string function)
		{
			if(!PrivilegeHelper.CanRoleAccessProcess(AppGlobalParams.loginBI.RoleID,"人员信息",function))
			{
				MessageBox.Show("你无权访问此功能，请联系管理员！");
				return false;
			}
			else
			{
				return true;
			}
		}			
	}
}
