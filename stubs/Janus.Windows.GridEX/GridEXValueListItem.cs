// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. A value list gives a combo column its choices: the stored value and the
// text shown for it.
using System;
using System.Collections;

namespace Janus.Windows.GridEX
{
	public class GridEXValueListItem
	{
		private object value;
		private string text;

		public GridEXValueListItem(object value, string text)
		{
			this.value = value;
			this.text = text;
		}

		public object Value { get { return value; } }
		public string Text { get { return text; } }

		public override string ToString()
		{
			return text;
		}
	}

	public class GridEXValueListItemCollection : CollectionBase
	{
		internal event EventHandler Changed;

		public GridEXValueListItem this[int index] { get { return (GridEXValueListItem)List[index]; } }

		public int Add(GridEXValueListItem item)
		{
			return List.Add(item);
		}

		protected override void OnInsertComplete(int index, object value) { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
		protected override void OnClearComplete() { OnChanged(); }

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}
}
