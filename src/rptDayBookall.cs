namespace ZalreNor {
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;


    /// <summary>
    /// Typed wrapper that binds the rptDayBookall.rpt layout (day, cash, bank and journal books),
    /// which is embedded as a resource, to a ReportDocument. The DataSet passed to SetDataSource
    /// must contain tables named DtDaybookDet, DayBook and Institution.
    /// </summary>
    public class rptDayBookall : ReportClass {

        public rptDayBookall() {
        }

        // The names are fixed; setters are ignored so the resource always resolves to the
        // embedded layout.
        public override string ResourceName {
            get { return "rptDayBookall.rpt"; }
            set { /* do nothing */ }
        }
        public override bool NewGenerator {
            get { return true; }
            set { /* do nothing */ }
        }
        public override string FullResourceName {
            get { return "ZalreNor.rptDayBookall.rpt"; }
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
