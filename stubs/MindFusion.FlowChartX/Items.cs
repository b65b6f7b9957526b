// Stand-in for MindFusion.FlowChartX (a commercial diagram control that no package registry
// serves). The items of a chart: boxes, arrows between nodes, and groups that carry attached
// nodes along when their main object moves. Coordinates are document units (millimetres).
namespace MindFusion.FlowChartX
{
	using System.Collections;
	using System.Drawing;

	public abstract class ChartObject
	{
		private object _tag;
		internal FlowChart _chart;

		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
	}

	public abstract class Node : ChartObject
	{
		private RectangleF _bounds;
		internal ArrayList _outgoing = new ArrayList();
		internal Group _subordinateGroup;

		public RectangleF BoundingRect
		{
			get { return _bounds; }
		}

		internal void SetBounds(RectangleF bounds)
		{
			_bounds = bounds;
		}

		/// <summary>Moves the node, and with it everything attached to its group.</summary>
		public void Move(float x, float y)
		{
			float dx = x - _bounds.X;
			float dy = y - _bounds.Y;
			_bounds.Location = new PointF(x, y);
			if (_subordinateGroup != null)
			{
				foreach (Node n in _subordinateGroup._attached)
				{
					n.Move(n._bounds.X + dx, n._bounds.Y + dy);
				}
			}
			if (_chart != null)
			{
				_chart.Invalidate();
			}
		}
	}

	public class Box : Node
	{
		private string _text = string.Empty;

		public string Text
		{
			get { return _text; }
			set
			{
				_text = value;
				if (_chart != null)
				{
					_chart.Invalidate();
				}
			}
		}
	}

	public class Arrow : ChartObject
	{
		private Node _origin;
		private Node _destination;

		internal Arrow(Node origin, Node destination)
		{
			_origin = origin;
			_destination = destination;
		}

		public Node Origin
		{
			get { return _origin; }
		}

		public Node Destination
		{
			get { return _destination; }
		}
	}

	public class Group : ChartObject
	{
		private Node _mainObject;
		internal ArrayList _attached = new ArrayList();

		internal Group(Node mainObject)
		{
			_mainObject = mainObject;
			mainObject._subordinateGroup = this;
		}

		public Node MainObject
		{
			get { return _mainObject; }
		}

		/// <summary>Attaches a node to the main object; the corner (0 = top left) is kept as the
		/// node's offset from the main object, which is how it follows the main object.</summary>
		public bool AttachToCorner(Node node, int corner)
		{
			if (node == _mainObject || _attached.Contains(node))
			{
				return false;
			}
			_attached.Add(node);
			return true;
		}
	}

	public class Selection
	{
		private FlowChart _chart;
		private ArrayList _objects = new ArrayList();

		internal Selection(FlowChart chart)
		{
			_chart = chart;
		}

		internal bool Contains(ChartObject o)
		{
			return _objects.Contains(o);
		}

		internal void Clear()
		{
			_objects.Clear();
		}

		/// <summary>Makes the given object the only selected one.</summary>
		public void Change(ChartObject o)
		{
			_objects.Clear();
			if (o != null)
			{
				_objects.Add(o);
			}
			_chart.Invalidate();
		}
	}

	/// <summary>Captions of the print preview window.</summary>
	public class PreviewOptions
	{
		public string DecreaseScaleCmdText = "Zoom out";
		public string DoubleScaleCmdText = "200%";
		public string FirstPageToolTip = "First page";
		public string FitToPageToolTip = "Fit to page";
		public string FourPagesToolTip = "Four pages";
		public string HalveScaleCmdText = "50%";
		public string IncreaseScaleCmdText = "Zoom in";
		public string LandscapeToolTip = "Landscape";
		public string LastPageToolTip = "Last page";
		public string NextPageToolTip = "Next page";
		public string OnePageToolTip = "One page";
		public string OriginalScaleCmdText = "100%";
		public string PortraitToolTip = "Portrait";
		public string PreviousPageToolTip = "Previous page";
		public string PrintToolTip = "Print";
		public string ScaleFitToPageCmdText = "Fit to page";
		public string SixPagesToolTip = "Six pages";
		public string ThreePagesToolTip = "Three pages";
		public string TwoPagesToolTip = "Two pages";
		public string ZoomAutoCmdText = "Auto zoom";
		public string ZoomToolTip = "Zoom";
	}

	public class PrintOptions
	{
		private string _documentName = string.Empty;
		private string _headerFormat = string.Empty;

		public string DocumentName
		{
			get { return _documentName; }
			set { _documentName = value; }
		}

		/// <summary>Page header; "%D" stands for the document name, "%P" for the page number.</summary>
		public string HeaderFormat
		{
			get { return _headerFormat; }
			set { _headerFormat = value; }
		}
	}
}
