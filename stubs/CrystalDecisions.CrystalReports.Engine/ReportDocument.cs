// Stand-in for CrystalDecisions.CrystalReports.Engine (Crystal Reports runtime): a commercial,
// Windows-only report engine that no package registry serves. Only the members the program calls.
//
// Report file format read by ReportDocument.Load (a plain XML file with the .rpt extension):
//
//   <report>
//     <table name="employee" />                        tables of Database.Tables (for LogOnInfo)
//     <section name="Section1" height="60">            ReportDefinition.Sections, in file order
//       <text name="txtCoName" left="10" top="5" width="300" height="20">text</text>
//                                                      a TextObject
//       <blob name="Field21" left="600" top="5" width="120" height="160" />
//                                                      a BlobFieldObject (picture field)
//       <subreport name="edu.rpt" left="0" top="30" width="700" height="100">
//         <report> ... the subreport, same format ... </report>
//       </subreport>                                   a SubreportObject, opened by OpenSubreport
//     </section>
//   </report>
//
// Positions and sizes are pixels. Every object named in any section is found through
// ReportDefinition.ReportObjects[name]. The data a report shows is the table given to SetDataSource.
namespace CrystalDecisions.CrystalReports.Engine
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.IO;
	using System.Xml;

	public class ReportDocument : Component
	{
		private ReportDefinition _definition;
		private Database _database = new Database();
		private DataTable _dataSource;
		private string _fileName;
		private string _name;

		public event EventHandler InitReport;

		public ReportDocument()
		{
		}

		public virtual ReportDefinition ReportDefinition
		{
			get
			{
				if (_definition == null)
				{
					_definition = new ReportDefinition();
				}
				return _definition;
			}
		}

		public virtual Database Database
		{
			get { return _database; }
		}

		/// <summary>The table handed to SetDataSource, or null.</summary>
		public DataTable DataSource
		{
			get { return _dataSource; }
		}

		public string FileName
		{
			get { return _fileName; }
		}

		/// <summary>The subreport's name, or the file name of a main report.</summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>Reads a report file; a Windows path's backslashes are read as directory
		/// separators where those are slashes.</summary>
		public void Load(string filename)
		{
			if (!File.Exists(filename) && Path.DirectorySeparatorChar == '/')
			{
				filename = filename.Replace('\\', '/');
			}
			XmlDocument doc = new XmlDocument();
			doc.Load(filename);
			_fileName = filename;
			_name = Path.GetFileName(filename);
			ReadReport(doc.DocumentElement);
			OnInitReport();
		}

		protected void LoadFromStream(Stream stream, string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(stream);
			_fileName = name;
			_name = name;
			ReadReport(doc.DocumentElement);
			OnInitReport();
		}

		protected virtual void OnInitReport()
		{
			if (InitReport != null)
			{
				InitReport(this, EventArgs.Empty);
			}
		}

		internal void ReadReport(XmlElement report)
		{
			_definition = new ReportDefinition();
			_database = new Database();
			foreach (XmlNode node in report.ChildNodes)
			{
				XmlElement e = node as XmlElement;
				if (e == null)
				{
					continue;
				}
				if (e.Name == "table")
				{
					_database.Tables.Add(new Table(e.GetAttribute("name")));
				}
				else if (e.Name == "section")
				{
					_definition.Sections.Add(ReadSection(e));
				}
			}
		}

		private Section ReadSection(XmlElement e)
		{
			Section section = new Section(e.GetAttribute("name"), Number(e, "height"));
			foreach (XmlNode node in e.ChildNodes)
			{
				XmlElement o = node as XmlElement;
				if (o == null)
				{
					continue;
				}
				ReportObject ro;
				if (o.Name == "text")
				{
					ro = new TextObject(o.InnerText);
				}
				else if (o.Name == "blob")
				{
					ro = new BlobFieldObject();
				}
				else if (o.Name == "subreport")
				{
					ReportDocument sub = new ReportDocument();
					sub._name = o.GetAttribute("name");
					XmlElement inner = o["report"];
					if (inner != null)
					{
						sub.ReadReport(inner);
					}
					ro = new SubreportObject(sub);
				}
				else
				{
					continue;
				}
				ro.Name = o.GetAttribute("name");
				ro.Left = Number(o, "left");
				ro.Top = Number(o, "top");
				ro.Width = Number(o, "width");
				ro.Height = Number(o, "height");
				section.ReportObjects.Add(ro);
				_definition.ReportObjects.Add(ro);
			}
			return section;
		}

		private static int Number(XmlElement e, string attribute)
		{
			string s = e.GetAttribute(attribute);
			return s.Length == 0 ? 0 : int.Parse(s);
		}

		public virtual ReportDocument OpenSubreport(string subreportName)
		{
			SubreportObject sub = ReportDefinition.ReportObjects[subreportName] as SubreportObject;
			if (sub == null)
			{
				throw new ArgumentException("报表中没有子报表：" + subreportName);
			}
			return sub.Report;
		}

		public virtual void SetDataSource(DataTable dataTable)
		{
			_dataSource = dataTable;
		}
	}

	/// <summary>
	/// A report compiled into the program: it loads the report named by ResourceName on first use,
	/// from the program folder (report\ first) or from a manifest resource of the same name.
	/// </summary>
	public class ReportClass : ReportDocument
	{
		private bool _loaded;

		public virtual string ResourceName
		{
			get { return null; }
			set { }
		}

		public override ReportDefinition ReportDefinition
		{
			get
			{
				EnsureLoaded();
				return base.ReportDefinition;
			}
		}

		public override Database Database
		{
			get
			{
				EnsureLoaded();
				return base.Database;
			}
		}

		private void EnsureLoaded()
		{
			if (_loaded || ResourceName == null)
			{
				return;
			}
			_loaded = true;
			string dir = System.Windows.Forms.Application.StartupPath;
			string[] files = new string[] { Path.Combine(Path.Combine(dir, "report"), ResourceName), Path.Combine(dir, ResourceName) };
			foreach (string file in files)
			{
				if (File.Exists(file))
				{
					Load(file);
					return;
				}
			}
			System.Reflection.Assembly asm = GetType().Assembly;
			foreach (string res in asm.GetManifestResourceNames())
			{
				if (res == ResourceName || res.EndsWith("." + ResourceName))
				{
					using (Stream s = asm.GetManifestResourceStream(res))
					{
						LoadFromStream(s, ResourceName);
					}
					return;
				}
			}
			throw new FileNotFoundException("找不到报表文件", ResourceName);
		}
	}
}
