// Stand-in for the Crystal Reports viewer. It lays nothing out: it shows, as monospaced text,
// every table of the DataSet given to the report and to each of its subreports, so the figures
// can be read.
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        readonly TextBox txt = new TextBox
        {
            Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both,
            Dock = DockStyle.Fill, BackColor = SystemColors.Window, Font = new Font(FontFamily.GenericMonospace, 9F)
        };
        object source;

        public CrystalReportViewer() { Controls.Add(txt); }

        /// <summary>The report shown; a ReportDocument is rendered when set.</summary>
        public object ReportSource
        {
            get { return source; }
            set
            {
                source = value;
                // Any value that is not a ReportDocument shows an empty box here. This includes a
                // report file path, which the real viewer loads.
                ReportDocument r = value as ReportDocument;
                txt.Text = r == null ? "" : Render(r);
                txt.Select(0, 0);
            }
        }

        /// <summary>The text shown for a report: its tables, then each subreport's.</summary>
        public static string Render(ReportDocument r)
        {
            StringBuilder sb = new StringBuilder();
            ReportClass rc = r as ReportClass;
            Write(sb, rc != null && rc.ResourceName != null ? rc.ResourceName : r.GetType().Name, r);
            foreach (var s in r.Subreports.items) Write(sb, "Subreport " + s.Key, s.Value);
            return sb.ToString();
        }

        static void Write(StringBuilder sb, string title, ReportDocument r)
        {
            sb.AppendLine(title).AppendLine(new string('=', title.Length));
            if (r.data == null) { sb.AppendLine("(no data)").AppendLine(); return; }
            foreach (DataTable t in r.data.Tables)
            {
                int n = t.Columns.Count, m = t.Rows.Count;
                string[,] cell = new string[m + 1, n];
                int[] w = new int[n];
                bool[] num = new bool[n];
                for (int c = 0; c < n; c++)
                {
                    cell[0, c] = t.Columns[c].ColumnName;
                    num[c] = m > 0;
                    for (int i = 0; i < m; i++)
                    {
                        object v = t.Rows[i][c];
                        string s = v is DateTime ? ((DateTime)v).ToString("d") : Convert.ToString(v).Replace("\r", " ").Replace("\n", " ");
                        decimal d;
                        if (s != "" && !decimal.TryParse(s, out d)) num[c] = false;
                        cell[i + 1, c] = s;
                    }
                    for (int i = 0; i <= m; i++) w[c] = Math.Max(w[c], cell[i, c].Length);
                }
                sb.AppendFormat("[{0}]  {1} row(s)", t.TableName, m).AppendLine();
                for (int i = 0; i <= m; i++)
                {
                    StringBuilder line = new StringBuilder();
                    for (int c = 0; c < n; c++)
                        line.Append(num[c] ? cell[i, c].PadLeft(w[c]) : cell[i, c].PadRight(w[c])).Append("  ");
                    sb.AppendLine(line.ToString().TrimEnd());
                    if (i == 0)
                    {
                        line.Clear();
                        for (int c = 0; c < n; c++) line.Append(new string('-', w[c])).Append("  ");
                        sb.AppendLine(line.ToString().TrimEnd());
                    }
                }
                sb.AppendLine();
            }
        }
    }
}
