namespace ZalreNor {
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;


    /// <summary>
    /// Typed wrapper that binds the rptLedger.rpt layout (ledger accounts), which is embedded as a
    /// resource, to a ReportDocument. The DataSet passed to SetDataSource must contain tables named
    /// Institution, LedgerRpt, Ledgerrptdet and Ledgers.
    /// </summary>
    public class rptLedger : ReportClass {

        public rptLedger() {
        }

        // The names are fixed; setters are ignored so the resource always resolves to the
        // embedded layout.
        public override string ResourceName {
            get { return "rptLedger.rpt"; }
            set { /* do nothing */ }
        }
        public override bool NewGenerator {
            get { return true; }
            set { /* do nothing */ }
        }
        public override string FullResourceName {
            get { return "ZalreNor.rptLedger.rpt"; }
            set { /* do nothing */ }
        }

        // Sections are reached by position.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get { return this.ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get { return this.ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get { return this.ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get { return this.ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get { return this.ReportDefinition.Sections[4]; }
        }
    }
}
