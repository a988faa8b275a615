/*
 * Builds the Policies ribbon tab with four tool groups (Policy, Rules, View, Encryption) and
 * routes each button click to the policies work item, its controller or a rule form. Initialize
 * must run first: it creates the tab and registers each named extension site before the matching
 * Initialize*Tools method adds buttons to that site by name. The only state kept between calls is
 * the selected policy name. It starts as the Everyone policy, changes on the explorer's selection
 * event, and is read by the four new-rule handlers. View buttons also persist the chosen list
 * style to application settings.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;

using Infragistics.Win.UltraWinToolbars;

using Renralio.Cab.Interface;

using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Policies
{
	/// <summary>
	/// Ribbon controller for the policies module; the base class reads the tab through the
	/// RibbonTab override.
	/// </summary>
	public class PoliciesToolbarsController : RenralioToolbarsController
	{
		/// <summary>
		/// Injected work item; supplies the extension sites, the controller that click handlers
		/// call, and the tab view that the view buttons restyle.
		/// </summary>
		private PoliciesWorkItem workItem;

		private RibbonTab policiesRibbonTab;
		private RibbonGroup policyRibbonGroup;
		private RibbonGroup rulesRibbonGroup;
		private RibbonGroup viewRibbonGroup;
		private RibbonGroup encryptionRibbonGroup;

		/// <summary>
		/// Name of the policy that new rules are added to; it is looked up again with FindPolicy on
		/// each rule click rather than cached as an object.
		/// </summary>
		private string selectedPolicy = EveryonePolicy.Instance.Name;

		[InjectionConstructor]
		public PoliciesToolbarsController([ServiceDependency] PoliciesWorkItem workItem)
		{
			this.workItem = workItem;
		}

		/// <summary>
		/// Stays null until Initialize has run.
		/// </summary>
		public override RibbonTab RibbonTab
		{
			get { return policiesRibbonTab; }
		}

		/// <summary>
		/// Each group follows the same steps: create it, add it to "policyRibbonGroups", register
		/// its Tools collection under its own site name, then fill it. Groups appear on the tab in
		/// the order they are added here.
		/// </summary>
		public override void Initialize()
		{
			this.policiesRibbonTab = new RibbonTab("Policies", "Policies");

			// The tab is placed through the root's "ribbonTabs" site, so the host shell's ribbon
			// receives it; the work item is stored in Tag so code holding only the tab can reach
			// its owner.
			this.workItem.RootWorkItem.UIExtensionSites["ribbonTabs"].Add(policiesRibbonTab);
			this.policiesRibbonTab.Tag = this.workItem;
			this.workItem.RootWorkItem.UIExtensionSites.RegisterSite("policyRibbonGroups", policiesRibbonTab.Groups);

			// POLICY
			this.policyRibbonGroup = new RibbonGroup("Policy");
			this.policyRibbonGroup.Caption = "Policy";
			this.policyRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
			this.workItem.UIExtensionSites["policyRibbonGroups"].Add(this.policyRibbonGroup);
			// The site name string is the only link to InitializePolicyTools, which resolves
			// "policyRibbonTools"; renaming one without the other breaks the lookup.
			this.workItem.RootWorkItem.UIExtensionSites.RegisterSite("policyRibbonTools", policyRibbonGroup.Tools);

			InitializePolicyTools();

			// RULES
			this.rulesRibbonGroup = new RibbonGroup("Rules");
			this.rulesRibbonGroup.Caption = "Rules";
			this.rulesRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
			this.workItem.UIExtensionSites["policyRibbonGroups"].Add(this.rulesRibbonGroup);
			// Same pattern as the Policy group: "rulesRibbonTools" is registered before
			// InitializeRulesTools reads it.
			this.workItem.RootWorkItem.UIExtensionSites.RegisterSite("rulesRibbonTools", rulesRibbonGroup.Tools);

			InitializeRulesTools();

			// VIEW
			this.viewRibbonGroup = new RibbonGroup("View");
			this.viewRibbonGroup.Caption = "View";
			this.viewRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
			this.workItem.UIExtensionSites["policyRibbonGroups"].Add(this.viewRibbonGroup);
			this.workItem.RootWorkItem.UIExtensionSites.RegisterSite("viewRibbonTools", viewRibbonGroup.Tools);

			InitializeViewTools();

			// ENCRYPTION
			this.encryptionRibbonGroup = new RibbonGroup("Encryption");
			this.encryptionRibbonGroup.Caption = "Encryption";
			this.encryptionRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
			this.workItem.UIExtensionSites["policyRibbonGroups"].Add(this.encryptionRibbonGroup);
			this.workItem.RootWorkItem.UIExtensionSites.RegisterSite("encryptionRibbonTools", encryptionRibbonGroup.Tools);

			InitializeEncryptionTools();
			
		}

		/// <summary>
		/// Overrides the base refresh hook without doing anything, so the buttons are never
		/// enabled, disabled or relabelled after creation.
		/// </summary>
		public override void UpdateTools()
		{
			return;
		}

		/// <summary>
		/// Each button's key and caption are the same string; the key is what ToolClick handlers
		/// can switch on.
		/// </summary>
		private void InitializePolicyTools()
		{
			// NEW POLICY
			var newPolicyTool = new ButtonTool("New Policy");
			newPolicyTool.SharedProps.Caption = "New Policy";
			newPolicyTool.SharedProps.ToolTipText = "Define a set a rules for a specific user or group of users";
			newPolicyTool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.newpolicy32;

			this.workItem.UIExtensionSites["policyRibbonTools"].Add(newPolicyTool);
			newPolicyTool.ToolClick += new ToolClickEventHandler(newPolicy_ToolClick);

			// DELETE POLICY
			var deletePolicyTool = new ButtonTool("Delete Policy");
			deletePolicyTool.SharedProps.Caption = "Delete Policy";
			deletePolicyTool.SharedProps.ToolTipText = "Deletes the selected policy and its inherited policies";
			deletePolicyTool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.deletepolicy32;

			this.workItem.UIExtensionSites["policyRibbonTools"].Add(deletePolicyTool);
			deletePolicyTool.ToolClick += new ToolClickEventHandler(deletePolicy_ToolClick);
		}

		/// <summary>
		/// All four new-rule buttons act on whatever policy selectedPolicy names at click time, not
		/// on the policy selected when the buttons were built.
		/// </summary>
		private void InitializeRulesTools()
		{
			// NEW PORT RULE
			var newPortRuleTool = new ButtonTool("New Port Rule");
			newPortRuleTool.SharedProps.Caption = "New Port Rule";
			newPortRuleTool.SharedProps.ToolTipText = "Add a new port rule for the selected Policy";
			newPortRuleTool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.computerport32add;

			this.workItem.UIExtensionSites["rulesRibbonTools"].Add(newPortRuleTool);
			newPortRuleTool.ToolClick += new ToolClickEventHandler(newPortRuleTool_ToolClick);

			// NEW DEVICE RULE
			var newDeviceRuleTool = new ButtonTool("New Device Rule");
			newDeviceRuleTool.SharedProps.Caption = "New Device Rule";
			newDeviceRuleTool.SharedProps.ToolTipText = "Add a new device rule for the selected Policy";
			newDeviceRuleTool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.devicetype32add;

			this.workItem.UIExtensionSites["rulesRibbonTools"].Add(newDeviceRuleTool);
			newDeviceRuleTool.ToolClick += new ToolClickEventHandler(newDeviceRuleTool_ToolClick);

			// NEW DEVICE MODEL RULE
			var newModelRuleTool = new ButtonTool("New Device Model Rule");
			newModelRuleTool.SharedProps.Caption = "New Device Model Rule";
			newModelRuleTool.SharedProps.ToolTipText = "Add a new device model rule for the selected Policy";
			newModelRuleTool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.devicemodel32add;

			this.workItem.UIExtensionSites["rulesRibbonTools"].Add(newModelRuleTool);
			newModelRuleTool.ToolClick += new ToolClickEventHandler(newModelRuleTool_ToolClick);

			// NEW FILE TYPE RULE
			var newFileRuleTool = new ButtonTool("New File Rule");
			newFileRuleTool.SharedProps.Caption = "New File Rule";
			newFileRuleTool.SharedProps.ToolTipText = "Add a new file rule for the selected Policy";
			newFileRuleTool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.filetype32add;

			this.workItem.UIExtensionSites["rulesRibbonTools"].Add(newFileRuleTool);
			newFileRuleTool.ToolClick += new ToolClickEventHandler(newFileRuleTool_ToolClick);

			// DELETE RULE
			var deleteRuleRuleTool = new ButtonTool("Delete Rule");
			deleteRuleRuleTool.SharedProps.Caption = "Delete Rule";
			deleteRuleRuleTool.SharedProps.ToolTipText = "Deletes the highlighted rules";
			deleteRuleRuleTool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.rule32delete;

			this.workItem.UIExtensionSites["rulesRibbonTools"].Add(deleteRuleRuleTool);
			deleteRuleRuleTool.ToolClick += new ToolClickEventHandler(deleteRule_ToolClick);
		}

		/// <summary>
		/// All three buttons share viewTool_ToolClick, which tells them apart by key, so these keys
		/// must stay equal to the case labels there.
		/// </summary>
		private void InitializeViewTools()
		{
			// THUMBNAILS
			var thumbnailsViewTool = new ButtonTool("Thumbnails");
			thumbnailsViewTool.SharedProps.Caption = "Thumbnails";
			thumbnailsViewTool.SharedProps.ToolTipText = "View large thumbnail icons for the rules list";
			thumbnailsViewTool.SharedProps.AppearancesLarge.Appearance.Image = Renralio.Deviceshield.Policies.Properties.Resources.thumbnail_32;

			this.workItem.UIExtensionSites["viewRibbonTools"].Add(thumbnailsViewTool);
			thumbnailsViewTool.ToolClick += new ToolClickEventHandler(viewTool_ToolClick);

			// ICONS
			var iconsViewTool = new ButtonTool("Icons");
			iconsViewTool.SharedProps.Caption = "Icons";
			iconsViewTool.SharedProps.ToolTipText = "View standard sized icons for the rules list";
			iconsViewTool.SharedProps.AppearancesLarge.Appearance.Image = Renralio.Deviceshield.Policies.Properties.Resources.icons_32;

			this.workItem.UIExtensionSites["viewRibbonTools"].Add(iconsViewTool);
			iconsViewTool.ToolClick += new ToolClickEventHandler(viewTool_ToolClick);

			// DETAILS
			var detailsViewTool = new ButtonTool("Details");
			detailsViewTool.SharedProps.Caption = "Details";
			detailsViewTool.SharedProps.ToolTipText = "View detailed properties for each of the rules";
			detailsViewTool.SharedProps.AppearancesLarge.Appearance.Image = Renralio.Deviceshield.Policies.Properties.Resources.details_32;

			this.workItem.UIExtensionSites["viewRibbonTools"].Add(detailsViewTool);
			detailsViewTool.ToolClick += new ToolClickEventHandler(viewTool_ToolClick);
		}

		private void InitializeEncryptionTools()
		{
			// ENCRYPTION SETTINGS
			var encryptionTool = new ButtonTool("Encryption Settings");
			encryptionTool.SharedProps.Caption = "Encryption Settings";
			encryptionTool.SharedProps.ToolTipText = "Configure the level of encryption";
			encryptionTool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.encryption32;

			this.workItem.UIExtensionSites["encryptionRibbonTools"].Add(encryptionTool);
			encryptionTool.ToolClick += new ToolClickEventHandler(encryptionTool_ToolClick);
		}

		/// <summary>
		/// Calls ShowSettings through the controller's declared type, so unlike the delete handlers
		/// no cast is needed.
		/// </summary>
		void encryptionTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			this.workItem.Controller.ShowSettings();
		}

		/// <summary>
		/// The using block disposes the dialog once ShowDialog returns, whichever way it was
		/// closed.
		/// </summary>
		void newPolicy_ToolClick(object sender, ToolClickEventArgs e)
		{
			using (NewPolicyForm newPolicyForm = new NewPolicyForm(this.WorkItem))
			{
				newPolicyForm.ShowDialog();
			}
		}

		/// <summary>
		/// Deleting is left to the controller, which must be a PoliciesWorkItemController or the
		/// cast throws InvalidCastException.
		/// </summary>
		void deletePolicy_ToolClick(object sender, ToolClickEventArgs e)
		{
			((PoliciesWorkItemController)this.workItem.Controller).DeletePolicy();
		}

		/// <summary>
		/// Same cast as deletePolicy_ToolClick; the controller decides which highlighted rules are
		/// removed.
		/// </summary>
		void deleteRule_ToolClick(object sender, ToolClickEventArgs e)
		{
			((PoliciesWorkItemController)this.workItem.Controller).DeleteRule();
		}

		/// <summary>
		/// Resolves the current name against the Everyone policy and hands the result to the form.
		/// For example, after the explorer selects a policy named "Sales", FindPolicy("Sales") is
		/// passed; with no selection yet, the Everyone policy's own name is used.
		/// </summary>
		void newPortRuleTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			PortRuleForm form = new PortRuleForm();
			form.ShowPolicy(EveryonePolicy.Instance.FindPolicy(selectedPolicy));
		}

		void newDeviceRuleTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			DeviceRuleForm form = new DeviceRuleForm();
			form.ShowPolicy(EveryonePolicy.Instance.FindPolicy(selectedPolicy));
		}

		void newModelRuleTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			DeviceModelRuleForm form = new DeviceModelRuleForm();
			form.ShowPolicy(EveryonePolicy.Instance.FindPolicy(selectedPolicy));
		}

		void newFileRuleTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			FileTypeRuleForm form = new FileTypeRuleForm();
			form.ShowPolicy(EveryonePolicy.Instance.FindPolicy(selectedPolicy));
		}

		/// <summary>
		/// Expects TabView to be a PoliciesTabView; the as-cast gives null otherwise and the
		/// property set then fails.
		/// </summary>
		void viewTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			PoliciesTabView policiesView = this.workItem.TabView as PoliciesTabView;
			// For example, clicking "Icons" sets the List style on both the view and the saved
			// setting, so the choice survives a restart.
			switch (e.Tool.Key)
			{
				case "Thumbnails":
					policiesView.RulesViewStyle = Infragistics.Win.UltraWinListView.UltraListViewStyle.Thumbnails;
					Properties.Settings.Default.RulesViewStyle = Infragistics.Win.UltraWinListView.UltraListViewStyle.Thumbnails;
					break;
				case "Icons":
					policiesView.RulesViewStyle = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
					Properties.Settings.Default.RulesViewStyle = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
					break;
				case "Details":
					policiesView.RulesViewStyle = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
					Properties.Settings.Default.RulesViewStyle = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
					break;
			}
			// Runs even when the key matches no case, saving the unchanged setting.
			Properties.Settings.Default.Save();
			// Refreshes after the style is set so the rules list is redrawn in the new style.
			policiesView.RefreshView();
		}

		/// <summary>
		/// The topic string must match exactly what the explorer view publishes, or this handler is
		/// never called and selectedPolicy keeps its previous value.
		/// </summary>
		[EventSubscription("event://PoliciesExplorerView/PolicySelectionChanged")]
		public void PolicySelectionChangedHandler(object sender, DataEventArgs<string> e)
		{
			this.selectedPolicy = e.Data;
		}
	}
}
