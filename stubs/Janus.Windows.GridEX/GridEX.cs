// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. This GridEX is built on Windows Forms' own DataGridView: it binds a
// DataView or DataTable, shows, edits, adds and deletes its rows, raises the grid events the forms
// handle, and shows a total row, column-set captions and a record navigator when asked to.
// The DataGridView is filled row by row and every edit is written back to the bound list item
// (BeginEdit while the row is edited, EndEdit when the record is left), because Mono's
// DataGridView fails on its new-record row when it is bound to the list itself.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEX : UserControl, ISupportInitialize
	{
		/// <summary>The DataGridView that shows the rows; it turns Enter into Tab when asked to.</summary>
		internal class View : DataGridView
		{
			internal GridEX owner;

			protected override bool ProcessDialogKey(Keys keyData)
			{
				if ((keyData & Keys.KeyCode) == Keys.Enter && owner.enterKeyBehavior == EnterKeyBehavior.NextCell)
					return ProcessTabKey(Keys.Tab);
				return base.ProcessDialogKey(keyData);
			}

			protected override bool ProcessDataGridViewKey(KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter && owner.enterKeyBehavior == EnterKeyBehavior.NextCell)
					return ProcessTabKey(Keys.Tab);
				return base.ProcessDataGridViewKey(e);
			}
		}

		internal readonly View grid;
		private readonly Panel totalBar;
		private readonly Panel navigator;
		private readonly Label navigatorLabel;

		private object dataSource;
		private IList list;
		private IBindingList boundList;
		private PropertyDescriptorCollection properties;
		private bool syncing;
		private GridEXTable rootTable;
		private bool structureDirty;
		private bool rebuildPosted;
		private bool building;
		private bool initializing;
		private bool writing;
		private bool validating;
		private int dirtyRow = -1;
		private object editStartValue;
		private string lastSelection;
		private bool selectionPosted;
		private DataGridViewCell pendingCell;
		private bool pendingCancel;
		private int pendingDropDownColumn = -1;
		private int addedRow = -1;
		private int recordRow = -1;
		private object pendingValue;

		private InheritableBoolean allowEdit = InheritableBoolean.Default;
		private InheritableBoolean allowAddNew = InheritableBoolean.Default;
		private InheritableBoolean allowDelete = InheritableBoolean.Default;
		private InheritableBoolean rowHeaders = InheritableBoolean.Default;
		private InheritableBoolean totalRow = InheritableBoolean.Default;
		private InheritableBoolean hideColumnsWhenGrouped = InheritableBoolean.Default;
		private BorderStyle borderStyle = BorderStyle.Sunken;
		private SelectionMode selectionMode = SelectionMode.SingleSelection;
		private NewRowPosition newRowPosition = NewRowPosition.BottomRow;
		private GroupTotals groupTotals = GroupTotals.Never;
		private GroupMode groupMode = GroupMode.Default;
		private ThemedArea themedAreas = ThemedArea.None;
		private EnterKeyBehavior enterKeyBehavior = EnterKeyBehavior.None;
		private bool alternatingColors;
		private bool acceptsEscape = true;
		private bool recordNavigator;
		private string recordNavigatorText = "Record:|of";
		private bool groupByBoxVisible = true;
		private string groupByBoxInfoText = "";
		private Color gridLineColor = SystemColors.ControlDark;
		private GridEXFormatStyle headerFormatStyle = new GridEXFormatStyle();
		private GridEXFormatStyle alternatingRowFormatStyle = new GridEXFormatStyle();
		private GridEXFormatStyle groupByBoxFormatStyle = new GridEXFormatStyle();
		private GridEXFormatStyle groupByBoxInfoFormatStyle = new GridEXFormatStyle();
		private GridEXFormatStyle groupRowFormatStyle = new GridEXFormatStyle();
		private GridEXFormatStyle cardColumnHeaderFormatStyle = new GridEXFormatStyle();
		private GridEXControlStyle controlStyle = new GridEXControlStyle();
		private GridEXControlStyle editorsControlStyle = new GridEXControlStyle();

		public event UpdatingCellEventHandler UpdatingCell;
		public event EditingCellEventHandler EditingCell;
		public event CancelEventHandler UpdatingRecord;
		public event CancelEventHandler AddingRecord;
		public event EventHandler SelectionChanged;
		public event EventHandler CurrentCellChanged;
		public event RowActionEventHandler RowDoubleClick;

		public GridEX()
		{
			grid = new View();
			grid.owner = this;
			grid.Dock = DockStyle.Fill;
			grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			grid.AutoGenerateColumns = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.AllowUserToResizeRows = false;
			grid.EnableHeadersVisualStyles = false;
			grid.RowHeadersWidth = 24;
			grid.CurrentCellChanged += new EventHandler(Grid_CurrentCellChanged);
			grid.SelectionChanged += new EventHandler(Grid_SelectionChanged);
			grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(Grid_CellBeginEdit);
			grid.CellValidating += new DataGridViewCellValidatingEventHandler(Grid_CellValidating);
			grid.CellValueChanged += new DataGridViewCellEventHandler(Grid_CellValueChanged);
			grid.Leave += new EventHandler(Grid_Leave);
			grid.UserAddedRow += new DataGridViewRowEventHandler(Grid_UserAddedRow);
			grid.UserDeletingRow += new DataGridViewRowCancelEventHandler(Grid_UserDeletingRow);
			grid.DefaultValuesNeeded += new DataGridViewRowEventHandler(Grid_DefaultValuesNeeded);
			grid.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
			grid.CellDoubleClick += new DataGridViewCellEventHandler(Grid_CellDoubleClick);
			grid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(Grid_EditingControlShowing);
			grid.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
			grid.CellPainting += new DataGridViewCellPaintingEventHandler(Grid_CellPainting);
			grid.Paint += new PaintEventHandler(Grid_Paint);
			grid.Scroll += new ScrollEventHandler(Grid_LayoutChanged);
			grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(Grid_LayoutChanged);
			grid.RowHeadersWidthChanged += new EventHandler(Grid_LayoutChanged);
			grid.Click += new EventHandler(Grid_Click);
			grid.DoubleClick += new EventHandler(Grid_DoubleClick);
			grid.MouseDown += new MouseEventHandler(Grid_MouseDown);
			grid.MouseUp += new MouseEventHandler(Grid_MouseUp);
			grid.KeyDown += new KeyEventHandler(Grid_KeyDown);
			grid.KeyUp += new KeyEventHandler(Grid_KeyUp);
			grid.KeyPress += new KeyPressEventHandler(Grid_KeyPress);

			totalBar = new Panel();
			totalBar.Dock = DockStyle.Bottom;
			totalBar.Height = 22;
			totalBar.Visible = false;
			totalBar.Paint += new PaintEventHandler(TotalBar_Paint);

			navigator = new Panel();
			navigator.Dock = DockStyle.Bottom;
			navigator.Height = 24;
			navigator.Visible = false;
			navigatorLabel = new Label();
			navigatorLabel.AutoSize = false;
			navigatorLabel.TextAlign = ContentAlignment.MiddleLeft;
			navigatorLabel.SetBounds(104, 2, 200, 20);
			navigator.Controls.Add(navigatorLabel);
			AddNavigatorButton("|<", 2, new EventHandler(First_Click));
			AddNavigatorButton("<", 27, new EventHandler(Previous_Click));
			AddNavigatorButton(">", 52, new EventHandler(Next_Click));
			AddNavigatorButton(">|", 77, new EventHandler(Last_Click));

			// docking takes the last added first: the navigator at the very bottom, the totals above it
			Controls.Add(grid);
			Controls.Add(totalBar);
			Controls.Add(navigator);
			base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

			headerFormatStyle.Changed += new EventHandler(Style_Changed);
			alternatingRowFormatStyle.Changed += new EventHandler(Style_Changed);
			ApplyBehaviour();
			ApplyStyles();
		}

		private void AddNavigatorButton(string text, int left, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.FlatStyle = FlatStyle.Flat;
			b.Font = new Font(FontFamily.GenericSansSerif, 7f);
			b.Padding = Padding.Empty;
			b.SetBounds(left, 2, 24, 20);
			b.TabStop = false;
			b.Click += click;
			navigator.Controls.Add(b);
		}

		#region data binding and structure

		/// <summary>A DataView or DataTable (any list works); setting it binds the rows. With no
		/// RootTable yet, the structure is taken from the source.</summary>
		[DefaultValue(null)]
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				if (boundList != null) boundList.ListChanged -= new ListChangedEventHandler(List_ListChanged);
				dataSource = value;
				list = value == null ? null : ListBindingHelper.GetList(value) as IList;
				boundList = list as IBindingList;
				if (boundList != null) boundList.ListChanged += new ListChangedEventHandler(List_ListChanged);
				if (value != null && rootTable == null)
					RootTable = BuildTable(value);
				Rebuild(true);
			}
		}

		/// <summary>The layout of the grid's columns; null until a structure is retrieved.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridEXTable RootTable
		{
			get { return rootTable; }
			set
			{
				if (rootTable != null) rootTable.grid = null;
				rootTable = value;
				if (rootTable != null) rootTable.grid = this;
				OnStructureChanged();
			}
		}

		/// <summary>The grid's tables; the root table is the only one.</summary>
		[Browsable(false)]
		public GridEXTable[] Tables
		{
			// Only the root table is ever returned here, while GridEX itself can show child tables
			// of a hierarchical source beneath the root.
			get { return rootTable == null ? new GridEXTable[0] : new GridEXTable[] { rootTable }; }
		}

		/// <summary>Builds a new RootTable with one column per field of the DataSource.</summary>
		public void RetrieveStructure()
		{
			RootTable = dataSource == null ? null : BuildTable(dataSource);
			Rebuild(true);
		}

		/// <summary>
		/// retrieveAllTables is ignored in this stub, so only the root table's columns are built;
		/// GridEX given true also retrieves the child tables of a hierarchical source.
		/// </summary>
		public void RetrieveStructure(bool retrieveAllTables)
		{
			RetrieveStructure();
		}

		internal static GridEXTable BuildTable(object source)
		{
			GridEXTable table = new GridEXTable();
			foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(source))
			{
				GridEXColumn column = table.Columns.Add(pd.Name);
				column.DataMember = pd.Name;
				column.Caption = pd.DisplayName;
				column.Type = pd.PropertyType;
			}
			return table;
		}

		internal void OnStructureChanged()
		{
			structureDirty = true;
			if (!rebuildPosted && IsHandleCreated && !building)
			{
				rebuildPosted = true;
				BeginInvoke(new MethodInvoker(PostedRebuild));
			}
		}

		private void PostedRebuild()
		{
			rebuildPosted = false;
			EnsureStructure();
		}

		private void EnsureStructure()
		{
			if (structureDirty && !initializing) Rebuild(false);
		}

		/// <summary>Makes the DataGridView's columns from the RootTable and binds the rows again,
		/// keeping the current row. A new binding raises SelectionChanged once.</summary>
		private void Rebuild(bool newBinding)
		{
			if (initializing) { structureDirty = true; return; }
			structureDirty = false;
			if (building) return;
			building = true;
			int row = grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex;
			int col = grid.CurrentCell == null ? -1 : grid.CurrentCell.ColumnIndex;
			try
			{
				if (grid.IsCurrentCellInEditMode) grid.EndEdit();
				CommitRow();
				grid.Rows.Clear();
				properties = dataSource == null ? null : ListBindingHelper.GetListItemProperties(dataSource);
				foreach (DataGridViewColumn v in grid.Columns)
					if (v.Tag is GridEXColumn) ((GridEXColumn)v.Tag).view = null;
				grid.Columns.Clear();
				bool setHeaders = false;
				if (rootTable != null)
				{
					foreach (GridEXColumn c in rootTable.Columns)
						grid.Columns.Add(BuildView(c));
					if (rootTable.UsesColumnSets)
					{
						// only the columns placed in sets show, set after set
						foreach (DataGridViewColumn v in grid.Columns) v.Visible = false;
						int display = 0;
						for (int i = 0; i < rootTable.ColumnSets.Count; i++)
							foreach (GridEXColumn c in rootTable.ColumnSets[i].OrderedColumns())
								if (c.view != null)
								{
									c.view.Visible = c.Visible;
									c.view.DisplayIndex = Math.Min(display++, grid.Columns.Count - 1);
								}
						setHeaders = rootTable.ColumnSetHeaders != InheritableBoolean.False;
					}
				}
				// column-set captions take an upper half of the header
				grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
				grid.ColumnHeadersHeight = (setHeaders ? 2 : 1) * (Font.Height + 9);
				FillRows();
				if (!newBinding && row >= 0 && row < grid.Rows.Count && col >= 0 && col < grid.Columns.Count && grid.Columns[col].Visible)
					grid.CurrentCell = grid[col, row];
				else if (grid.CurrentCell == null && RowCount > 0 && FirstVisibleColumn() >= 0)
					grid.CurrentCell = grid[FirstVisibleColumn(), 0];
			}
			finally
			{
				building = false;
			}
			totalBar.Invalidate();
			UpdateNavigator();
			if (newBinding) lastSelection = null;
			if (newBinding && grid.CurrentRow != null) RaiseSelectionChanged();
		}

		/// <summary>One grid row per list item, the item kept in the row's Tag.</summary>
		private void FillRows()
		{
			grid.Rows.Clear();
			if (list == null || grid.Columns.Count == 0) return;
			PropertyDescriptor[] pds = new PropertyDescriptor[grid.Columns.Count];
			foreach (DataGridViewColumn v in grid.Columns)
				pds[v.Index] = FindProperty(v.DataPropertyName);
			// added all at once: the grid lays itself out once instead of once per row
			DataGridViewRow[] rows = new DataGridViewRow[list.Count];
			for (int r = 0; r < rows.Length; r++)
			{
				object item = list[r];
				object[] values = new object[pds.Length];
				for (int i = 0; i < pds.Length; i++)
					values[i] = pds[i] == null ? null : pds[i].GetValue(item);
				rows[r] = new DataGridViewRow();
				rows[r].CreateCells(grid, values);
				rows[r].Tag = item;
			}
			grid.Rows.AddRange(rows);
		}

		/// <summary>Shows the item's values again in its row.</summary>
		private void RefreshRow(DataGridViewRow row)
		{
			if (row.Tag == null) return;
			building = true;
			try
			{
				foreach (DataGridViewColumn v in grid.Columns)
				{
					PropertyDescriptor pd = FindProperty(v.DataPropertyName);
					if (pd != null) row.Cells[v.Index].Value = pd.GetValue(row.Tag);
				}
			}
			finally { building = false; }
		}

		private DataGridViewColumn BuildView(GridEXColumn c)
		{
			DataGridViewColumn v;
			if (c.Type == typeof(bool) && c.DropDown == null && !HasChoices(c))
				v = new DataGridViewCheckBoxColumn();
			else
			{
				v = new DataGridViewTextBoxColumn();
				v.CellTemplate = new TextCell();
			}
			v.ValueType = c.Type;
			v.Name = c.Key;
			v.DataPropertyName = c.DataMember == null ? "" : c.DataMember;
			v.HeaderText = c.Caption;
			v.Width = Math.Max(c.InitialWidth, v.MinimumWidth);
			v.ReadOnly = !c.Selectable;
			v.Visible = c.Visible;
			v.DefaultCellStyle.Format = c.FormatString;
			v.SortMode = DataGridViewColumnSortMode.Automatic;
			v.Tag = c;
			c.view = v;
			return v;
		}

		private static bool HasChoices(GridEXColumn c)
		{
			return c.EditType != EditType.TextBox && (c.HasValueList || c.ValueList.Count > 0);
		}

		/// <summary>The values a column's cells pick from (its drop-down's rows or its value list),
		/// each with the text shown for it; null for a plain column.</summary>
		internal static GridEXValueListItem[] Choices(GridEXColumn c)
		{
			ArrayList result = new ArrayList();
			if (c.DropDown != null && c.DropDown.List != null)
			{
				PropertyDescriptorCollection pds = ListBindingHelper.GetListItemProperties(c.DropDown.DataSource);
				PropertyDescriptor valuePd = pds.Find(c.DropDown.ValueMember, true);
				string display = c.DropDown.DisplayMember != null && c.DropDown.DisplayMember.Length > 0 ? c.DropDown.DisplayMember : c.DropDown.ValueMember;
				PropertyDescriptor textPd = pds.Find(display, true);
				if (valuePd == null) return null;
				foreach (object item in c.DropDown.List)
				{
					object value = valuePd.GetValue(item);
					object text = textPd == null ? value : textPd.GetValue(item);
					result.Add(new GridEXValueListItem(value, text == null ? "" : text.ToString()));
				}
			}
			else if (HasChoices(c))
				result.AddRange(c.ValueList);
			else
				return null;
			return (GridEXValueListItem[])result.ToArray(typeof(GridEXValueListItem));
		}

		/// <summary>Cells of a column with choices show the choice's text for the value they hold.</summary>
		private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.Value == null || e.Value == DBNull.Value) return;
			GridEXColumn column = grid.Columns[e.ColumnIndex].Tag as GridEXColumn;
			if (column == null || (column.DropDown == null && !HasChoices(column))) return;
			GridEXValueListItem[] choices = Choices(column);
			if (choices == null) return;
			foreach (GridEXValueListItem item in choices)
				if (SameValue(item.Value, e.Value)) { e.Value = item.Text; e.FormattingApplied = true; return; }
		}

		/// <summary>A text cell: emptied text is no value, and in a column with choices the text
		/// typed or picked stands for the choice's value.</summary>
		internal class TextCell : DataGridViewTextBoxCell
		{
			public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
			{
				if (IsEmptyText(formattedValue)) return DBNull.Value;
				GridEXColumn column = OwningColumn == null ? null : OwningColumn.Tag as GridEXColumn;
				GridEXValueListItem[] choices = column == null ? null : Choices(column);
				if (choices != null)
				{
					string text = formattedValue.ToString().Trim();
					foreach (GridEXValueListItem item in choices)
						if (item.Text == text) return item.Value;
					foreach (GridEXValueListItem item in choices)
						if (SameValue(item.Value, text)) return item.Value;
					if (column.EditType == Janus.Windows.GridEX.EditType.DropDownList || column.DropDown != null)
						throw new FormatException("\"" + text + "\" 不在可选的列表中");
				}
				return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
			}
		}

		private PropertyDescriptor FindProperty(string name)
		{
			if (dataSource == null || name == null || name.Length == 0) return null;
			if (properties == null) properties = ListBindingHelper.GetListItemProperties(dataSource);
			return properties.Find(name, true);
		}

		/// <summary>Changes made to the list by others show in the grid: a changed item in its row,
		/// anything else by filling the rows again.</summary>
		private void List_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (!syncing && !building)
			{
				if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < list.Count)
				{
					object item = list[e.NewIndex];
					foreach (DataGridViewRow row in grid.Rows)
						if (row.Tag == item) { if (row.Index != dirtyRow) RefreshRow(row); break; }
				}
				else
				{
					if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
						|| e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
						properties = null;
					Refill();
				}
			}
			totalBar.Invalidate();
			UpdateNavigator();
		}

		/// <summary>Fills the rows again, keeping the current row and column.</summary>
		private void Refill()
		{
			if (grid.IsCurrentCellInEditMode) grid.CancelEdit();
			int row = grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex;
			int col = grid.CurrentCell == null ? -1 : grid.CurrentCell.ColumnIndex;
			building = true;
			try
			{
				dirtyRow = -1;
				FillRows();
				if (row >= grid.Rows.Count) row = grid.Rows.Count - 1;
				if (row >= 0 && col >= 0 && grid.Columns[col].Visible) grid.CurrentCell = grid[col, row];
			}
			finally
			{
				building = false;
			}
		}

		/// <summary>The list item of a row; for a row typed into the new-record row it is added to the list now.</summary>
		private object ItemOf(DataGridViewRow row)
		{
			if (row.Tag != null || row.IsNewRow || list == null) return row.Tag;
			syncing = true;
			try
			{
				object item = boundList != null ? boundList.AddNew() : null;
				if (item == null) return null;
				row.Tag = item;
				// the values already in the row (defaults, earlier cells) go with it
				foreach (DataGridViewColumn v in grid.Columns)
				{
					PropertyDescriptor pd = FindProperty(v.DataPropertyName);
					object value = row.Cells[v.Index].Value;
					if (pd != null && !pd.IsReadOnly && value != null && value != DBNull.Value) pd.SetValue(item, value);
				}
				return item;
			}
			finally
			{
				syncing = false;
			}
		}

		/// <summary>Writes a cell's value to the row's item, which stays in edit until the record is left.</summary>
		private void PushCell(DataGridViewRow row, DataGridViewColumn v)
		{
			PropertyDescriptor pd = FindProperty(v.DataPropertyName);
			if (pd == null || pd.IsReadOnly) return;
			bool created = row.Tag == null;
			object item = ItemOf(row);
			if (item == null) return;
			syncing = true;
			try
			{
				if (item is IEditableObject) ((IEditableObject)item).BeginEdit();
				object value = row.Cells[v.Index].Value;
				if (!created) pd.SetValue(item, value == null ? DBNull.Value : value);
			}
			finally
			{
				syncing = false;
			}
			dirtyRow = row.Index;
		}

		/// <summary>Ends the edit of the dirty row's item (the record is written to the list).</summary>
		private void CommitRow()
		{
			if (dirtyRow < 0 || dirtyRow >= grid.Rows.Count) { dirtyRow = -1; return; }
			DataGridViewRow row = grid.Rows[dirtyRow];
			dirtyRow = -1;
			if (row.Tag is IEditableObject)
			{
				syncing = true;
				try { ((IEditableObject)row.Tag).EndEdit(); }
				finally { syncing = false; }
			}
			totalBar.Invalidate();
			UpdateNavigator();
		}

		#endregion

		#region rows and values

		/// <summary>The index of the current row, -1 when there is none.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Row
		{
			get
			{
				EnsureStructure();
				DataGridViewRow row = ApiRow;
				return row == null ? -1 : row.Index;
			}
			set
			{
				EnsureStructure();
				if (value < 0 || value >= grid.Rows.Count) return;
				int col = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : FirstVisibleColumn();
				if (col >= 0) grid.CurrentCell = grid[col, value];
			}
		}

		/// <summary>The index in RootTable.Columns of the current column, -1 when there is none.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Col
		{
			get
			{
				GridEXColumn c = CurrentColumn;
				return c == null ? -1 : c.Index;
			}
			set
			{
				EnsureStructure();
				if (rootTable == null || value < 0 || value >= rootTable.Columns.Count) return;
				DataGridViewColumn v = rootTable.Columns[value].view;
				if (v == null || !v.Visible || grid.CurrentCell == null) return;
				int column = v.Index;
				int row = ApiRow == null ? grid.CurrentCell.RowIndex : ApiRow.Index;
				if (validating)
					// the grid can't move its current cell while it checks a cell or record; move right after
					BeginInvoke(new MethodInvoker(delegate { MoveTo(column, row); }));
				else
					MoveTo(column, row);
			}
		}

		private void MoveTo(int column, int row)
		{
			if (column < grid.Columns.Count && row < grid.Rows.Count && grid.Columns[column].Visible)
				grid.CurrentCell = grid[column, row];
		}

		/// <summary>The row the API works on: the current row, or the record being written while
		/// AddingRecord or UpdatingRecord is raised for it.</summary>
		private DataGridViewRow ApiRow
		{
			get { return recordRow >= 0 && recordRow < grid.Rows.Count ? grid.Rows[recordRow] : grid.CurrentRow; }
		}

		private int FirstVisibleColumn()
		{
			DataGridViewColumn[] shown = VisibleViews();
			return shown.Length == 0 ? -1 : shown[0].Index;
		}

		[Browsable(false)]
		public GridEXColumn CurrentColumn
		{
			get
			{
				EnsureStructure();
				return grid.CurrentCell == null ? null : grid.CurrentCell.OwningColumn.Tag as GridEXColumn;
			}
		}

		/// <summary>The number of data rows (the new-record row not counted).</summary>
		[Browsable(false)]
		public int RowCount
		{
			get
			{
				EnsureStructure();
				int count = grid.Rows.Count;
				if (count > 0 && grid.Rows[count - 1].IsNewRow) count--;
				return count;
			}
		}

		/// <summary>The current row, null when there is none.</summary>
		public GridEXRow GetRow()
		{
			EnsureStructure();
			return ApiRow == null ? null : new GridEXRow(this, ApiRow);
		}

		public GridEXRow GetRow(int position)
		{
			EnsureStructure();
			return position < 0 || position >= grid.Rows.Count ? null : new GridEXRow(this, grid.Rows[position]);
		}

		/// <summary>The value of the current row in the column at this index of RootTable.Columns.</summary>
		public object GetValue(int columnIndex)
		{
			EnsureStructure();
			if (ApiRow == null) return null;
			return ReadCell(ApiRow, rootTable.Columns[columnIndex]);
		}

		public object GetValue(string columnKey)
		{
			EnsureStructure();
			if (ApiRow == null) return null;
			return ReadCell(ApiRow, ColumnOrField(columnKey));
		}

		/// <summary>Writes a value into the current row; on the new-record row this starts a new record.</summary>
		public void SetValue(string columnKey, object value)
		{
			EnsureStructure();
			if (ApiRow == null) return;
			WriteCell(ApiRow, ColumnOrField(columnKey), value);
		}

		/// <summary>A RootTable column, or a loose column for a field of the source the table doesn't show.</summary>
		private GridEXColumn ColumnOrField(string key)
		{
			GridEXColumn column = rootTable == null ? null : rootTable.Columns[key];
			if (column != null) return column;
			if (FindProperty(key) == null) throw new ArgumentException("没有这个列: " + key, "columnKey");
			column = new GridEXColumn(key);
			column.DataMember = key;
			return column;
		}

		internal object ReadCell(DataGridViewRow row, GridEXColumn column)
		{
			if (column == null) throw new ArgumentNullException("column");
			if (column.view != null && column.view.DataGridView == grid)
			{
				DataGridViewCell cell = row.Cells[column.view.Index];
				if (grid.IsCurrentCellInEditMode && grid.CurrentCell == cell && grid.EditingControl != null)
				{
					try { return cell.ParseFormattedValue(((IDataGridViewEditingControl)grid.EditingControl).EditingControlFormattedValue, cell.InheritedStyle, null, null); }
					catch (Exception) { }
				}
				if (row.Tag == null) return cell.Value;
			}
			PropertyDescriptor pd = FindProperty(column.DataMember);
			if (pd == null || row.Tag == null) return null;
			return pd.GetValue(row.Tag);
		}

		internal void WriteCell(DataGridViewRow row, GridEXColumn column, object value)
		{
			if (column == null) throw new ArgumentNullException("column");
			if (value == null) value = DBNull.Value;
			writing = true;
			try
			{
				if (column.view != null && column.view.DataGridView == grid)
				{
					DataGridViewCell cell = row.Cells[column.view.Index];
					if (grid.IsCurrentCellInEditMode && grid.CurrentCell == cell && grid.EditingControl != null)
						SetEditorValue(cell, value);
					else
						cell.Value = value;
				}
				else if (!row.IsNewRow)
				{
					PropertyDescriptor pd = FindProperty(column.DataMember);
					object item = ItemOf(row);
					if (pd != null && item != null)
					{
						syncing = true;
						try
						{
							if (item is IEditableObject) ((IEditableObject)item).BeginEdit();
							pd.SetValue(item, value);
						}
						finally { syncing = false; }
						dirtyRow = row.Index;
					}
				}
			}
			finally
			{
				writing = false;
			}
			totalBar.Invalidate();
		}

		internal string CellText(DataGridViewRow row, GridEXColumn column)
		{
			if (column.view != null && column.view.DataGridView == grid)
			{
				object formatted = row.Cells[column.view.Index].FormattedValue;
				return formatted == null ? "" : formatted.ToString();
			}
			object value = ReadCell(row, column);
			return value == null ? "" : value.ToString();
		}

		private void SetEditorValue(DataGridViewCell cell, object value)
		{
			IDataGridViewEditingControl editor = (IDataGridViewEditingControl)grid.EditingControl;
			object shown = value == DBNull.Value ? "" : value;
			GridEXColumn column = cell.OwningColumn.Tag as GridEXColumn;
			GridEXValueListItem[] choices = column == null ? null : Choices(column);
			if (choices != null)
				foreach (GridEXValueListItem item in choices)
					if (SameValue(item.Value, value)) { shown = item.Text; break; }
			editor.EditingControlFormattedValue = Convert.ToString(shown);
			grid.NotifyCurrentCellDirty(true);
		}

		/// <summary>The selected rows, in grid order (the current row when none is selected).</summary>
		[Browsable(false)]
		public GridEXSelectedItemCollection SelectedItems
		{
			get
			{
				EnsureStructure();
				ArrayList rows = new ArrayList();
				foreach (DataGridViewRow r in grid.SelectedRows) rows.Add(r);
				if (rows.Count == 0 && grid.CurrentRow != null) rows.Add(grid.CurrentRow);
				rows.Sort(new RowIndexComparer());
				ArrayList items = new ArrayList();
				foreach (DataGridViewRow r in rows) items.Add(new GridEXSelectedItem(new GridEXRow(this, r)));
				return new GridEXSelectedItemCollection(items);
			}
		}

		private class RowIndexComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((DataGridViewRow)x).Index.CompareTo(((DataGridViewRow)y).Index);
			}
		}

		/// <summary>Ends the edit of the current cell and writes the current record to the data source.</summary>
		public void UpdateData()
		{
			EnsureStructure();
			if (grid.IsCurrentCellInEditMode && !grid.EndEdit()) return;
			DataGridViewRow row = grid.CurrentRow;
			if (row == null || row.IsNewRow) return;
			if (dirtyRow != row.Index) return;
			recordRow = row.Index;
			try { if (!RaiseRecordEvent(row)) return; }
			finally { recordRow = -1; }
			CommitRow();
		}

		/// <summary>Deletes the selected records from the data source.</summary>
		public void Delete()
		{
			EnsureStructure();
			ArrayList items = new ArrayList();
			foreach (GridEXSelectedItem item in SelectedItems)
				if (item.GetRow().RowType == RowType.Record && item.GetRow().DataRow != null) items.Add(item.GetRow().DataRow);
			if (items.Count == 0) return;
			if (grid.IsCurrentCellInEditMode) grid.CancelEdit();
			dirtyRow = -1;
			DeleteItems(items);
		}

		private void DeleteItems(ArrayList items)
		{
			syncing = true;
			try
			{
				foreach (object item in items)
				{
					if (item is DataRowView) ((DataRowView)item).Delete();
					else if (list != null) list.Remove(item);
				}
			}
			finally { syncing = false; }
			building = true;
			try
			{
				for (int i = grid.Rows.Count - 1; i >= 0; i--)
					if (grid.Rows[i].Tag != null && items.Contains(grid.Rows[i].Tag)) grid.Rows.RemoveAt(i);
			}
			finally { building = false; }
			totalBar.Invalidate();
			UpdateNavigator();
			if (grid.CurrentRow != null) RaiseSelectionChanged();
		}

		/// <summary>Rows deleted with the Delete key leave the list too.</summary>
		private void Grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			e.Cancel = true;
			if (e.Row.Tag == null) return;
			if (e.Row.Index == dirtyRow) dirtyRow = -1;
			ArrayList items = new ArrayList();
			foreach (DataGridViewRow r in grid.SelectedRows) if (r.Tag != null) items.Add(r.Tag);
			if (!items.Contains(e.Row.Tag)) items.Add(e.Row.Tag);
			DeleteItems(items);
		}

		#endregion

		#region grid events

		private void Grid_CurrentCellChanged(object sender, EventArgs e)
		{
			if (building) return;
			int now = grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex;
			if (dirtyRow >= 0 && dirtyRow != now) LeaveDirtyRow();
			if (grid.CurrentRow != null && grid.CurrentRow.IsNewRow) FillDefaults(grid.CurrentRow);
			UpdateNavigator();
			OnCurrentCellChanged(e);
		}

		/// <summary>Raised once per change of the current row or of the selected rows.</summary>
		private void Grid_SelectionChanged(object sender, EventArgs e)
		{
			if (building || grid.CurrentRow == null) return;
			if (!IsHandleCreated) { RaiseSelectionChanged(); return; }
			// the grid changes its selection in steps; the handlers see the end of them once
			if (selectionPosted) return;
			selectionPosted = true;
			BeginInvoke(new MethodInvoker(PostedSelectionChanged));
		}

		private void PostedSelectionChanged()
		{
			selectionPosted = false;
			if (!building && grid.CurrentRow != null) RaiseSelectionChanged();
		}

		private void RaiseSelectionChanged()
		{
			string selection = grid.CurrentRow.Index + ":" + grid.SelectedRows.Count + ":" + (grid.CurrentRow.IsNewRow ? "new" : "");
			foreach (DataGridViewRow r in grid.SelectedRows) selection += "," + r.Index;
			if (selection == lastSelection) return;
			lastSelection = selection;
			OnSelectionChanged(EventArgs.Empty);
		}

		private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridViewCell cell = grid[e.ColumnIndex, e.RowIndex];
			GridEXColumn column = cell.OwningColumn.Tag as GridEXColumn;
			if (column != null)
			{
				EditingCellEventArgs args = new EditingCellEventArgs(column);
				OnEditingCell(args);
				if (args.Cancel) { e.Cancel = true; return; }
			}
			editStartValue = cell.Value;
			pendingCell = null;
		}

		/// <summary>Raises UpdatingCell before an edited value is written: Cancel puts the old value
		/// back, a changed Value is written instead (both right after the grid has written the cell).</summary>
		private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (building || writing || !grid.IsCurrentCellInEditMode) return;
			DataGridViewCell cell = grid[e.ColumnIndex, e.RowIndex];
			GridEXColumn column = cell.OwningColumn.Tag as GridEXColumn;
			if (column == null) return;
			// Mono's grid hands over the value already parsed, .NET's the text shown in the editor
			object value = e.FormattedValue;
			if (!ParsedBeforeValidating)
			{
				try { value = cell.ParseFormattedValue(e.FormattedValue, cell.InheritedStyle, null, null); }
				catch (Exception) { return; } // a value that doesn't parse goes to DataError
			}
			if (SameValue(value, editStartValue)) return;
			UpdatingCellEventArgs args = new UpdatingCellEventArgs(column, value);
			validating = true;
			try { OnUpdatingCell(args); }
			finally { validating = false; }
			pendingCancel = args.Cancel;
			if (args.Cancel)
				pendingValue = editStartValue == null ? DBNull.Value : editStartValue;
			else if (!SameValue(args.Value, value))
				pendingValue = args.Value == null ? DBNull.Value : args.Value;
			else
				return;
			pendingCell = cell;
		}

		private static readonly bool ParsedBeforeValidating = Type.GetType("Mono.Runtime") != null;

		private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (building || e.RowIndex < 0 || e.ColumnIndex < 0) return;
			DataGridViewRow row = grid.Rows[e.RowIndex];
			bool userEdit = !writing;
			if (pendingCell != null && !writing)
			{
				DataGridViewCell cell = pendingCell;
				pendingCell = null;
				if (cell.RowIndex == e.RowIndex && cell.ColumnIndex == e.ColumnIndex)
				{
					writing = true;
					try { cell.Value = pendingValue; }
					finally { writing = false; }
					if (pendingCancel) userEdit = false;
				}
			}
			if (!row.IsNewRow) PushCell(row, grid.Columns[e.ColumnIndex]);
			totalBar.Invalidate();
			// a value picked for a drop-down column makes that row the drop-down's current row
			GridEXColumn column = grid.Columns[e.ColumnIndex].Tag as GridEXColumn;
			if (userEdit && column != null && column.DropDown != null)
			{
				if (row.IsNewRow) pendingDropDownColumn = e.ColumnIndex; // picked once the row is a record
				else column.DropDown.SelectValue(row.Cells[e.ColumnIndex].Value);
			}
		}

		/// <summary>An emptied cell holds no value (DBNull), whatever the column's type.</summary>
		internal static bool IsEmptyText(object formatted)
		{
			return formatted == null || (formatted is string && ((string)formatted).Trim().Length == 0);
		}

		/// <summary>A row typed into the new-record row is a record now: its item is added to the list
		/// (written when the record is left), the cursor stays on it, and a drop-down value picked in
		/// it selects the drop-down's row.</summary>
		private void Grid_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			if (building) return;
			// .NET hands over the new-record row below the added one, Mono the added row itself
			int index = e.Row.IsNewRow ? e.Row.Index - 1 : e.Row.Index;
			if (index < 0 || index >= grid.Rows.Count) return;
			DataGridViewRow row = grid.Rows[index];
			// Mono raises this also when the new-record row is entered; only a row without its item is new
			if (row.IsNewRow || row.Tag != null || ItemOf(row) == null) return;
			dirtyRow = index;
			addedRow = index;
			int column = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : FirstVisibleColumn();
			if (!IsHandleCreated) { addedRow = -1; return; }
			BeginInvoke(new MethodInvoker(delegate
			{
				addedRow = -1;
				if (index >= grid.Rows.Count || grid.Rows[index].IsNewRow) return;
				if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != index)
				{
					if (grid.IsCurrentCellInEditMode) grid.EndEdit();
					if (column >= 0 && grid.Columns[column].Visible) grid.CurrentCell = grid[column, index];
				}
				int dropDownColumn = pendingDropDownColumn;
				pendingDropDownColumn = -1;
				GridEXColumn picked = dropDownColumn >= 0 && dropDownColumn < grid.Columns.Count ? grid.Columns[dropDownColumn].Tag as GridEXColumn : null;
				if (picked != null && picked.DropDown != null)
					picked.DropDown.SelectValue(grid.Rows[index].Cells[dropDownColumn].Value);
			}));
		}

		/// <summary>Leaving a record with changes writes it: AddingRecord or UpdatingRecord is raised
		/// first, and when that is cancelled the cursor goes back to the record.</summary>
		private void LeaveDirtyRow()
		{
			int index = dirtyRow;
			if (index < 0 || index >= grid.Rows.Count || addedRow == index) return;
			int column = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : FirstVisibleColumn();
			recordRow = index;
			bool written;
			try { written = RaiseRecordEvent(grid.Rows[index]); }
			finally { recordRow = -1; }
			if (written)
				CommitRow();
			else if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(delegate
				{
					if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != index) MoveTo(column, index);
				}));
		}

		/// <summary>The record being edited is written when the grid loses the focus.</summary>
		private void Grid_Leave(object sender, EventArgs e)
		{
			if (building) return;
			if (grid.IsCurrentCellInEditMode) grid.EndEdit();
			if (dirtyRow >= 0) LeaveDirtyRow();
		}

		/// <summary>AddingRecord for a record not yet in the source, else UpdatingRecord; false when cancelled.</summary>
		private bool RaiseRecordEvent(DataGridViewRow row)
		{
			DataRowView drv = row.Tag as DataRowView;
			CancelEventArgs args = new CancelEventArgs();
			validating = true;
			try
			{
				if (drv != null && drv.IsNew) OnAddingRecord(args);
				else OnUpdatingRecord(args);
			}
			finally { validating = false; }
			return !args.Cancel;
		}

		private void Grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			FillDefaults(e.Row);
		}

		/// <summary>The new-record row starts with the columns' default values.</summary>
		private void FillDefaults(DataGridViewRow row)
		{
			writing = true;
			try
			{
				foreach (DataGridViewColumn v in grid.Columns)
				{
					GridEXColumn column = v.Tag as GridEXColumn;
					object value = row.Cells[v.Index].Value;
					if (column != null && column.DefaultValue != null && (value == null || value == DBNull.Value))
						row.Cells[v.Index].Value = column.DefaultValue;
				}
			}
			finally { writing = false; }
		}

		private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			if ((e.Context & (DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.Parsing)) != 0 && e.Exception != null)
			{
				MessageBox.Show(this, e.Exception.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}

		private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
				OnRowDoubleClick(new RowActionEventArgs(new GridEXRow(this, grid.Rows[e.RowIndex])));
		}

		/// <summary>In a column with choices the editor completes the text typed from the choices' texts.</summary>
		private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			TextBox box = e.Control as TextBox;
			if (box == null) return;
			GridEXColumn column = grid.CurrentCell == null ? null : grid.CurrentCell.OwningColumn.Tag as GridEXColumn;
			GridEXValueListItem[] choices = column == null ? null : Choices(column);
			if (choices == null)
			{
				box.AutoCompleteMode = AutoCompleteMode.None;
				return;
			}
			AutoCompleteStringCollection texts = new AutoCompleteStringCollection();
			foreach (GridEXValueListItem item in choices) texts.Add(item.Text);
			box.AutoCompleteCustomSource = texts;
			box.AutoCompleteSource = AutoCompleteSource.CustomSource;
			box.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		}

		private void Grid_Click(object sender, EventArgs e) { OnClick(e); }
		private void Grid_DoubleClick(object sender, EventArgs e) { OnDoubleClick(e); }
		private void Grid_MouseDown(object sender, MouseEventArgs e) { OnMouseDown(e); }
		private void Grid_MouseUp(object sender, MouseEventArgs e) { OnMouseUp(e); }
		private void Grid_KeyDown(object sender, KeyEventArgs e) { OnKeyDown(e); }
		private void Grid_KeyUp(object sender, KeyEventArgs e) { OnKeyUp(e); }
		private void Grid_KeyPress(object sender, KeyPressEventArgs e) { OnKeyPress(e); }

		protected virtual void OnUpdatingCell(UpdatingCellEventArgs e) { if (UpdatingCell != null) UpdatingCell(this, e); }
		protected virtual void OnEditingCell(EditingCellEventArgs e) { if (EditingCell != null) EditingCell(this, e); }
		protected virtual void OnUpdatingRecord(CancelEventArgs e) { if (UpdatingRecord != null) UpdatingRecord(this, e); }
		protected virtual void OnAddingRecord(CancelEventArgs e) { if (AddingRecord != null) AddingRecord(this, e); }
		protected virtual void OnSelectionChanged(EventArgs e) { if (SelectionChanged != null) SelectionChanged(this, e); }
		protected virtual void OnCurrentCellChanged(EventArgs e) { if (CurrentCellChanged != null) CurrentCellChanged(this, e); }
		protected virtual void OnRowDoubleClick(RowActionEventArgs e) { if (RowDoubleClick != null) RowDoubleClick(this, e); }

		internal static bool SameValue(object a, object b)
		{
			if (a == DBNull.Value) a = null;
			if (b == DBNull.Value) b = null;
			if (a is string && ((string)a).Length == 0) a = null;
			if (b is string && ((string)b).Length == 0) b = null;
			if (a == null || b == null) return a == null && b == null;
			return a.Equals(b) || a.ToString() == b.ToString();
		}

		#endregion

		#region totals, column sets, navigator

		internal void InvalidateTotals()
		{
			totalBar.Invalidate();
		}

		/// <summary>The aggregate of a column over all data rows, as text ("" without an aggregate).</summary>
		internal string TotalText(GridEXColumn column)
		{
			if (column.AggregateFunction == AggregateFunction.None) return "";
			PropertyDescriptor pd = FindProperty(column.DataMember);
			if (list == null || pd == null) return "";
			decimal sum = 0;
			int count = 0;
			foreach (object item in list)
			{
				if (item is DataRowView && ((DataRowView)item).IsNew) continue;
				object value = pd.GetValue(item);
				if (value == null || value == DBNull.Value || value.ToString().Length == 0) continue;
				count++;
				if (column.AggregateFunction == AggregateFunction.Sum)
				{
					try { sum += Convert.ToDecimal(value); }
					catch (Exception) { }
				}
			}
			if (column.AggregateFunction == AggregateFunction.Count) return count.ToString();
			return column.FormatString != null && column.FormatString.Length > 0 ? sum.ToString(column.FormatString) : sum.ToString();
		}

		private void TotalBar_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Color back = headerFormatStyle.BackColor.IsEmpty ? SystemColors.Control : headerFormatStyle.BackColor;
			using (Brush brush = new SolidBrush(back)) g.FillRectangle(brush, totalBar.ClientRectangle);
			using (Pen pen = new Pen(gridLineColor)) g.DrawLine(pen, 0, 0, totalBar.Width, 0);
			if (rootTable == null) return;
			foreach (DataGridViewColumn v in grid.Columns)
			{
				GridEXColumn column = v.Tag as GridEXColumn;
				if (!v.Visible || column == null || column.AggregateFunction == AggregateFunction.None) continue;
				Rectangle r = grid.GetColumnDisplayRectangle(v.Index, false);
				if (r.Width <= 0) continue;
				Rectangle cellRect = new Rectangle(r.Left + 2, 2, r.Width - 4, totalBar.Height - 4);
				TextRenderer.DrawText(g, TotalText(column), Font, cellRect, SystemColors.ControlText,
					TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
		}

		private bool ShowsSetHeaders
		{
			get { return rootTable != null && rootTable.UsesColumnSets && rootTable.ColumnSetHeaders != InheritableBoolean.False; }
		}

		/// <summary>With column-set captions the header cells show their caption in their lower half.</summary>
		private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex != -1 || e.ColumnIndex < 0 || !ShowsSetHeaders) return;
			e.PaintBackground(e.CellBounds, false);
			Rectangle lower = new Rectangle(e.CellBounds.Left, e.CellBounds.Top + e.CellBounds.Height / 2, e.CellBounds.Width, e.CellBounds.Height - e.CellBounds.Height / 2);
			TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, lower, e.CellStyle.ForeColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			e.Handled = true;
		}

		/// <summary>Draws each column set's caption across the upper half of its columns' headers.</summary>
		private void Grid_Paint(object sender, PaintEventArgs e)
		{
			if (!ShowsSetHeaders) return;
			int half = grid.ColumnHeadersHeight / 2;
			Color back = grid.ColumnHeadersDefaultCellStyle.BackColor;
			Color fore = grid.ColumnHeadersDefaultCellStyle.ForeColor.IsEmpty ? SystemColors.ControlText : grid.ColumnHeadersDefaultCellStyle.ForeColor;
			Font font = grid.ColumnHeadersDefaultCellStyle.Font != null ? grid.ColumnHeadersDefaultCellStyle.Font : Font;
			int left = grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
			e.Graphics.SetClip(new Rectangle(left, 0, grid.Width - left, half + 1));
			for (int i = 0; i < rootTable.ColumnSets.Count; i++)
			{
				Rectangle span = Rectangle.Empty;
				foreach (GridEXColumn c in rootTable.ColumnSets[i].OrderedColumns())
				{
					if (c.view == null || !c.view.Visible) continue;
					Rectangle r = grid.GetCellDisplayRectangle(c.view.Index, -1, false);
					if (r.Width <= 0) continue;
					span = span.IsEmpty ? r : Rectangle.Union(span, r);
				}
				if (span.IsEmpty) continue;
				Rectangle upper = new Rectangle(span.Left, 0, span.Width - 1, half);
				using (Brush brush = new SolidBrush(back.IsEmpty ? SystemColors.Control : back)) e.Graphics.FillRectangle(brush, upper);
				using (Pen pen = new Pen(gridLineColor))
				{
					e.Graphics.DrawLine(pen, upper.Left, upper.Bottom, upper.Right, upper.Bottom);
					e.Graphics.DrawLine(pen, upper.Right, upper.Top, upper.Right, upper.Bottom);
				}
				TextRenderer.DrawText(e.Graphics, rootTable.ColumnSets[i].Caption, font, upper, fore,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			e.Graphics.ResetClip();
		}

		private void Grid_LayoutChanged(object sender, EventArgs e)
		{
			totalBar.Invalidate();
			if (ShowsSetHeaders) grid.Invalidate();
		}

		private void UpdateNavigator()
		{
			if (!recordNavigator) return;
			string text = recordNavigatorText == null ? "" : recordNavigatorText;
			int bar = text.IndexOf('|');
			string before = bar >= 0 ? text.Substring(0, bar) : text;
			string between = bar >= 0 ? text.Substring(bar + 1) : "/";
			int row = grid.CurrentCell == null ? 0 : grid.CurrentCell.RowIndex + 1;
			navigatorLabel.Text = before + " " + row + " " + between + " " + RowCount;
		}

		private void MoveTo(int row)
		{
			if (grid.Rows.Count == 0) return;
			Row = Math.Max(0, Math.Min(row, grid.Rows.Count - 1));
			grid.Focus();
		}

		private void First_Click(object sender, EventArgs e) { MoveTo(0); }
		private void Previous_Click(object sender, EventArgs e) { MoveTo(Row - 1); }
		private void Next_Click(object sender, EventArgs e) { MoveTo(Row + 1); }
		private void Last_Click(object sender, EventArgs e) { MoveTo(RowCount - 1); }

		#endregion

		#region behaviour and look

		private void ApplyBehaviour()
		{
			grid.ReadOnly = allowEdit == InheritableBoolean.False;
			grid.AllowUserToAddRows = allowAddNew == InheritableBoolean.True;
			grid.AllowUserToDeleteRows = allowDelete == InheritableBoolean.True;
			grid.RowHeadersVisible = rowHeaders == InheritableBoolean.True;
			grid.MultiSelect = selectionMode == SelectionMode.MultipleSelection;
			totalBar.Visible = totalRow == InheritableBoolean.True;
			navigator.Visible = recordNavigator;
			UpdateNavigator();
		}

		private void Style_Changed(object sender, EventArgs e)
		{
			ApplyStyles();
		}

		private void ApplyStyles()
		{
			DataGridViewCellStyle header = grid.ColumnHeadersDefaultCellStyle;
			if (!headerFormatStyle.BackColor.IsEmpty)
			{
				header.BackColor = headerFormatStyle.BackColor;
				grid.RowHeadersDefaultCellStyle.BackColor = headerFormatStyle.BackColor;
			}
			if (!headerFormatStyle.ForeColor.IsEmpty) header.ForeColor = headerFormatStyle.ForeColor;
			Font font = headerFormatStyle.Font;
			if (headerFormatStyle.FontBold == TriState.True) font = new Font(font != null ? font : Font, FontStyle.Bold);
			if (font != null) header.Font = font;
			switch (headerFormatStyle.TextAlignment)
			{
				case TextAlignment.Near: header.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
				case TextAlignment.Center: header.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
				case TextAlignment.Far: header.Alignment = DataGridViewContentAlignment.MiddleRight; break;
			}
			grid.AlternatingRowsDefaultCellStyle.BackColor = alternatingColors && !alternatingRowFormatStyle.BackColor.IsEmpty
				? alternatingRowFormatStyle.BackColor : Color.Empty;
			grid.DefaultCellStyle.BackColor = BackColor;
			grid.BackgroundColor = BackColor;
			grid.GridColor = gridLineColor;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			ApplyStyles();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			ApplyStyles();
			OnStructureChanged();
		}

		protected override void OnContextMenuChanged(EventArgs e)
		{
			base.OnContextMenuChanged(e);
			grid.ContextMenu = ContextMenu;
		}

		protected override void OnContextMenuStripChanged(EventArgs e)
		{
			base.OnContextMenuStripChanged(e);
			grid.ContextMenuStrip = ContextMenuStrip;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			EnsureStructure();
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			grid.Focus();
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			EnsureStructure();
		}

		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean AllowEdit { get { return allowEdit; } set { allowEdit = value; ApplyBehaviour(); } }
		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean AllowAddNew { get { return allowAddNew; } set { allowAddNew = value; ApplyBehaviour(); } }
		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; ApplyBehaviour(); } }
		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean RowHeaders { get { return rowHeaders; } set { rowHeaders = value; ApplyBehaviour(); } }
		/// <summary>Shows a row under the records with the columns' aggregates.</summary>
		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean TotalRow { get { return totalRow; } set { totalRow = value; ApplyBehaviour(); } }
		[DefaultValue(SelectionMode.SingleSelection)]
		public SelectionMode SelectionMode { get { return selectionMode; } set { selectionMode = value; ApplyBehaviour(); } }
		/// <summary>Shows a bar under the grid with first/previous/next/last buttons and "record n of m".</summary>
		[DefaultValue(false)]
		public bool RecordNavigator { get { return recordNavigator; } set { recordNavigator = value; ApplyBehaviour(); } }
		/// <summary>The navigator's words, before and after '|' ("Record:|of").</summary>
		public string RecordNavigatorText { get { return recordNavigatorText; } set { recordNavigatorText = value; UpdateNavigator(); } }
		public EnterKeyBehavior EnterKeyBehavior { get { return enterKeyBehavior; } set { enterKeyBehavior = value; } }

		public new BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == BorderStyle.Sunken ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public bool AlternatingColors { get { return alternatingColors; } set { alternatingColors = value; ApplyStyles(); } }
		public Color GridLineColor { get { return gridLineColor; } set { gridLineColor = value; ApplyStyles(); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle HeaderFormatStyle { get { return headerFormatStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle AlternatingRowFormatStyle { get { return alternatingRowFormatStyle; } }

		// The settings below belong to grouping, card view and themes, which this stand-in doesn't
		// draw; they are kept as set.
		public NewRowPosition NewRowPosition { get { return newRowPosition; } set { newRowPosition = value; } }
		public GroupTotals GroupTotals { get { return groupTotals; } set { groupTotals = value; } }
		public GroupMode GroupMode { get { return groupMode; } set { groupMode = value; } }
		public InheritableBoolean HideColumnsWhenGrouped { get { return hideColumnsWhenGrouped; } set { hideColumnsWhenGrouped = value; } }
		public ThemedArea ThemedAreas { get { return themedAreas; } set { themedAreas = value; } }
		public bool AcceptsEscape { get { return acceptsEscape; } set { acceptsEscape = value; } }
		public bool GroupByBoxVisible { get { return groupByBoxVisible; } set { groupByBoxVisible = value; } }
		public string GroupByBoxInfoText { get { return groupByBoxInfoText; } set { groupByBoxInfoText = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle GroupByBoxFormatStyle { get { return groupByBoxFormatStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle GroupByBoxInfoFormatStyle { get { return groupByBoxInfoFormatStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle GroupRowFormatStyle { get { return groupRowFormatStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXFormatStyle CardColumnHeaderFormatStyle { get { return cardColumnHeaderFormatStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXControlStyle ControlStyle { get { return controlStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridEXControlStyle EditorsControlStyle { get { return editorsControlStyle; } }

		#endregion

		#region printing support

		/// <summary>The shown columns in display order.</summary>
		internal DataGridViewColumn[] VisibleViews()
		{
			EnsureStructure();
			ArrayList list = new ArrayList();
			foreach (DataGridViewColumn v in grid.Columns)
				if (v.Visible) list.Add(v);
			list.Sort(new DisplayIndexComparer());
			return (DataGridViewColumn[])list.ToArray(typeof(DataGridViewColumn));
		}

		private class DisplayIndexComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((DataGridViewColumn)x).DisplayIndex.CompareTo(((DataGridViewColumn)y).DisplayIndex);
			}
		}

		internal DataGridViewRow ViewRow(int index)
		{
			return grid.Rows[index];
		}

		#endregion
	}
}
