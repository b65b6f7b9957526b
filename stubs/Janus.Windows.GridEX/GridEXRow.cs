// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. A row of the grid and its cells, read from and written to the
// DataGridView row that shows it.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXRow
	{
		private GridEX grid;
		private DataGridViewRow view;
		private GridEXCellCollection cells;

		internal GridEXRow(GridEX grid, DataGridViewRow view)
		{
			this.grid = grid;
			this.view = view;
			cells = new GridEXCellCollection(this);
		}

		internal GridEX Grid { get { return grid; } }
		internal DataGridViewRow View { get { return view; } }

		/// <summary>Record for a data row, NewRecord for the empty row new records are typed into.</summary>
		public RowType RowType { get { return view.IsNewRow ? RowType.NewRecord : RowType.Record; } }

		/// <summary>The bound list item (a DataRowView for a DataView or DataTable source).</summary>
		public object DataRow { get { return view.Tag; } }

		public int Position { get { return view.Index; } }

		public GridEXCellCollection Cells { get { return cells; } }
	}

	public class GridEXCell
	{
		private GridEXRow row;
		private GridEXColumn column;

		internal GridEXCell(GridEXRow row, GridEXColumn column)
		{
			this.row = row;
			this.column = column;
		}

		public object Value
		{
			get { return row.Grid.ReadCell(row.View, column); }
			set { row.Grid.WriteCell(row.View, column, value); }
		}

		/// <summary>The value as the grid shows it.</summary>
		public string Text { get { return row.Grid.CellText(row.View, column); } }
	}

	public class GridEXCellCollection
	{
		private GridEXRow row;

		internal GridEXCellCollection(GridEXRow row)
		{
			this.row = row;
		}

		public GridEXCell this[string key]
		{
			get
			{
				GridEXColumn column = row.Grid.RootTable == null ? null : row.Grid.RootTable.Columns[key];
				if (column == null) throw new ArgumentException("没有这个列: " + key, "key");
				return new GridEXCell(row, column);
			}
		}
	}

	/// <summary>A selected row of the grid.</summary>
	public class GridEXSelectedItem
	{
		private GridEXRow row;

		internal GridEXSelectedItem(GridEXRow row)
		{
			this.row = row;
		}

		public GridEXRow GetRow()
		{
			return row;
		}
	}

	public class GridEXSelectedItemCollection : ReadOnlyCollectionBase
	{
		internal GridEXSelectedItemCollection(ArrayList items)
		{
			InnerList.AddRange(items);
		}

		public GridEXSelectedItem this[int index] { get { return (GridEXSelectedItem)InnerList[index]; } }
	}
}
