/*
 * Binds a Crystal Reports layout that is embedded as a resource, identified by the short and fully
 * qualified names returned below. The section properties expose the report definition's first five
 * sections by position, so their order follows the layout file. Every overridden setter ignores
 * its value, so the resource names and generator flag cannot be changed at run time.
 */
namespace ZalreNor {
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;


    public class rptFinStatus : ReportClass {

        public rptFinStatus() {
        }


        /// <summary>
        /// Assignments are ignored, so the report always loads this embedded layout.
        /// </summary>
        public override string ResourceName {
            get {
                return "rptFinStatus.rpt";
            }
            set {
                // do nothing

            }
        }
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing

            }
        }
        /// <summary>
        /// This name, prefixed with the namespace, is the one used to find the embedded layout in
        /// the assembly.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ZalreNor.rptFinStatus.rpt";
            }

            set {
                // do nothing

            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                // Section properties index ReportDefinition.Sections by position. A layout with
                // fewer than five sections makes the higher-numbered properties throw when read.
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
