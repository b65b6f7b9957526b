// Stand-in for the DevExpress XtraNavBar library (DevExpress.XtraNavBar), a commercial Windows Forms
// navigation bar that no package registry serves. An item is a command with a caption and an image;
// its links are what a group shows, and clicking a link raises the item's LinkClicked.
using System;
using System.Collections;
using System.ComponentModel;

namespace DevExpress.XtraNavBar
{
	public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

	public class NavBarLinkEventArgs : EventArgs
	{
		private NavBarItemLink link;

		public NavBarLinkEventArgs(NavBarItemLink link)
		{
			this.link = link;
		}

		public NavBarItemLink Link { get { return link; } }
	}

	[ToolboxItem(false)]
	public class NavBarItem : Component
	{
		private string caption = "";
		private string name = "";
		private int largeImageIndex = -1;
		private bool visible = true;
		internal NavBarControl navBar;

		public event NavBarLinkEventHandler LinkClicked;

		public string Caption { get { return caption; } set { caption = value; Changed(); } }
		public string Name { get { return name; } set { name = value; } }
		public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; Changed(); } }

		/// <summary>A hidden item's links are not shown.</summary>
		public bool Visible { get { return visible; } set { visible = value; Changed(); } }

		internal void RaiseLinkClicked(NavBarItemLink link)
		{
			if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link));
		}

		private void Changed()
		{
			if (navBar != null) navBar.LayoutGroups();
		}
	}

	/// <summary>The place of an item in a group.</summary>
	public class NavBarItemLink
	{
		private NavBarItem item;

		public NavBarItemLink(NavBarItem item)
		{
			this.item = item;
		}

		public NavBarItem Item { get { return item; } }
		public string Caption { get { return item.Caption; } }
	}

	public class NavBarItemCollection : CollectionBase
	{
		private NavBarControl navBar;

		internal NavBarItemCollection(NavBarControl navBar)
		{
			this.navBar = navBar;
		}

		public NavBarItem this[int index] { get { return (NavBarItem)List[index]; } }

		public void AddRange(NavBarItem[] items)
		{
			foreach (NavBarItem item in items) List.Add(item);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((NavBarItem)value).navBar = navBar;
			navBar.LayoutGroups();
		}
	}

	public class NavBarItemLinkCollection : CollectionBase
	{
		private NavBarGroup group;

		internal NavBarItemLinkCollection(NavBarGroup group)
		{
			this.group = group;
		}

		public NavBarItemLink this[int index] { get { return (NavBarItemLink)List[index]; } }

		public void AddRange(NavBarItemLink[] links)
		{
			foreach (NavBarItemLink link in links) List.Add(link);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			group.Changed();
		}
	}
}
