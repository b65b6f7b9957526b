// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. The event arguments of the grid events the forms handle.
using System;
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
	/// <summary>Raised before an edited cell value is written; Value may be replaced, Cancel keeps the old value.</summary>
	public class UpdatingCellEventArgs : CancelEventArgs
	{
		private GridEXColumn column;
		private object value;

		public UpdatingCellEventArgs(GridEXColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public GridEXColumn Column { get { return column; } }
		public object Value { get { return value; } set { this.value = value; } }
	}

	public delegate void UpdatingCellEventHandler(object sender, UpdatingCellEventArgs e);

	/// <summary>Raised when a cell is about to enter edit mode; Cancel keeps it read-only.</summary>
	public class EditingCellEventArgs : CancelEventArgs
	{
		private GridEXColumn column;

		public EditingCellEventArgs(GridEXColumn column)
		{
			this.column = column;
		}

		public GridEXColumn Column { get { return column; } }
	}

	public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);

	/// <summary>Names the row an action (a double click) happened on.</summary>
	public class RowActionEventArgs : EventArgs
	{
		private GridEXRow row;

		public RowActionEventArgs(GridEXRow row)
		{
			this.row = row;
		}

		public GridEXRow Row { get { return row; } }
	}

	public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
}
