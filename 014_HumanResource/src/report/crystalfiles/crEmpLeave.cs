/*
 * Typed wrapper around the embedded crEmpLeave.rpt resource, loaded through ReportClass. It adds
 * five section accessors that index the loaded report definition by position. These accessors are
 * hidden from the designer and from serialization.
 */
namespace HumanResource.report.crystalfiles
{
	using CrystalDecisions.CrystalReports.Engine;
	using System.ComponentModel;
	using System.Drawing.Printing;

	public class crEmpLeave : ReportClass
	{
		public crEmpLeave() : base()
            { }

		/// <summary>
		/// The setter ignores assignments, so the report always loads the resource named here.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "crEmpLeave.rpt";
			}
			set
			{
				// Do nothing
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				// Section1 through Section5 map to positions 0 through 4. The loaded definition
				// must contain at least five sections, or a higher accessor fails on indexing.
				return ReportDefinition.Sections[0];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
	}
}
