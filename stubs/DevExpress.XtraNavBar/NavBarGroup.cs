// Stand-in for the DevExpress XtraNavBar library (DevExpress.XtraNavBar), a commercial Windows Forms
// navigation bar that no package registry serves. A group is a captioned section of the bar that
// shows its item links, or the controls of its control container, while it is expanded.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
	[ToolboxItem(false)]
	public class NavBarGroup : Component
	{
		private string caption = "";
		private string name = "";
		private bool expanded;
		private int smallImageIndex = -1;
		private NavBarItemLinkCollection itemLinks;
		private NavBarGroupControlContainer controlContainer;
		internal NavBarGroupControlContainerWrapper wrapper;
		internal NavBarControl navBar;

		public NavBarGroup()
		{
			itemLinks = new NavBarItemLinkCollection(this);
		}

		public string Caption { get { return caption; } set { caption = value; Changed(); } }
		public string Name { get { return name; } set { name = value; } }
		public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
		public int SmallImageIndex { get { return smallImageIndex; } set { smallImageIndex = value; Changed(); } }
		public NavBarItemLinkCollection ItemLinks { get { return itemLinks; } }

		/// <summary>Controls shown in the group in place of item links.</summary>
		public NavBarGroupControlContainer ControlContainer
		{
			get { return controlContainer; }
			set
			{
				if (wrapper != null) { wrapper.Dispose(); wrapper = null; }
				controlContainer = value;
				if (navBar != null) navBar.WrapContainer(this);
				Changed();
			}
		}

		internal void Changed()
		{
			if (navBar != null) navBar.LayoutGroups();
		}
	}

	public class NavBarGroupCollection : CollectionBase
	{
		private NavBarControl navBar;

		internal NavBarGroupCollection(NavBarControl navBar)
		{
			this.navBar = navBar;
		}

		public NavBarGroup this[int index] { get { return (NavBarGroup)List[index]; } }

		public void AddRange(NavBarGroup[] groups)
		{
			foreach (NavBarGroup group in groups) List.Add(group);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			NavBarGroup group = (NavBarGroup)value;
			group.navBar = navBar;
			navBar.WrapContainer(group);
			navBar.LayoutGroups();
		}
	}

	/// <summary>Holds the controls a group shows.</summary>
	[ToolboxItem(false)]
	public class NavBarGroupControlContainer : Panel
	{
	}
}
