using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalreNor.Tests
{
    /// <summary>
    /// Drives the program's modal windows from a test: while body runs, a timer on the test's
    /// thread offers each open form, the newest first, to answer, which acts on it as a user would. Message boxes are
    /// closed and their texts collected in Messages.
    /// </summary>
    class UI
    {
        public readonly List<string> Messages = new List<string>();

        public void Run(Func<Form, bool> answer, Action body)
        {
            Timer t = new Timer { Interval = 150 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(f));
                        f.Close();
                        return;
                    }
                    if (f.Modal && answer(f))
                        return;
                }
            };
            t.Start();
            try { body(); }
            finally { t.Stop(); t.Dispose(); }
        }

        /// <summary>
        /// Logs in to the year of the date and shows the main window, closing the Login it opens.
        /// </summary>
        public Master Start(DateTime date)
        {
            Server.Configure();
            Server.LogIn(this, date, "admin");
            Master m = new Master();
            Run(f => { if (f is Login) f.Close(); return f is Login; }, () => m.Show());
            return m;
        }

        /// <summary>Clicks the main window's menu item and gives the child form it opened.</summary>
        public T Open<T>(Master m, string item) where T : Form
        {
            Run(f => false, Get<ToolStripMenuItem>(m, item).PerformClick);
            return m.MdiChildren.OfType<T>().Single();
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }
    }
}
