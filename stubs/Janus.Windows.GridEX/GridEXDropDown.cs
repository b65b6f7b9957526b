// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. A drop-down list of rows for a grid column: the column's cells pick
// their value (ValueMember) from these rows, and the picked row is the drop-down's current row, read
// with GetValue when SelectionChanged is raised.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXDropDown : Component
	{
		private object dataSource;
		private GridEXTable rootTable;
		private string valueMember;
		private string displayMember;
		private int position = -1;

		public event EventHandler SelectionChanged;

		/// <summary>A DataView or DataTable (any list works); with no RootTable yet the structure is taken from it.</summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				position = -1;
				if (value != null && rootTable == null) rootTable = GridEX.BuildTable(value);
			}
		}

		/// <summary>The drop-down's columns, one per field of its DataSource.</summary>
		public GridEXTable RootTable { get { return rootTable; } }

		/// <summary>The field whose value is written into the grid cell.</summary>
		public string ValueMember { get { return valueMember; } set { valueMember = value; } }

		/// <summary>The field shown for the picked row (ValueMember when empty).</summary>
		public string DisplayMember { get { return displayMember; } set { displayMember = value; } }

		internal IList List { get { return dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList; } }

		internal void SelectPosition(int index)
		{
			IList list = List;
			if (list == null || index >= list.Count) index = -1;
			if (index == position) return;
			position = index;
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}

		/// <summary>Picks the first row whose ValueMember field holds this value.</summary>
		internal void SelectValue(object value)
		{
			IList list = List;
			PropertyDescriptor pd = list == null ? null : ListBindingHelper.GetListItemProperties(dataSource).Find(valueMember, true);
			if (pd == null) return;
			for (int i = 0; i < list.Count; i++)
				if (GridEX.SameValue(pd.GetValue(list[i]), value)) { SelectPosition(i); return; }
			SelectPosition(-1);
		}

		/// <summary>The value of the picked row in a field, null when no row is picked.</summary>
		public object GetValue(string columnKey)
		{
			IList list = List;
			if (list == null || position < 0 || position >= list.Count) return null;
			PropertyDescriptor pd = ListBindingHelper.GetListItemProperties(dataSource).Find(columnKey, true);
			if (pd == null) throw new ArgumentException("没有这个列: " + columnKey, "columnKey");
			return pd.GetValue(list[position]);
		}
	}
}
