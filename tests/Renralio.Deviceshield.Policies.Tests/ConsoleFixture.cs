using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.UIElements;
using Renralio.Cab.Shell;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Policies.Tests
{
    /// <summary>
    /// The console as ShellApplication.Run builds it, loading only the Policies line of the shell's
    /// ProfileCatalog.xml. Built once: the data layer's event broker keeps every module's handlers
    /// for the life of the process.
    /// </summary>
    public class ConsoleFixture : IDisposable
    {
        public readonly WorkItem Root = new WorkItem();
        public readonly ShellForm Shell;

        public ConsoleFixture()
        {
            Execute("TRUNCATE policy, rules RESTART IDENTITY");
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument catalog = new XmlDocument();
            catalog.Load(Path.Combine(folder, "ProfileCatalog.xml"));
            XmlNode modules = catalog.GetElementsByTagName("Modules")[0];
            foreach (XmlElement module in modules.ChildNodes.OfType<XmlElement>().ToList())
            {
                if (module.GetAttribute("AssemblyFile") != "Renralio.Deviceshield.Policies.dll")
                {
                    modules.RemoveChild(module);
                }
            }
            string policiesCatalog = Path.Combine(folder, "PoliciesCatalog.xml");
            catalog.Save(policiesCatalog);

            this.Root.Services.Add(new UIElementAdapterFactoryCatalog());
            this.Shell = this.Root.Items.AddNew<ShellForm>("Shell");
            new ModuleLoaderService().Load(this.Root, policiesCatalog);
            this.Shell.Show();
            Application.DoEvents();
        }

        public PoliciesWorkItem Module
        {
            get { return (PoliciesWorkItem)this.Root.WorkItems["PoliciesWorkItem"]; }
        }

        public void Dispose()
        {
            this.Shell.Close();
        }

        /// <summary>
        /// Runs a SQL batch on the data layer's connection string.
        /// </summary>
        public static void Execute(string sql)
        {
            using (SqlConnection conn = new SqlConnection(DeviceshieldConnection.Instance.ConnectionString))
            {
                conn.Open();
                new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The rows of a query, each as its columns' values joined by '|'.
        /// </summary>
        public static List<string> Query(string sql)
        {
            List<string> rows = new List<string>();
            using (SqlConnection conn = new SqlConnection(DeviceshieldConnection.Instance.ConnectionString))
            {
                conn.Open();
                using (SqlDataReader reader = new SqlCommand(sql, conn).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => reader[i].ToString())));
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// The control of that name in the view or form.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the ribbon button with the caption, as a user does.
        /// </summary>
        public void Click(string caption)
        {
            Application.DoEvents();
            Descendants(this.Shell).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                .Single(item => item.Text == caption).PerformClick();
        }

        /// <summary>
        /// Runs the action while each modal form that it opens is handed to answer once it shows;
        /// message boxes are closed.
        /// </summary>
        public static void WithForms(Action action, Action<Form> answer)
        {
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Visible && form.Modal && answered.Add(form))
                    {
                        // Answered after the tick, so a message box that the answer opens gets a
                        // tick of its own.
                        Form shown = form;
                        shown.BeginInvoke((MethodInvoker)delegate
                        {
                            if (shown.GetType().Name == "MessageBoxForm")
                                shown.Close();
                            else
                                answer(shown);
                        });
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
