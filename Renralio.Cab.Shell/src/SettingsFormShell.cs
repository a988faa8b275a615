using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Renralio.Cab.Interface;

namespace Renralio.Cab.Shell
{
    /// <summary>
    /// The settings form: one page for each loaded module that has a settings view (its work
    /// item's item "SettingsTabView"). Closing it publishes EventTopics.SettingsFormClosed to the
    /// whole application, which is when the pages save what was changed. The form is kept and
    /// shown again; when its Tag holds a module work item, that module's page is selected.
    /// </summary>
    public class SettingsFormShell : Form
    {
        private WorkItem rootWorkItem;
        private TabControl pagesTabControl;
        private Button closeButton;
        private bool pagesAdded;

        [InjectionConstructor]
        public SettingsFormShell([ServiceDependency] WorkItem workItem)
        {
            this.rootWorkItem = workItem.RootWorkItem;
            this.InitializeComponent();
        }

        [EventPublication(EventTopics.SettingsFormClosed, PublicationScope.Global)]
        public event EventHandler SettingsFormClosed;

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!this.Visible)
            {
                return;
            }
            if (!this.pagesAdded)
            {
                this.AddPages();
            }
            foreach (TabPage page in this.pagesTabControl.TabPages)
            {
                if (page.Tag == this.Tag)
                {
                    this.pagesTabControl.SelectedTab = page;
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (this.SettingsFormClosed != null)
            {
                this.SettingsFormClosed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds the settings view of each module work item as a page named after the module.
        /// </summary>
        private void AddPages()
        {
            this.pagesAdded = true;
            foreach (WorkItem workItem in this.rootWorkItem.WorkItems.FindByType(typeof(RenralioWorkItem)))
            {
                Control settingsView = workItem.Items["SettingsTabView"] as Control;
                if (settingsView != null)
                {
                    TabPage page = new TabPage(workItem.GetType().Name.Replace("WorkItem", ""));
                    page.Tag = workItem;
                    settingsView.Dock = DockStyle.Fill;
                    page.Controls.Add(settingsView);
                    this.pagesTabControl.TabPages.Add(page);
                }
            }
        }

        private void InitializeComponent()
        {
            this.pagesTabControl = new TabControl();
            this.pagesTabControl.Location = new Point(12, 12);
            this.pagesTabControl.Size = new Size(476, 340);
            this.pagesTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.closeButton = new Button();
            this.closeButton.Text = "Close";
            this.closeButton.Location = new Point(413, 362);
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.DialogResult = DialogResult.OK;

            this.Text = "Settings";
            this.ClientSize = new Size(500, 397);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AcceptButton = this.closeButton;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.pagesTabControl);
            this.Controls.Add(this.closeButton);
        }
    }
}
