// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. These are the enum values the program's designers and code set.
using System;

namespace Janus.Windows.GridEX
{
	/// <summary>True/False, or Default to take the grid's own setting.</summary>
	public enum InheritableBoolean { Default, True, False }

	public enum TriState { Empty, True, False }

	public enum BorderStyle { Sunken, Flat, FixedSingle, Dotted }

	public enum SelectionMode { SingleSelection, MultipleSelection }

	public enum NewRowPosition { BottomRow, AfterCurrentRow, BeforeCurrentRow }

	public enum GroupTotals { Never, Always, Auto, ExpandedGroup, ExpandedGroups, ExpandedOnly, Inline, Top }

	[Flags]
	public enum ThemedArea { None = 0 }

	public enum ButtonAppearance { Default, Regular }

	public enum RowType { Record, NewRecord }

	public enum AggregateFunction { None, Sum, Count }

	public enum EditType { TextBox, Combo, DropDownList }

	public enum ColumnType { Text }

	public enum CellLayoutMode { UseColumns, UseColumnSets }

	public enum TextAlignment { Empty, Near, Center, Far }

	public enum GroupMode { Default, Collapsed }

	public enum EnterKeyBehavior { None, NextCell }
}
