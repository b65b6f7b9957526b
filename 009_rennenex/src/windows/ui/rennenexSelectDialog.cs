/*
 * Shows a modal picker over the rows returned by the assigned business object for a condition,
 * filters them in place from a search box, and hands the chosen IDs back to the caller. Callers
 * set BusinessInterface, Condition and optionally SearchText and AddNewForm before showing the
 * form, because Load reads them to build the grid. Choosing a row fills SelectIDs, sets the
 * business object's ID and closes with OK only when its Retrieve succeeds. The AcceptButton
 * switches between search and select as focus moves, and ProcessCmdKey routes Enter, arrow keys
 * and typing from that state.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using rennenex.business;
using rennenex.util;

namespace rennenex.windows.ui
{
	/// <summary>
	/// Summary description for rennenexSelectDialog.
	/// </summary>
	public class rennenexSelectDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnSearch;
        private rennenexDataGrid dataGrid;
        private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAddNew;
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Source of both the row list and the final Retrieve; if null, the grid stays empty and
		/// selecting does nothing.
		/// </summary>
		private	BusinessInterface bi;
		/// <summary>
		/// Passed unchanged to QueryByCondition on every load or reload.
		/// </summary>
		private string condition;
		private string searchtext;
		private System.Windows.Forms.Form addNewForm;
		/// <summary>
		/// First-column values of every highlighted row at the moment of selection, in view order.
		/// </summary>
		private	string[] ids;

		public rennenexSelectDialog()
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rennenex.windows.ui.rennenexSelectDialog));
			dataGrid = new rennenex.windows.ui.rennenexDataGrid();
			panel1 = new System.Windows.Forms.Panel();
			btnSearch = new System.Windows.Forms.Button();
			btnSelect = new System.Windows.Forms.Button();
			txtSearch = new System.Windows.Forms.TextBox();
			btnCancel = new System.Windows.Forms.Button();
			btnAddNew = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(dataGrid)).BeginInit();
			panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			dataGrid.AllowNavigation = false;
			dataGrid.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			dataGrid.BackColor = System.Drawing.Color.GhostWhite;
			dataGrid.BackgroundColor = System.Drawing.Color.GhostWhite;
			dataGrid.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			dataGrid.CaptionForeColor = System.Drawing.Color.Black;
			dataGrid.DataMember = "";
			dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			dataGrid.FlatMode = false;
			dataGrid.Font = new System.Drawing.Font(j.ah(""), 8F);
			dataGrid.ForeColor = System.Drawing.Color.MidnightBlue;
			dataGrid.GridLineColor = System.Drawing.Color.RoyalBlue;
			dataGrid.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			dataGrid.HeaderFont = new System.Drawing.Font(j.ah(""), 8F, System.Drawing.FontStyle.Bold);
			dataGrid.HeaderForeColor = System.Drawing.Color.Lavender;
			dataGrid.LinkColor = System.Drawing.Color.Teal;
			dataGrid.Location = new System.Drawing.Point(0, 40);
			dataGrid.Name = j.ah("ZABhAHQAYQBHAHIAaQBkAA==");
			dataGrid.ReadOnly = true;
			dataGrid.ReportTitle = "";
			dataGrid.RowHeaderColor = System.Drawing.Color.Black;
			dataGrid.RowHeaderColumnIndex = -1;
			dataGrid.Size = new System.Drawing.Size(498, 344);
			dataGrid.TabIndex = 0;
			dataGrid.TableStyle = null;
			dataGrid.TabStop = false;
			dataGrid.UseToolTip = false;
			dataGrid.DoubleClick += new System.EventHandler(this.rennenexSelectDialog_DoubleClick);
			dataGrid.CurrentCellChanged += new EventHandler(dataGrid_CurrentCellChanged);
			dataGrid.Enter += new System.EventHandler(this.dataGrid_Enter);
			// 
			// panel1
			// 
			panel1.Controls.Add(btnAddNew);
			panel1.Controls.Add(btnSearch);
			panel1.Controls.Add(btnSelect);
			panel1.Controls.Add(txtSearch);
			panel1.Dock = System.Windows.Forms.DockStyle.Top;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = j.ah("");
			panel1.Size = new System.Drawing.Size(498, 40);
			panel1.TabIndex = 1;
			// 
			// btnSearch
			// 
			btnSearch.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right;
			btnSearch.Image = ((System.Drawing.Image)(resources.GetObject(j.ah(""))));
			btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnSearch.Location = new System.Drawing.Point(384, 8);
			btnSearch.Name = j.ah("");
			btnSearch.Size = new System.Drawing.Size(24, 24);
			btnSearch.TabIndex = 15;
			btnSearch.TextAlign = System.Drawing.ContentAlignment.TopRight;
			btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnSelect
			// 
			btnSelect.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right;
			btnSelect.DialogResult = System.Windows.Forms.DialogResult.None;
			btnSelect.Location = new System.Drawing.Point(408, 8);
			btnSelect.Name = j.ah("");
			btnSelect.Size = new System.Drawing.Size(38, 24);
			btnSelect.TabIndex = 1;
			btnSelect.Text = j.ah("CZDpYg==");
			btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// txtSearch
			// 
			txtSearch.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			txtSearch.Location = new System.Drawing.Point(8, 8);
			txtSearch.Name = j.ah("");
			txtSearch.Size = new System.Drawing.Size(376, 21);
			txtSearch.TabIndex = 0;
			txtSearch.Text = "";
			txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(264, 120);
			btnCancel.Name = j.ah("");
			btnCancel.TabIndex = 16;
			btnCancel.Text = j.ah("");
			btnCancel.Visible = false;
			btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAddNew
			// 
			btnAddNew.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right;
			btnAddNew.Location = new System.Drawing.Point(448, 8);
			btnAddNew.Name = j.ah("");
			btnAddNew.Size = new System.Drawing.Size(40, 23);
			btnAddNew.TabIndex = 16;
			btnAddNew.Text = j.ah("sGWeWA==");
			btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
			// 
			// rennenexSelectDialog
			// 
			this.AcceptButton = btnSearch;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = btnCancel;
			this.ClientSize = new System.Drawing.Size(498, 384);
			this.Controls.Add(dataGrid);
			this.Controls.Add(panel1);
			this.Controls.Add(btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = j.ah("");
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = j.ah("CZDpYg==");
			this.Load += new System.EventHandler(this.rennenexSelectDialog_Load);
			((System.ComponentModel.ISupportInitialize)(dataGrid)).EndInit();
			panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public rennenex.business.BusinessInterface BusinessInterface
		{
			get{return bi;}
			set{bi = value;}
		}

		public string Condition
		{
			get{return condition;}
			set{condition = value;}
		}

		public string SearchText
		{
			get{return searchtext;}
			set{searchtext = value;}
		}

		public System.Windows.Forms.Form AddNewForm
		{
			get{return addNewForm;}
			set{addNewForm = value;}
		}

		public string[] SelectIDs
		{
			get{return ids;}
			set{ids = value;}
		}
		#region 事件处理程序
        /// <summary>
        /// Reloads the grid only when the query yields at least one row; a null or empty result
        /// leaves the previous DataSource in place.
        /// </summary>
        private void ResetDataSource()
		{
			if(bi != null)
			{
				DataView dw = bi.QueryByCondition(condition);
				
                if(dw != null && dw.Count > 0)
				{
					// Columns are removed from the underlying table from the end, so indices stay
					// valid; with 10 columns, indices 9, 8 and 7 go and 0 to 6 remain.
					if(dw.Table.Columns.Count > 7)
					{
						for( int i=dw.Table.Columns.Count-1; i >= 7; i--)
						{
							dw.Table.Columns.RemoveAt(i);
						}
					}
					this.dataGrid.DataSource = dw;
					this.dataGrid.Select(0);
				}
			}
		
		}
		/// <summary>
		/// SearchText is copied into the box before loading, so a preset text filters the freshly
		/// loaded rows at once.
		/// </summary>
		private void rennenexSelectDialog_Load(object sender, System.EventArgs e)
		{	
			if(addNewForm == null)
			{
				btnAddNew.Visible = false;
			}
			txtSearch.Text = this.searchtext;
			
            ResetDataSource();
		
		
			if(txtSearch.Text.Length > 0)
			{
				btnSearch_Click(null, null);
			}
		}

		/// <summary>
		/// Filters the already loaded view instead of querying again; a blank search clears
		/// RowFilter and shows every row.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			searchtext = txtSearch.Text;
            if (dataGrid.DataSource != null )
			{
				DataView dw = (DataView)dataGrid.DataSource;
				string queryString = "";
                
                if(searchtext.Trim().Length != 0 )
				{
					foreach(DataColumn dc in dw.Table.Columns)
					{
                        // Only columns whose data type name passes this test get a term, so other
                        // columns are never searched.
                        if (dc.DataType.Name.IndexOf(j.ah("")) > -1)
						{
							// Wrapping brackets, asterisks and percent signs in brackets makes
							// them literal in a DataView filter, and doubled single quotes keep
							// the text inside its quoted value.
							queryString += dc.ColumnName + j.ah("") + System.Text.RegularExpressions.Regex.Replace(searchtext, @"[\[\]*%]", "[$0]").Replace("'", "''") + j.ah("JQAnACAAbwByACAA");
						}
					}
					if(queryString.Length > 0)
					{
						// Every term ends with the same suffix, so this single cut after the loop
						// affects only the last term.
						queryString = queryString.Remove(queryString.Length - 3, 3);
					}
				}
				dw.RowFilter = queryString;
			}
			dataGrid.Focus();
			if(dataGrid.Count > 0)
			{
    			dataGrid.Select(0);
            }
			
		}

		/// <summary>
		/// Reads the current view, so only rows that pass the active filter can be returned.
		/// </summary>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			if(dataGrid.Count > 0)
			{
				DataView dw = (DataView)dataGrid.DataSource;
				ArrayList al = new ArrayList();
				for(int i = 0; i < dw.Count; i++)
				{
					if(dataGrid.IsSelected(i))
					{
						al.Add(dw[i][0].ToString());
					}
				}
				this.ids = (string[])al.ToArray(typeof(string));
				
				// The ID used for Retrieve comes from the current cell's row, which may differ
				// from the highlighted rows gathered above.
				bi.IDValue = this.dataGrid[dataGrid.CurrentCell.RowNumber, 0].ToString();
				// A failed Retrieve keeps the dialog open with its state unchanged.
				if(bi.Retrieve())
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			else
			{
				// With no rows, focus returns to the search text, selected so the next keystroke
				// replaces it.
				txtSearch.Focus();
				txtSearch.SelectAll();
			}
		}

		/// <summary>
		/// Whichever control has focus decides what Enter does; ProcessCmdKey checks this field.
		/// </summary>
		private void dataGrid_Enter(object sender, System.EventArgs e)
		{
			AcceptButton = btnSelect;
		}

		private void txtSearch_Enter(object sender, System.EventArgs e)
		{
			AcceptButton = btnSearch;
		}

		/// <summary>
		/// Returns false in every branch without calling the base, so the key still reaches
		/// whichever control now has focus.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
			const int WM_KEYDOWN = 0x100;
			const int WM_SYSKEYDOWN = 0x104;
			
			if((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN)) 
			{
				switch(keyData) 
				{
					case Keys.Enter :
						if(AcceptButton == btnSelect)
						{
							this.btnSelect_Click(null, null);
							return true;
						}
						break;
					case Keys.Left:
					case Keys.Right:
					case Keys.Up:
					case Keys.Down:
						if(AcceptButton != btnSelect)
						{
							this.dataGrid.Focus();
						}
						break;
					// Any other key pulls focus to the search box, so typing over the grid goes
					// into the search.
					default:
						if(!txtSearch.Focused)
						{
							this.txtSearch.Focus();
						}
						break;
				}
				return false;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Keeps the highlight on the row of the current cell, which is what the select handler
		/// reads.
		/// </summary>
		private void dataGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			dataGrid.Select(dataGrid.CurrentCell.RowNumber);
		}

		private void rennenexSelectDialog_DoubleClick(object sender, EventArgs e)
		{
			dataGrid.Select(dataGrid.CurrentRowIndex);
			btnSelect_Click(null, null);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// After the add form closes with OK, the list is reloaded from the condition so new
		/// records can appear.
		/// </summary>
		private void btnAddNew_Click(object sender, EventArgs e)
		{
			if(addNewForm != null)
			{
				if(addNewForm.ShowDialog() == DialogResult.OK)
				{
					ResetDataSource();
				}
			}		
		}
	}
}
