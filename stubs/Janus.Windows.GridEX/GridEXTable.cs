// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. The table layout of a grid: its columns and, in column-set layout,
// the captioned groups of columns shown side by side.
using System;
using System.Collections;

namespace Janus.Windows.GridEX
{
	public class GridEXTable
	{
		private GridEXColumnCollection columns;
		private GridEXColumnSetCollection columnSets;
		private CellLayoutMode cellLayoutMode = CellLayoutMode.UseColumns;
		private InheritableBoolean columnSetHeaders = InheritableBoolean.Default;
		private int columnSetRowCount = 1;
		internal GridEX grid;

		public GridEXTable()
		{
			columns = new GridEXColumnCollection(this);
			columnSets = new GridEXColumnSetCollection(this);
		}

		public GridEXColumnCollection Columns { get { return columns; } }
		public GridEXColumnSetCollection ColumnSets { get { return columnSets; } }

		public CellLayoutMode CellLayoutMode
		{
			get { return cellLayoutMode; }
			set { if (cellLayoutMode != value) { cellLayoutMode = value; OnStructureChanged(); } }
		}

		/// <summary>Whether the captions of the column sets are shown above the column headers.</summary>
		public InheritableBoolean ColumnSetHeaders
		{
			get { return columnSetHeaders; }
			set { if (columnSetHeaders != value) { columnSetHeaders = value; OnStructureChanged(); } }
		}

		public int ColumnSetRowCount { get { return columnSetRowCount; } set { columnSetRowCount = value; } }

		internal bool UsesColumnSets { get { return cellLayoutMode == CellLayoutMode.UseColumnSets && columnSets.Count > 0; } }

		internal void OnStructureChanged()
		{
			if (grid != null) grid.OnStructureChanged();
		}
	}

	/// <summary>A captioned group of columns laid out side by side.</summary>
	public class GridEXColumnSet
	{
		private string caption = "";
		private int columnCount = 1;
		private GridEXTable table;
		// columns of the set, each with the slot (column position in the set) it was placed at
		internal ArrayList columns = new ArrayList();
		internal ArrayList slots = new ArrayList();

		internal GridEXColumnSet(GridEXTable table)
		{
			this.table = table;
		}

		public string Caption { get { return caption; } set { caption = value; table.OnStructureChanged(); } }
		public int ColumnCount { get { return columnCount; } set { columnCount = value; } }

		/// <summary>Places a column in the set at the given row and column slot.</summary>
		public void Add(GridEXColumn column, int row, int col, int rowSpan, int colSpan)
		{
			if (column == null) throw new ArgumentNullException("column");
			columns.Add(column);
			slots.Add(col);
			table.OnStructureChanged();
		}

		/// <summary>The set's columns in slot order.</summary>
		internal GridEXColumn[] OrderedColumns()
		{
			GridEXColumn[] result = (GridEXColumn[])columns.ToArray(typeof(GridEXColumn));
			int[] keys = (int[])slots.ToArray(typeof(int));
			Array.Sort(keys, result);
			return result;
		}
	}

	public class GridEXColumnSetCollection : CollectionBase
	{
		private GridEXTable table;

		internal GridEXColumnSetCollection(GridEXTable table)
		{
			this.table = table;
		}

		public GridEXColumnSet this[int index] { get { return (GridEXColumnSet)List[index]; } }

		public GridEXColumnSet Add()
		{
			GridEXColumnSet set = new GridEXColumnSet(table);
			List.Add(set);
			table.OnStructureChanged();
			return set;
		}
	}
}
