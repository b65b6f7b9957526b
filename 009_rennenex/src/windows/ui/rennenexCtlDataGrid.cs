/*
 * A data grid that lays a caller-supplied control over the current cell of chosen columns.
 * SetColumnControl registers one control per column name and hides it. Each current-cell change or
 * scroll hides the previous control and works out the new cell's column name. If a control is
 * registered for that column, the cell value is loaded into the control and the control is placed
 * over the cell. Edits made in the visible control are written straight back to the cell.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 可以给列指定编辑控件的数据表格：当前单元格在该列时，控件显示在单元格上，选择的值写回单元格
	/// </summary>
	public class rennenexCtlDataGrid : rennenexDataGrid
	{
		/// <summary>
		/// Maps a column mapping name to its editor control.
		/// </summary>
		private Hashtable _htColumnControls = new Hashtable();
		private Control _currentControl;
		/// <summary>
		/// True while ShowColumnControl loads a cell value into the control, so the change events
		/// this raises are not written back to the cell.
		/// </summary>
		private bool _bSetting = false;

		public rennenexCtlDataGrid()
		{
			this.Scroll += new EventHandler(rennenexCtlDataGrid_Scroll);
		}

		private void rennenexCtlDataGrid_Scroll(object sender, EventArgs e)
		{
			ShowColumnControl();
		}

		/// <summary>
		/// 指定列的编辑控件
		/// </summary>
		public void SetColumnControl(string columnName, Control ctl)
		{
			// Registering the same control for a column again returns here, so its change handlers
			// are not attached twice.
			if(_htColumnControls[columnName] == ctl)
			{
				return;
			}
			_htColumnControls[columnName] = ctl;
			ctl.Visible = false;
			if(!this.Controls.Contains(ctl))
			{
				this.Controls.Add(ctl);
			}
			if(ctl is ComboBox)
			{
				((ComboBox)ctl).SelectedIndexChanged += new EventHandler(control_ValueChanged);
			}
			ctl.TextChanged += new EventHandler(control_ValueChanged);
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			ShowColumnControl();
		}

		private string GetColumnName(int column)
		{
			DataView dv = this.DataSource == null ? null : ((CurrencyManager)this.BindingContext[this.DataSource, this.DataMember]).List as DataView;
			if(dv == null)
			{
				return null;
			}
			// A table style named after the table decides the column order when one exists;
			// otherwise the index is taken as the DataTable's own column index.
			DataGridTableStyle ts = this.TableStyles[dv.Table.TableName];
			if(ts != null && ts.GridColumnStyles.Count > column)
			{
				return ts.GridColumnStyles[column].MappingName;
			}
			if(dv.Table.Columns.Count > column)
			{
				return dv.Table.Columns[column].ColumnName;
			}
			return null;
		}

		private void ShowColumnControl()
		{
			if(_currentControl != null)
			{
				_currentControl.Visible = false;
				_currentControl = null;
			}
			if(this.Count == 0)
			{
				return;
			}
			DataGridCell cell = this.CurrentCell;
			string columnName = GetColumnName(cell.ColumnNumber);
			Control ctl = columnName == null ? null : _htColumnControls[columnName] as Control;
			if(ctl == null || cell.RowNumber >= this.Count)
			{
				return;
			}
			Rectangle rc = this.GetCurrentCellBounds();
			// A zero width means the cell is not visible, for example after scrolling, so the
			// control stays hidden.
			if(rc.Width <= 0)
			{
				return;
			}
			_bSetting = true;
			string value = this[cell].ToString();
			if(ctl is ComboBox && ((ComboBox)ctl).DropDownStyle == ComboBoxStyle.DropDownList)
			{
				ComboBox cb = (ComboBox)ctl;
				int index = cb.FindStringExact(value);
				// A value missing from a fixed list gives index -1, which leaves the combo blank.
				cb.SelectedIndex = index;
			}
			else
			{
				ctl.Text = value;
			}
			_bSetting = false;
			ctl.Bounds = rc;
			ctl.Visible = true;
			ctl.BringToFront();
			_currentControl = ctl;
		}

		private void control_ValueChanged(object sender, EventArgs e)
		{
			if(_bSetting || sender != _currentControl || this.Count == 0)
			{
				return;
			}
			DataGridCell cell = this.CurrentCell;
			// The cell is written only when the text differs, so unchanged values are not written
			// back.
			if(!this[cell].ToString().Equals(_currentControl.Text))
			{
				this[cell] = _currentControl.Text;
			}
		}
	}
}
