// Stand-in for CrystalDecisions.CrystalReports.Engine (Crystal Reports runtime): a commercial,
// Windows-only report engine that no package registry serves. The report's definition: its
// sections and the named objects in them, as read by ReportDocument.Load.
namespace CrystalDecisions.CrystalReports.Engine
{
	using System.Collections;

	public class ReportDefinition
	{
		private Sections _sections = new Sections();
		private ReportObjects _objects = new ReportObjects();

		public Sections Sections
		{
			get { return _sections; }
		}

		public ReportObjects ReportObjects
		{
			get { return _objects; }
		}
	}

	public class Sections : CollectionBase
	{
		public Section this[int index]
		{
			get { return (Section)List[index]; }
		}

		public Section this[string name]
		{
			get
			{
				foreach (Section s in List)
				{
					if (s.Name == name)
					{
						return s;
					}
				}
				return null;
			}
		}

		internal void Add(Section section)
		{
			List.Add(section);
		}
	}

	public class Section
	{
		private string _name;
		private int _height;
		private ReportObjects _objects = new ReportObjects();

		internal Section(string name, int height)
		{
			_name = name;
			_height = height;
		}

		public string Name
		{
			get { return _name; }
		}

		public int Height
		{
			get { return _height; }
			set { _height = value; }
		}

		public ReportObjects ReportObjects
		{
			get { return _objects; }
		}
	}

	/// <summary>Objects by position or by name; a name that the report lacks gives null.</summary>
	public class ReportObjects : CollectionBase
	{
		public ReportObject this[int index]
		{
			get { return (ReportObject)List[index]; }
		}

		public ReportObject this[string name]
		{
			get
			{
				foreach (ReportObject o in List)
				{
					if (o.Name == name)
					{
						return o;
					}
				}
				return null;
			}
		}

		internal void Add(ReportObject o)
		{
			List.Add(o);
		}
	}

	public abstract class ReportObject
	{
		private string _name;
		private int _left;
		private int _top;
		private int _width;
		private int _height;

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public int Left
		{
			get { return _left; }
			set { _left = value; }
		}

		public int Top
		{
			get { return _top; }
			set { _top = value; }
		}

		public int Width
		{
			get { return _width; }
			set { _width = value; }
		}

		public int Height
		{
			get { return _height; }
			set { _height = value; }
		}
	}

	public class TextObject : ReportObject
	{
		private string _text;

		public TextObject(string text)
		{
			_text = text;
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}
	}

	/// <summary>A picture field; the viewer draws it as a frame of its size.</summary>
	public class BlobFieldObject : ReportObject
	{
	}

	public class SubreportObject : ReportObject
	{
		private ReportDocument _report;

		public SubreportObject(ReportDocument report)
		{
			_report = report;
		}

		public string SubreportName
		{
			get { return Name; }
		}

		internal ReportDocument Report
		{
			get { return _report; }
		}
	}
}
