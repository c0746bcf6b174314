namespace ZalreNor {
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;


    /// <summary>
    /// Typed wrapper that binds the rptmonthbank.rpt layout (monthly and summary receipts and
    /// payments statements), which is embedded as a resource, to a ReportDocument. The DataSet
    /// passed to SetDataSource must contain tables named Institution, dtmon and dtmonDet; its
    /// subreport "banklist.rpt" is given dtbank and DtBankDet.
    /// </summary>
    public class rptmonthbank : ReportClass {

        public rptmonthbank() {
        }

        // The names are fixed; setters are ignored so the resource always resolves to the
        // embedded layout.
        public override string ResourceName {
            get { return "rptmonthbank.rpt"; }
            set { /* do nothing */ }
        }
        public override bool NewGenerator {
            get { return true; }
            set { /* do nothing */ }
        }
        public override string FullResourceName {
            get { return "ZalreNor.rptmonthbank.rpt"; }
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
