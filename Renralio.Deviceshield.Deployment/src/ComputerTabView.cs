/*
 * Shows one computer's tab: a 96-pixel computer picture with a bold header label beside it, whose
 * text is set through HeaderText. The work item arrives by injection at construction; setting
 * Presenter then links the presenter to this view and initializes it, and RefreshView runs that
 * initialization again.
 */
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// The tab of one computer: its name under the computer picture.
    /// </summary>
    [SmartPart]
    public partial class ComputerTabView : UserControl, IRenralioView
    {
        private WorkItem workItem;
        private ComputerTabViewPresenter presenter;

        [InjectionConstructor]
        public ComputerTabView(
             [ServiceDependency] WorkItem workItem
            )
        {
            InitializeComponent();
            this.workItem = workItem;
        }

        /// <summary>
        /// The Presenter is declared as a CreateNewAttribute
        /// </summary>
        [CreateNew]
        public ComputerTabViewPresenter Presenter
        {
            set
            {
                this.presenter = value;
                this.presenter.View = this;
                // View is set first, so Initialize runs with the presenter already linked to this
                // view.
                this.presenter.Initialize();
            }
        }

        #region Implementation of IRenralioView
        public RenralioWorkItem WorkItem
        {
            get
            {
                // Yields null when the injected work item is not a RenralioWorkItem, since "as"
                // does not throw.
                return this.workItem as RenralioWorkItem;
            }
        }

        public void RefreshView()
        {
            // Presenter must have been set before this is called.
            this.presenter.Initialize();
        }
        #endregion

        public string HeaderText
        {
            set { this.headerLabel.Text = value; }
        }
    }
}
