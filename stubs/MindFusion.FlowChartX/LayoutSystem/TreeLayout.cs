// Stand-in for MindFusion.FlowChartX (a commercial diagram control that no package registry
// serves). The tree layout: places each node's children in a row one level away from it, in
// the given direction, and centres each parent over its children.
namespace MindFusion.FlowChartX.LayoutSystem
{
	using System;
	using System.Collections;
	using System.Drawing;

	public enum TreeLayoutType
	{
		Default
	}

	public enum TreeLayoutArrowType
	{
		ArrowToChildren
	}

	public enum TreeLayoutDirection
	{
		ToRight,
		ToBottom
	}

	public class TreeLayout
	{
		private Node _root;
		private TreeLayoutDirection _direction;
		private float _levelDistance;
		private float _nodeDistance;
		private bool _keepRootPosition;
		private float _xGap;
		private float _yGap;

		/// <summary>The tree's children are found along the arrows that leave each node.</summary>
		public TreeLayout(Node root, TreeLayoutType type, bool reversedArrows, TreeLayoutArrowType arrowType,
			TreeLayoutDirection direction, float levelDistance, float nodeDistance, bool keepRootPosition,
			float xGap, float yGap)
		{
			_root = root;
			_direction = direction;
			_levelDistance = levelDistance;
			_nodeDistance = nodeDistance;
			_keepRootPosition = keepRootPosition;
			_xGap = xGap;
			_yGap = yGap;
		}

		public bool Arrange(FlowChart chart)
		{
			if (_root == null)
			{
				return false;
			}
			Hashtable breadths = new Hashtable();
			Measure(_root, breadths);
			RectangleF r = _root.BoundingRect;
			float main = _keepRootPosition ? (Horizontal ? r.X : r.Y) : (Horizontal ? _xGap : _yGap);
			float across = _keepRootPosition ? (Horizontal ? r.Y + r.Height / 2 : r.X + r.Width / 2) - (float)breadths[_root] / 2
				: (Horizontal ? _yGap : _xGap);
			Place(_root, main, across, breadths, new Hashtable());
			chart.Invalidate();
			return true;
		}

		private bool Horizontal
		{
			get { return _direction == TreeLayoutDirection.ToRight; }
		}

		private float Breadth(Node n)
		{
			return Horizontal ? n.BoundingRect.Height : n.BoundingRect.Width;
		}

		private float Length(Node n)
		{
			return Horizontal ? n.BoundingRect.Width : n.BoundingRect.Height;
		}

		private ArrayList Children(Node n, Hashtable seen)
		{
			ArrayList children = new ArrayList();
			foreach (Arrow a in n._outgoing)
			{
				if (!seen.ContainsKey(a.Destination) && !children.Contains(a.Destination))
				{
					children.Add(a.Destination);
				}
			}
			return children;
		}

		/// <summary>Stores in the table the breadth of the subtree under each node.</summary>
		private float Measure(Node n, Hashtable breadths)
		{
			breadths[n] = 0f;
			float sum = 0;
			ArrayList children = Children(n, breadths);
			foreach (Node c in children)
			{
				breadths[c] = 0f;
			}
			for (int i = 0; i < children.Count; i++)
			{
				sum += Measure((Node)children[i], breadths) + (i > 0 ? _nodeDistance : 0);
			}
			float b = Math.Max(Breadth(n), sum);
			breadths[n] = b;
			return b;
		}

		/// <summary>Places a parent before its children, so attached children that move along
		/// with their parent end up where they are placed afterwards.</summary>
		private void Place(Node n, float main, float across, Hashtable breadths, Hashtable placed)
		{
			float b = (float)breadths[n];
			float pos = across + (b - Breadth(n)) / 2;
			if (Horizontal)
			{
				n.Move(main, pos);
			}
			else
			{
				n.Move(pos, main);
			}
			placed[n] = true;
			ArrayList children = new ArrayList();
			foreach (Arrow a in n._outgoing)
			{
				if (breadths.ContainsKey(a.Destination) && !placed.ContainsKey(a.Destination) && !children.Contains(a.Destination))
				{
					children.Add(a.Destination);
				}
			}
			float sum = 0;
			for (int i = 0; i < children.Count; i++)
			{
				sum += (float)breadths[children[i]] + (i > 0 ? _nodeDistance : 0);
			}
			float next = across + (b - sum) / 2;
			foreach (Node c in children)
			{
				Place(c, main + Length(n) + _levelDistance, next, breadths, placed);
				next += (float)breadths[c] + _nodeDistance;
			}
		}
	}
}
