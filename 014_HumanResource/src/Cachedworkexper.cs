/*
 * Exposes the workexper report as a Crystal Reports cached-report component. CreateReport builds a
 * new workexper document and gives it this component's Site. The other members return fixed cache
 * settings, and their setters discard any assigned value.
 */
namespace HumanResource
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class Cachedworkexper : Component, ICachedReport
    {
        public Cachedworkexper()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument document = new workexper();
            document.Site = base.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No request-specific key is built; null is returned for every request.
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
            // The setter is empty, so the timeout always reads back as the default constant.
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
