/*
 * A user control that shows a policy's rules in an Infragistics list view, in groups, with Status,
 * Read, Write and Encrypt subitem columns, while a presenter supplies the content. Setting the
 * injected Presenter links the presenter to this view, initializes it and shows the everyone
 * policy. After that, SetPolicy sends every policy switch, whether from the explorer's selection
 * event or from RefreshView, to the presenter's ShowPolicy and then relabels the first four
 * groups. The public AddGroup, AddRule, SetSubitemText, SetRuleText and Clear build the list,
 * though this class calls none of them itself. Selection changes are turned into Rule objects and
 * published on the work item, and the context-menu items open rule forms or call into the
 * presenter or controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;


using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Policies
{
    [SmartPart]
    public partial class PoliciesTabView : UserControl, IRenralioView
    {
        /// <summary>
        /// Null until the Presenter setter runs, yet SetPolicy, RefreshView, selection publishing
        /// and most menu handlers dereference it.
        /// </summary>
        PoliciesTabViewPresenter presenter;

        /// <summary>
        /// InitializeComponent must run first because it creates rulesListView, which the following
        /// lines configure.
        /// </summary>
        [InjectionConstructor]
        public PoliciesTabView([ServiceDependency] WorkItem workItem)
        {
            InitializeComponent();
            this.workItem = workItem;
            UltraListViewThumbnailImageCreationFilter creationFilter = new UltraListViewThumbnailImageCreationFilter();

            rulesListView.CreationFilter = creationFilter;
            rulesListView.ShowGroups = true;
            // The style saved in application settings replaces the Details view chosen in the
            // designer.
            rulesListView.View = Properties.Settings.Default.RulesViewStyle;
        }


        /// <summary>
        /// The view is given to the presenter before Initialize runs. SetPolicy then indexes Groups
        /// 0 to 3 after ShowPolicy, so four groups must exist by that point.
        /// </summary>
        [CreateNew]
        public PoliciesTabViewPresenter Presenter
        {
            set
            {
                this.presenter = value;
                presenter.View = this;
                presenter.Initialize();
                this.SetPolicy(EveryonePolicy.Instance.Name);
            }
        }
        //method used to refresh the view
        public void RefreshView()
        {
            //refresh the control
            this.Refresh();
            //make the policy current
            SetPolicy(presenter.CurrentPolicyName);
        }
        /// <summary>
        /// Exposes the injected work item as the Renralio type so the delete handler can reach its
        /// Controller.
        /// </summary>
        public RenralioWorkItem WorkItem
        {
            get
            {
                // This yields null when the injected work item is not a RenralioWorkItem.
                return this.workItem as RenralioWorkItem;
            }
        }
        /// <summary>
        /// Assigned once in the constructor and read only through the cast in the WorkItem
        /// property.
        /// </summary>
        private WorkItem workItem;


        //raised when a rule selection is changed
        [EventPublication("event://PoliciesTabView/RuleSelectionChanged", PublicationScope.WorkItem)]
        public event EventHandler<DataEventArgs<List<Rule>>> RuleSelectionChanged;

        /// <summary>
        /// The list is built only when something subscribes. Each selected item's key is looked up
        /// with FindRule in the current policy, and keys with no match are skipped. For example,
        /// three selected items, one of which does not resolve, publish a list of two rules. With
        /// nothing selected, an empty list is published.
        /// </summary>
        private void OnRuleSelectionChanged()
        {
            if (RuleSelectionChanged != null)
            {
                //have to find rule reference to send in the event arguments
                List<Rule> selectedRules = new List<Rule>();
                foreach (UltraListViewItem item in this.rulesListView.SelectedItems)
                {
                    Rule foundRule = EveryonePolicy.Instance.FindPolicy(presenter.CurrentPolicyName).FindRule(item.Key);
                    if (foundRule != null)
                        selectedRules.Add(foundRule);
                }
                if (selectedRules != null)
                    RuleSelectionChanged(this, new DataEventArgs<List<Rule>>(selectedRules));
            }
        }

        #region Methods

        /// <summary>
        /// The group name serves as both key and display text. AddRule, SetSubitemText and
        /// SetRuleText look groups up by that key, and SetPolicy rebuilds Text from it.
        /// </summary>
        public void AddGroup(string groupName, Image header)
        {
            UltraListViewGroup ulvGroup = rulesListView.Groups.Add(groupName, groupName);

            ulvGroup.Visible = true;
            ulvGroup.Text = groupName;
            ulvGroup.Appearance.Image = header;

        }


        /// <summary>
        /// The rule name is both the item's key and its displayed value. The key is what selection
        /// publishing, double-click and edit pass on, so it must match a rule name that FindRule
        /// can resolve. A false isBold leaves the default font.
        /// </summary>
        public void AddRule(string ruleName, string groupName, Image image, bool isBold)
        {
            UltraListViewGroup ulvGroup = rulesListView.Groups[groupName];
            UltraListViewItem ulvItem = rulesListView.Items.Add(ruleName, ruleName);
            ulvItem.Group = ulvGroup;
            ulvItem.Appearance.Image = image;

            if (isBold)
                ulvItem.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

        }
        /// <summary>
        /// gets or sets the rule view style (thumbnails, details, or icons)
        /// </summary>
        public UltraListViewStyle RulesViewStyle
        {
            get
            {
                return this.rulesListView.View;
            }
            // Setting a style refreshes the view, and the refresh reloads the current policy
            // through SetPolicy.
            set
            {
                rulesListView.View = value;
                this.RefreshView();
            }
        }


        /// <summary>
        /// The item is found inside its group, so ruleName must be a key in groupName. subitemIndex
        /// follows the order in which the designer added the columns, not their display order: 0 is
        /// Status, 3 is Encrypt and 4 is the untitled column shown first.
        /// </summary>
        public void SetSubitemText(string ruleName, string groupName, string subitemText, int subitemIndex)
        {
            UltraListViewGroup ulvGroup = rulesListView.Groups[groupName];
            UltraListViewItem ulvItem = ulvGroup.Items[ruleName];
            ulvItem.SubItems[subitemIndex].Value = subitemText;
        }


        /// <summary>
        /// Only the displayed value changes and the key stays the original rule name, so later
        /// lookups by that name still find the item.
        /// </summary>
        public void SetRuleText(string ruleName, string groupName, string ruleText)
        {
            UltraListViewGroup ulvGroup = rulesListView.Groups[groupName];
            UltraListViewItem ulvItem = ulvGroup.Items[ruleName];
            ulvItem.Value = ruleText;
        }


        /// <summary>
        /// Groups are removed along with the items, so AddGroup has to run again before AddRule or
        /// SetPolicy can find any group.
        /// </summary>
        public void Clear()
        {
            rulesListView.Groups.Clear();
            rulesListView.Items.Clear();

        }

        #endregion

        /// <summary>
        /// Text is rebuilt from Key on every call, so repeated switches do not pile up suffixes.
        /// For example, a group keyed "Port Rules" shown for policy "Sales" reads "Port Rules for
        /// Sales". Groups past index 3 keep their text.
        /// </summary>
        public void SetPolicy(string policyName)
        {
            presenter.ShowPolicy(policyName);
            rulesListView.Groups[0].Text = rulesListView.Groups[0].Key + " for " + policyName;
            rulesListView.Groups[1].Text = rulesListView.Groups[1].Key + " for " + policyName;
            rulesListView.Groups[2].Text = rulesListView.Groups[2].Key + " for " + policyName;
            rulesListView.Groups[3].Text = rulesListView.Groups[3].Key + " for " + policyName;
        }
        #region UI Events

        //when item selection is changed
        private void rulesListView_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            OnRuleSelectionChanged();

        }

        //when an item is double-clicked
        private void rulesListView_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            //use presenter
            presenter.ShowProperties(e.Item.Key, e.Item.Group.Key);
        }
        #endregion


        #region Form Events

        /// <summary>
        /// The event data is a policy name, which is passed unchanged to SetPolicy.
        /// </summary>
        [EventSubscription("event://PoliciesExplorerView/PolicySelectionChanged")]
        public void PolicySelectionChangedHandler(object sender, DataEventArgs<string> e)
        {
            string policyName = e.Data;
            SetPolicy(policyName);
        }

        #endregion

        /// <summary>
        /// Deletion goes through the work item's controller with no arguments, so nothing from this
        /// view's selection is passed along.
        /// </summary>
        private void deleteRuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((PoliciesWorkItemController)WorkItem.Controller).DeleteRule();
        }

        /// <summary>
        /// Each New submenu handler creates its own rule form and hands it the policy object found
        /// under the presenter's current policy name.
        /// </summary>
        private void portRuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PortRuleForm frm = new PortRuleForm();
            frm.ShowPolicy(EveryonePolicy.Instance.FindPolicy(presenter.CurrentPolicyName));
        }

        private void deviceRuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceRuleForm frm = new DeviceRuleForm();
            frm.ShowPolicy(EveryonePolicy.Instance.FindPolicy(presenter.CurrentPolicyName));
        }

        private void deviceModelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceModelRuleForm frm = new DeviceModelRuleForm();
            frm.ShowPolicy(EveryonePolicy.Instance.FindPolicy(presenter.CurrentPolicyName));
        }

        private void fileTypeRuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileTypeRuleForm frm = new FileTypeRuleForm();
            frm.ShowPolicy(EveryonePolicy.Instance.FindPolicy(presenter.CurrentPolicyName));
        }

        /// <summary>
        /// Only the first selected item is edited, even when several are selected, and nothing
        /// happens when the selection is empty.
        /// </summary>
        private void editRuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //me can implement other wasy by overriding click events for subitemsbut then UI handling will occur outside of the presenter
            if (this.rulesListView.SelectedItems.Count > 0)
            {
                string selectedRuleName = this.rulesListView.SelectedItems[0].Key;
                string groupName = this.rulesListView.SelectedItems[0].Group.Key;
                presenter.ShowProperties(selectedRuleName, groupName);
            }
        }

        private void rulesListView_MouseUp(object sender, MouseEventArgs e)
        {
            //before showing the context menu, need to select whatever is highlighted
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on empty space finds no item and leaves the current selection
                // unchanged.
                UltraListViewItem ulvi = this.rulesListView.ItemFromPoint(e.Location);
                if (ulvi != null)
                {
                    // An item outside the selection becomes the only selected one, so the menu acts
                    // on the rule clicked; on a selected item the selection stays.
                    if (!ulvi.IsSelected)
                    {
                        rulesListView.SelectedItems.Clear();
                    }
                    rulesListView.SelectedItems.Add(ulvi);
                }
            }

        }


    }
}
