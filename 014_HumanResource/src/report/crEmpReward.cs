/*
 * Provides a strongly typed wrapper for the embedded crEmpReward.rpt report, plus a component that
 * lets a viewer create it through the caching interface. The report class fixes its resource name
 * and exposes the first five report sections by index. The cached class reports fixed cache
 * settings and builds a new report instance on each CreateReport call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace HumanResource.report
{
	public class crEmpReward : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public crEmpReward()
		{
		}

		public override string ResourceName
		{
			get
			{
				// The setter ignores any value, so the report always loads this embedded resource.
				return "crEmpReward.rpt";
			}
			set
			{
				// Do nothing - resource name is fixed for this report
			}
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Section1 to Section5 map to indexes 0 to 4 of the report's sections.
				return ReportDefinition.Sections[0];
			}
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
	}

	/// <summary>
	/// Its three setters discard their values, so the component always reports itself cacheable,
	/// without shared database logon and with the library's default timeout.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedcrEmpReward : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedcrEmpReward()
		{
		}

		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			crEmpReward rpt = new crEmpReward();
			// Each new report gets this component's Site, so it sits in the same container.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			// Always returns null.
			string key = null;
			return key;
		}
	}
}
