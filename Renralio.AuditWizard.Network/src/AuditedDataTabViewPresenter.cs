/*
 * Presenter that clears an audited-data tab view before each display, then shows a tree node and
 * its item type, remembering both so Initialize can redraw them later.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;

using log4net;

using Microsoft.Practices.ObjectBuilder;

using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI.WinForms;


using Renralio.AuditWizard;


namespace Renralio.AuditWizard.Network
{
    public class AuditedDataTabViewPresenter
    {
        AuditedDataTabView tabView;
     
        /// <summary>
        /// Last node passed to Show; null means Initialize has nothing to redraw.
        /// </summary>
        Infragistics.Win.UltraWinTree.UltraTreeNode _displayedNode=null;
        TreeSelectionEventArgs.ITEMTYPE _itemType = TreeSelectionEventArgs.ITEMTYPE.NONE;

        [InjectionConstructor]
        public AuditedDataTabViewPresenter()
        {
            
        }

        public IRenralioView View
        {
            set
            {
                // View must be set before Initialize or Show, and the cast throws if the view is
                // not an AuditedDataTabView.
                this.tabView = (AuditedDataTabView)value;
                
            }
        }

        public void Initialize()
        {
            InitializeTabView();
            if(_displayedNode != null)
            {
                tabView.Display(_displayedNode,_itemType);
            }
        }
        public void Show(Infragistics.Win.UltraWinTree.UltraTreeNode displayedNode,TreeSelectionEventArgs.ITEMTYPE itemType)
        {
            // Stored before display so a later Initialize repeats this selection.
            this._displayedNode = displayedNode;
            this._itemType = itemType;
            InitializeTabView();
            tabView.Display(displayedNode,itemType);
        }

        private void InitializeTabView()
        {
            tabView.Clear();
        }
    }
}
