// Stand-in for the Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine). A report here
// has no layout: it keeps the DataSet it is given, and its subreports', for CrystalReportViewer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        internal string name;
        internal DataSet data;
        readonly Subreports subreports = new Subreports();
        readonly ReportDefinition definition = new ReportDefinition();

        public void SetDataSource(DataSet dataSet) { data = dataSet; }

        /// <summary>Subreports by name ("banklist.rpt"); each is made when first asked for.</summary>
        public Subreports Subreports { get { return subreports; } }

        public ReportDefinition ReportDefinition { get { return definition; } }
    }

    public class Subreports
    {
        internal readonly Dictionary<string, ReportDocument> items = new Dictionary<string, ReportDocument>(StringComparer.OrdinalIgnoreCase);

        public ReportDocument this[string name]
        {
            get
            {
                ReportDocument r;
                if (!items.TryGetValue(name, out r)) items.Add(name, r = new ReportDocument { name = name });
                return r;
            }
        }
    }

    /// <summary>Base of the typed report classes (rptFinStatus and the like).</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    public class ReportDefinition
    {
        readonly Sections sections = new Sections();
        public Sections Sections { get { return sections; } }
    }

    /// <summary>Sections by position; with no layout to read they are made as asked for.</summary>
    public class Sections
    {
        readonly List<Section> list = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (list.Count <= index) list.Add(new Section("Section" + (list.Count + 1)));
                return list[index];
            }
        }
    }

    public class Section
    {
        public Section(string name) { Name = name; }
        public string Name { get; private set; }
    }
}
