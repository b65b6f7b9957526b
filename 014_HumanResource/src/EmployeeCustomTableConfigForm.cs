/*
 * Edits the column definitions of a custom employee table in a grid and turns those edits into
 * database schema changes. On load, it binds the structure view from the custom-table business
 * object and shows only the name, type and default value columns. If the live table's columns
 * after the first two differ from the definition rows, it rebuilds the rows from the live table.
 * Saving applies renames and type changes, then additions, then deletions inside one transaction,
 * and afterwards writes the definition rows through the column-definition business object. Errors
 * raised by either business object are shown in message boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace HumanResource
{
	public class EmployeeCustomTableConfigForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private System.Windows.Forms.Button btnCongfigKind;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnCalculate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox txtModulename;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The setter below can replace this object, but only before Load, because Load subscribes
		/// to its error event and reads its structure.
		/// </summary>
		humanresource.business.bi.EmployeeCustomTableBI _custBI = humanresource.business.ABusinessFactory.BusinessFactory.CreateEmployeeCustomTableBI();

		humanresource.business.bi.ColumnDefinitionBI _dbcolumnbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateColumnDefinitionBI();
		/// <summary>
		/// Set to true after a successful save or recalculation, so the caller can check it after
		/// the dialog closes.
		/// </summary>
		public bool IsUpdated = false;

		public EmployeeCustomTableConfigForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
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
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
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
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtModulename = new System.Windows.Forms.TextBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(584, 16);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "取消";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
			this.btnLoad.Location = new System.Drawing.Point(184, 16);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.TabIndex = 4;
			this.btnLoad.Text = "列载入";
			this.btnLoad.Visible = false;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
			this.dgMain.FilterText = "";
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
			this.dgMain.Location = new System.Drawing.Point(0, 48);
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(674, 367);
			this.dgMain.TabIndex = 2;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 16);
			this.label1.Name = "label1";
			this.label1.TabIndex = 3;
			this.label1.Text = "表名：";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtModulename);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(674, 48);
			this.panel2.TabIndex = 4;
			// 
			// txtModulename
			// 
			this.txtModulename.Location = new System.Drawing.Point(104, 16);
			this.txtModulename.Name = "txtModulename";
			this.txtModulename.Size = new System.Drawing.Size(536, 21);
			this.txtModulename.TabIndex = 4;
			this.txtModulename.Text = "";
			// 
			// EmployeeCustomTableConfigForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(674, 463);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "EmployeeCustomTableConfigForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "属性配置";
			this.Load += new System.EventHandler(this.EmployeeCustomTableConfigForm_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public humanresource.business.bi.EmployeeCustomTableBI EmployeeCustomTableBI
		{
			set
			{
				_custBI = value;
			}
		}

		/// <summary>
		/// Each definition row pairs an edited value with a stored value: chinesename against
		/// dbcolumnname for the name, and datatype against description for the type. A difference
		/// between them marks a change. The first failure rolls back the transaction and returns
		/// false.
		/// </summary>
		private bool SaveValue()
		{
			DataView dv = (DataView)dgMain.DataSource;
			
			string tablename = _custBI.TableName;

			try
			{	
				rennenex.db.DBAccessFactory.GetDBAccess().BeginTransaction();
				//修改长度和列名
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i=0;i<dv.Count;i++)
				{
					if (dv[i]["chinesename"].ToString()!=dv[i]["dbcolumnname"].ToString())
					{
						if (!_custBI.RenameColumn(dv[i]["dbcolumnname"].ToString(),dv[i]["chinesename"].ToString()))
						{
							rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
							return false;
						}
						else
						{
							// The stored name is synced right away, so a type change on the same
							// row is applied to the column under its new name.
							dv[i]["dbcolumnname"] = dv[i]["chinesename"];
						}
					}
					if (dv[i]["datatype"].ToString()!=dv[i]["description"].ToString())
					{
						
						if (!_custBI.ChangeColumnType(dv[i]["dbcolumnname"].ToString(),dv[i]["datatype"].ToString()))
						{
							rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
							return false;
						}
						else
						{
							dv[i]["description"] = dv[i]["datatype"];
						}
					}
				}

				//增加列
				dv.RowStateFilter= DataViewRowState.Added;
				// Rows with an empty name or type are deleted instead of added. Deleting an Added
				// row removes it from the view, so i is decremented to recheck the shifted row.
				// For example, with rows [A, blank, C], deleting the blank at i=1 leaves [A, C],
				// and C is then handled at i=1.
				for (int i=0;i<dv.Count;i++)
				{
					if (dv[i]["chinesename"].ToString().Length>0 && dv[i]["datatype"].ToString().Length>0 )
					{					
						if (_custBI.ADDColumn(dv[i]["chinesename"].ToString(),dv[i]["datatype"].ToString(),null))
						{
							dv[i]["description"] = dv[i]["datatype"];
							dv[i]["dbcolumnname"] = dv[i]["chinesename"];
							dv[i]["dbobjectname"] = tablename;
						}				
						else
						{
							rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
							return false;
						}
					}
					else
					{
						dv.Delete(i);
						i--;
					}
				}
				//删除列
				dv.RowStateFilter= DataViewRowState.Deleted;
				// Under the Deleted filter the view exposes original values. Rows with no stored
				// name never existed in the database, so they are skipped.
				for (int i=0;i<dv.Count;i++)
				{
					if (dv[i]["dbcolumnname"].ToString().Length>0)
					{			
						if (!_custBI.DeleteColumn(dv[i]["dbcolumnname"].ToString()))
						{
							rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
							return false;
						}
					}
				}
				dv.RowStateFilter = DataViewRowState.CurrentRows;
				
				// The definition rows are written after the schema transaction commits. The salary
				// view is refreshed only if that write succeeds, but IsUpdated and the true result
				// do not depend on it.
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(true);
				if (_dbcolumnbi.UpdateRows(dv))
				{
					// 更新薪资中使用到的视图
					_custBI.UpdateSalaryView();
				}
				IsUpdated = true;
				return true;

			}
			catch
			{
				// Any exception rolls back and returns false without showing a message.
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
				return false;
			}
		}


		/// <summary>
		/// The form closes only when saving succeeds; otherwise it stays open with the edits
		/// intact.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			_custBI.ModuleName = this.txtModulename.Text;
			if (SaveValue())
				Close();
		}

		private void EmployeeCustomTableConfigForm_Load(object sender, System.EventArgs e)
		{
			_custBI.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(this.OnFireBusinessError);
			_dbcolumnbi.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(this.OnFireBusinessError);
			this.txtModulename.Text = _custBI.ModuleName;
			DataView dv =  _custBI.GatTableStructure();

			dgMain.DataSource = dv;
			dgMain.RetrieveStructure();

			// Every column is hidden first, so that only the three columns made visible below can
			// be seen or edited.
			for (int i=0;i<dgMain.RootTable.Columns.Count;i++)
				dgMain.RootTable.Columns[i].Visible= false;

			dgMain.RootTable.Columns["chinesename"].Visible = true;
			dgMain.RootTable.Columns["datatype"].Visible = true;
			dgMain.RootTable.Columns["datatype"].EditType = Janus.Windows.GridEX.EditType.Combo;
			dgMain.RootTable.Columns["datatype"].HasValueList = true;
			Janus.Windows.GridEX.GridEXValueListItemCollection glist = dgMain.RootTable.Columns["datatype"].ValueList;
			glist.Add(new Janus.Windows.GridEX.GridEXValueListItem("字符串类型","字符串类型"));
			glist.Add(new Janus.Windows.GridEX.GridEXValueListItem("小类类型","小类类型"));
			glist.Add(new Janus.Windows.GridEX.GridEXValueListItem("日期类型","日期类型"));
            glist.Add(new Janus.Windows.GridEX.GridEXValueListItem("整数类型", "整数类型"));
			glist.Add(new Janus.Windows.GridEX.GridEXValueListItem("数字类型","数字类型"));
			glist.Add(new Janus.Windows.GridEX.GridEXValueListItem("长文本","长文本"));
			dgMain.RootTable.Columns["datatype"].DefaultValue = "字符串类型";
			dgMain.RootTable.Columns["defaultvalue"].Visible = true;

			// The first two columns of the value table are not custom columns. Example: a live
			// table with 5 columns matches only 3 definition rows whose names equal columns 2 to 4
			// in the same order. Any count or name mismatch triggers a rebuild.
			DataView dv2 = _custBI.GetTableValue("");

			if (dv2 != null && dv != null)
			{

				bool changeColumn = false;
				if (dv2.Table.Columns.Count-2 == dv.Count)
				{
					for (int i=0;i<dv.Count;i++)
					{
						if (dv2.Table.Columns[i+2].ColumnName != dv[i]["chinesename"].ToString())
							changeColumn = true;
					}

				}
				else
					changeColumn = true;
				if (changeColumn)
				{
					this.btnLoad_Click(null,null);
				}
			}


		}

		private void btnCongfigKind_Click(object sender, System.EventArgs e)
		{
			TypeConfigForm tf = new TypeConfigForm();
			// If the grid has no current row, the value is null and no dialog opens.
			object kind = dgMain.GetValue("chinesename");
			if (kind != null)
			{
				tf.KindName = kind.ToString();
				tf.ShowDialog();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// This only marks the selected rows as deleted in the view; the real columns are
			// dropped when SaveValue processes the Deleted rows.
			dgMain.Delete();
		}

		private void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo);
		}

		/// <summary>
		/// Also called from Load with null arguments. Rebuilds the definition rows from the live
		/// table, skipping its first two columns.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			DataView dv2 = _custBI.GetTableValue("");
			if (dv2 != null)
			{
				DataView dv1 = (DataView)dgMain.DataSource;
				if (dv1 != null)
				{
					// Deleting from the last row backwards keeps the lower indices valid while
					// rows leave the view.
					for (int i=dv1.Count-1;i>=0;i--)
					{
						dv1.Delete(i);
					}

					string Tablename = _custBI.TableName;
					for (int i=2;i<dv2.Table.Columns.Count;i++)
					{
						DataRowView dr = dv1.AddNew();
						// A string column maps to the string type, and every other data type maps
						// to the number type.
						if (dv2.Table.Columns[i].DataType.Equals(typeof(string)))
						{
							dr["datatype"] = "字符串类型";
							dr["description"] = "字符串类型";
						}
						else
						{
							dr["datatype"] = "数字类型";
							dr["description"] = "数字类型";
						}
						// The edited and stored fields are set to equal values, so SaveValue sees
						// no rename or type change for these rows.
						dr["chinesename"] = dv2.Table.Columns[i].ColumnName;
						dr["dbcolumnname"] = dv2.Table.Columns[i].ColumnName;
						dr["dbobjectname"] = Tablename;
						dr.EndEdit();
					}
					//更新到数据库。
					if (_dbcolumnbi.UpdateRows(dv1))
					{
						// Accepting changes after a successful write stops a later save from
						// treating these rows as added or deleted.
						dv1.Table.AcceptChanges();
					}
				}	
			}
		
		}

		private void btnCalculate_Click(object sender, System.EventArgs e)
		{
			// The permission check runs first, and recalculation runs only after a successful
			// save.
			if (!CanAccessFunction("自定义属性重新计算")) return;
			if (SaveValue())
			{
				if (_custBI.RecalculateByCondition(null))
				{
					IsUpdated = true;
					if (MessageBox.Show("自定义项目重新计算成功，是否关闭","操作成功",MessageBoxButtons.YesNo) == DialogResult.Yes)
						Close();
				}
			}
			
		}
        /// <summary>
        /// 判断登录人员的角色是否有权限访问指定功能
        /// </summary>
        /// <returns>有权限访问指定功能时返回 true</returns>
        private bool CanAccessFunction(string function)
        {
            // The check uses the login role against a fixed process name; when access is denied,
            // the user is told and the caller stops.
            if (!rennenex.privilege.PrivilegeHelper.CanRoleAccessProcess(rennenex.util.system.AppGlobalParams.loginBI.RoleID, "自定义功能三", function))
            {
                MessageBox.Show("你无权访问此功能，请联系管理员！");
                return false;
            }
            return true;
        }

    }
}
