// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. A column of a grid table: which data field it shows, how, and how its
// total is computed. Changes are handed to the grid, which shows them on its own DataGridView column.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXColumn
	{
		private string key;
		private string caption;
		private string dataMember;
		private bool visible = true;
		private int width = 100;
		private bool selectable = true;
		private EditType editType = EditType.TextBox;
		private ColumnType columnType = ColumnType.Text;
		private bool hasValueList;
		private GridEXValueListItemCollection valueList = new GridEXValueListItemCollection();
		private string formatString = "";
		private object defaultValue;
		private AggregateFunction aggregateFunction = AggregateFunction.None;
		private Type type = typeof(string);
		private GridEXDropDown dropDown;
		internal GridEXTable table;
		internal DataGridViewColumn view;

		public GridEXColumn(string key)
		{
			this.key = key;
			this.caption = key;
			valueList.Changed += new EventHandler(ValueList_Changed);
		}

		public string Key { get { return key; } }
		public int Index { get { return table == null ? -1 : table.Columns.IndexOf(this); } }

		public string Caption
		{
			get { return caption; }
			set { caption = value; if (view != null) view.HeaderText = value; }
		}

		public string DataMember
		{
			get { return dataMember; }
			set { if (dataMember != value) { dataMember = value; Structure(); } }
		}

		public bool Visible
		{
			get { return visible; }
			set { if (visible != value) { visible = value; Structure(); } }
		}

		public int Width
		{
			get { return view != null ? view.Width : width; }
			set { width = value; if (view != null) view.Width = Math.Max(value, view.MinimumWidth); }
		}

		/// <summary>False keeps the user from putting the cursor (and so an edit) in the column.</summary>
		public bool Selectable
		{
			get { return selectable; }
			set { selectable = value; if (view != null) view.ReadOnly = !value; }
		}

		public EditType EditType
		{
			get { return editType; }
			set { if (editType != value) { editType = value; Structure(); } }
		}

		public ColumnType ColumnType { get { return columnType; } set { columnType = value; } }

		public bool HasValueList
		{
			get { return hasValueList; }
			set { if (hasValueList != value) { hasValueList = value; Structure(); } }
		}

		public GridEXValueListItemCollection ValueList { get { return valueList; } }

		public string FormatString
		{
			get { return formatString; }
			set { formatString = value; if (view != null) view.DefaultCellStyle.Format = value; Totals(); }
		}

		/// <summary>The value a new row starts with in this column.</summary>
		public object DefaultValue { get { return defaultValue; } set { defaultValue = value; } }

		public AggregateFunction AggregateFunction
		{
			get { return aggregateFunction; }
			set { aggregateFunction = value; Totals(); }
		}

		/// <summary>The data type of the bound field.</summary>
		public Type Type { get { return type; } set { type = value; } }

		/// <summary>A drop-down list of rows the cell value is picked from.</summary>
		public GridEXDropDown DropDown
		{
			get { return dropDown; }
			set { if (dropDown != value) { dropDown = value; Structure(); } }
		}

		internal int InitialWidth { get { return width; } }

		private void ValueList_Changed(object sender, EventArgs e)
		{
			if (editType != EditType.TextBox) Structure();
		}

		private void Structure()
		{
			if (table != null) table.OnStructureChanged();
		}

		private void Totals()
		{
			if (table != null && table.grid != null) table.grid.InvalidateTotals();
		}
	}

	public class GridEXColumnCollection : CollectionBase
	{
		private GridEXTable table;

		internal GridEXColumnCollection(GridEXTable table)
		{
			this.table = table;
		}

		public GridEXColumn this[int index] { get { return (GridEXColumn)List[index]; } }

		/// <summary>The column with this key (case is ignored when no exact match exists), or null.</summary>
		public GridEXColumn this[string key]
		{
			get
			{
				foreach (GridEXColumn c in List)
					if (c.Key == key) return c;
				foreach (GridEXColumn c in List)
					if (string.Compare(c.Key, key, true) == 0) return c;
				return null;
			}
		}

		public GridEXColumn Add(string key)
		{
			GridEXColumn column = new GridEXColumn(key);
			List.Add(column);
			return column;
		}

		public int IndexOf(GridEXColumn column)
		{
			return List.IndexOf(column);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((GridEXColumn)value).table = table;
			table.OnStructureChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((GridEXColumn)value).table = null;
			table.OnStructureChanged();
		}

		protected override void OnClearComplete()
		{
			table.OnStructureChanged();
		}
	}
}
