// Stand-in for CrystalDecisions.Windows.Forms (Crystal Reports viewer control): a commercial,
// Windows-only report engine that no package registry serves. It shows the report it is given:
// each section with its text objects and picture frames at their places, each subreport in its
// box, and under them the data each report was given, in a grid.
namespace CrystalDecisions.Windows.Forms
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using CrystalDecisions.CrystalReports.Engine;

	public class CrystalReportViewer : UserControl
	{
		private object _reportSource;
		private int _activeViewIndex = -1;
		private bool _displayGroupTree = true;
		private bool _enableDrillDown = true;
		private bool _showGroupTreeButton = true;
		private Panel _page;

		public CrystalReportViewer()
		{
			_page = new Panel();
			_page.Dock = DockStyle.Fill;
			_page.AutoScroll = true;
			_page.BackColor = Color.White;
			Controls.Add(_page);
		}

		public int ActiveViewIndex
		{
			get { return _activeViewIndex; }
			set { _activeViewIndex = value; }
		}

		/// <summary>
		/// Only stored here: this stub draws no group tree, unlike the Crystal viewer, which shows
		/// one beside the report when this is true.
		/// </summary>
		public bool DisplayGroupTree
		{
			get { return _displayGroupTree; }
			set { _displayGroupTree = value; }
		}

		public bool EnableDrillDown
		{
			get { return _enableDrillDown; }
			set { _enableDrillDown = value; }
		}

		public bool ShowGroupTreeButton
		{
			get { return _showGroupTreeButton; }
			set { _showGroupTreeButton = value; }
		}

		public object ReportSource
		{
			get { return _reportSource; }
			set
			{
				_reportSource = value;
				_page.SuspendLayout();
				_page.Controls.Clear();
				// This stub draws only a ReportDocument. Any other value, such as a report file
				// path that the Crystal viewer would load, leaves the page empty.
				ReportDocument report = value as ReportDocument;
				if (report != null)
				{
					Control shown = Render(report, Math.Max(_page.ClientSize.Width - 20, 600));
					shown.Location = new Point(4, 4);
					_page.Controls.Add(shown);
				}
				_page.ResumeLayout();
			}
		}

		private static Control Render(ReportDocument report, int width)
		{
			Panel panel = new Panel();
			panel.Width = width;
			int y = 0;
			foreach (Section section in report.ReportDefinition.Sections)
			{
				Panel sp = new Panel();
				sp.Location = new Point(0, y);
				sp.Width = width;
				int height = section.Height;
				foreach (ReportObject o in section.ReportObjects)
				{
					Control c = RenderObject(o);
					sp.Controls.Add(c);
					height = Math.Max(height, c.Bottom);
				}
				sp.Height = height;
				panel.Controls.Add(sp);
				y += height;
			}
			if (report.DataSource != null)
			{
				DataGridView grid = new DataGridView();
				grid.ReadOnly = true;
				grid.AllowUserToAddRows = false;
				grid.AllowUserToDeleteRows = false;
				grid.RowHeadersVisible = false;
				grid.BackgroundColor = Color.White;
				grid.DataSource = report.DataSource;
				grid.Location = new Point(0, y + 4);
				grid.Width = width;
				grid.Height = 24 + 22 * Math.Max(1, Math.Min(report.DataSource.Rows.Count, 15));
				panel.Controls.Add(grid);
				y = grid.Bottom;
			}
			panel.Height = y + 4;
			return panel;
		}

		private static Control RenderObject(ReportObject o)
		{
			SubreportObject sub = o as SubreportObject;
			if (sub != null)
			{
				ReportDocument subreport = sub.Report;
				Panel box = new Panel();
				box.AutoScroll = true;
				box.BorderStyle = BorderStyle.FixedSingle;
				box.Bounds = new Rectangle(o.Left, o.Top, Math.Max(o.Width, 100), Math.Max(o.Height, 40));
				box.Controls.Add(Render(subreport, box.Width - 24));
				return box;
			}
			TextObject text = o as TextObject;
			if (text != null)
			{
				Label label = new Label();
				label.Text = text.Text;
				label.Bounds = new Rectangle(o.Left, o.Top, Math.Max(o.Width, 10), Math.Max(o.Height, 16));
				return label;
			}
			Label frame = new Label();
			frame.BorderStyle = BorderStyle.FixedSingle;
			frame.Text = o.Name;
			frame.TextAlign = ContentAlignment.MiddleCenter;
			frame.Bounds = new Rectangle(o.Left, o.Top, Math.Max(o.Width, 10), Math.Max(o.Height, 10));
			return frame;
		}
	}
}
