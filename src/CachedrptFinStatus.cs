/*
 * Supplies the financial-status report to a report cache through the ICachedReport members. Each
 * call to CreateReport builds a new rptFinStatus and hands it this component's Site. The cache
 * settings are fixed: it is always cacheable, it never shares database logon info, and it uses the
 * default timeout.
 */
namespace ZalreNor {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;


    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptFinStatus : Component, ICachedReport {

        public CachedrptFinStatus() {
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // The getter always returns true, so assigning false does not turn caching off.
            get {
                return true;
            }
            set {

                // do nothing;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {

                // do nothing;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {

                // do nothing;
            }
        }

        public virtual ReportDocument CreateReport() {
            rptFinStatus rpt = new rptFinStatus();
            // Passing the Site on lets the new report reach the same design-time container
            // services as this component.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Returns null for every request, so no per-request cache key is supplied.
            string key = null;
            return key;
        }
    }
}
