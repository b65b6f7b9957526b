/*
 * Exposes the crEmpLeave report as a Crystal Reports cached-report component. CreateReport builds
 * a new crEmpLeave document and hands it this component's Site. The remaining members return fixed
 * cache settings: always cacheable, the library's default timeout, and no shared database logon.
 * Every setter is empty, so assigned values are discarded.
 */
namespace HumanResource.report.crystalfiles
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedcrEmpLeave : Component, ICachedReport
    {
        public CachedcrEmpLeave()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument document = new crEmpLeave();
            document.Site = base.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The same null key is returned whatever the request holds.
            string cachedReportKey = null;
            return cachedReportKey;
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

        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            // Assignments are ignored; reads always give the default timeout.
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
    }
}
