namespace ZalreNor {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed wrapper that binds the rptIncomeExp.rpt layout (income and expense statement),
    /// embedded as a resource, to a ReportDocument. The DataSet passed to
    /// SetDataSource must contain tables named Institution, dtmon and dtmonDet.
    /// </summary>
    public class rptIncomeExp : ReportClass {

        public rptIncomeExp() {
        }

        // The names are fixed; setters are ignored so the resource always resolves to the
        // embedded layout.
        public override string ResourceName {
            get { return "rptIncomeExp.rpt"; }
            set { /* do nothing */ }
        }
        public override bool NewGenerator {
            get { return true; }
            set { /* do nothing */ }
        }
        public override string FullResourceName {
            get { return "ZalreNor.rptIncomeExp.rpt"; }
            set { /* do nothing */ }
        }
    }
}
