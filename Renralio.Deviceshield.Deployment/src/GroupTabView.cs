using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// The computers of the group selected in the explorer, or of the entire network, one row each
    /// with its client's state. The module shows it as its main tab view (MainTabView).
    /// </summary>
    [SmartPart]
    public abstract partial class GroupTabView : UserControl, IRenralioView
    {
        private WorkItem workItem;
        private GroupTabViewPresenter presenter;
        private readonly Thread viewThread = Thread.CurrentThread;
        private readonly SynchronizationContext viewContext;

        protected GroupTabView(WorkItem workItem)
        {
            InitializeComponent();
            this.viewContext = SynchronizationContext.Current;
            this.workItem = workItem;
        }

        /// <summary>
        /// The Presenter is declared as a CreateNewAttribute
        /// </summary>
        [CreateNew]
        public GroupTabViewPresenter Presenter
        {
            set
            {
                this.presenter = value;
                this.presenter.View = this;
                this.presenter.Initialize();
            }
        }

        #region Implementation of IRenralioView
        public RenralioWorkItem WorkItem
        {
            get
            {
                return this.workItem as RenralioWorkItem;
            }
        }

        /// <summary>
        /// Lists the computers again, on the thread of the view.
        /// </summary>
        public void RefreshView()
        {
            // The view's thread also before the view has a handle (InvokeRequired is false then).
            if (Thread.CurrentThread != this.viewThread)
            {
                this.viewContext.Send(delegate { this.RefreshView(); }, null);
                return;
            }
            this.presenter.Initialize();
        }
        #endregion

        public string HeaderText
        {
            set { this.headerLabel.Text = value; }
        }

        public Image HeaderImage
        {
            set { this.headerPictureBox.Image = value; }
        }

        public void Clear()
        {
            this.computersListView.Items.Clear();
        }

        public void AddComputer(string group, string computer, string clientStatus, string clientVersion,
            string serviceStatus, string activeStatus, string loggedInUser, string policyName)
        {
            ListViewItem item = new ListViewItem(new string[] { computer, group, clientStatus, clientVersion,
                serviceStatus, activeStatus, loggedInUser, policyName });
            item.Name = computer;
            this.computersListView.Items.Add(item);
        }

        /// <summary>
        /// One group lists its computers; Entire Network (several groups) lists them all.
        /// </summary>
        [EventSubscription(EventTopics.GroupSelectionChanged)]
        public void GroupSelectionChangedHandler(object sender, GroupEventArgs e)
        {
            if (e.ComputerGroups.Count == 1)
            {
                this.presenter.ShowComputers(e.ComputerGroups[0].Name);
            }
            else
            {
                this.presenter.ShowAll();
            }
        }

        /// <summary>
        /// Marks the row of the selected computer.
        /// </summary>
        [EventSubscription(EventTopics.ComputerSelectionChanged)]
        public void ComputerSelectionChangedHandler(object sender, ComputerEventArgs e)
        {
            this.computersListView.SelectedItems.Clear();
            foreach (Computer computer in e.Computers)
            {
                foreach (ListViewItem item in this.computersListView.Items.Find(computer.Name, false))
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
        }
    }

    /// <summary>
    /// The group tab view as the module's main tab view.
    /// </summary>
    public class MainTabView : GroupTabView
    {
        [InjectionConstructor]
        public MainTabView([ServiceDependency] WorkItem workItem)
            : base(workItem)
        {
        }
    }
}
