namespace ZalreNor {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed wrapper that binds the rptQuarterStatement.rpt layout (quarterly receipts and
    /// payments statement), embedded as a resource, to a ReportDocument. The DataSet passed to
    /// SetDataSource must contain tables named Institution, dtQuarter and dtQuarterDet.
    /// </summary>
    public class rptQuarterStatement : ReportClass {

        public rptQuarterStatement() {
        }

        // The names are fixed; setters are ignored so the resource always resolves to the
        // embedded layout.
        public override string ResourceName {
            get { return "rptQuarterStatement.rpt"; }
            set { /* do nothing */ }
        }
        public override bool NewGenerator {
            get { return true; }
            set { /* do nothing */ }
        }
        public override string FullResourceName {
            get { return "ZalreNor.rptQuarterStatement.rpt"; }
            set { /* do nothing */ }
        }
    }
}
