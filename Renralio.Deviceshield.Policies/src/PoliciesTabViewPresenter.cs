/*
 * Fills the policies tab with four rule groups and the selected policy's rules, and opens the
 * matching rule form when an item is chosen. The container sets View first, and after that
 * Initialize or ShowPolicy can run. ShowPolicy rebuilds the groups and stores the policy it finds
 * by name. It then turns each rule's status, read, write and encryption into an icon and four
 * subitem columns. ShowProperties and CurrentPolicyName read that stored policy, so they depend on
 * ShowPolicy having run. The RuleGroup fields are recreated on every rebuild and collect the rules
 * placed in each group.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renralio.Cab.Interface;
using Microsoft.Practices.ObjectBuilder;
using Infragistics.Win.UltraWinListView;
using Renralio.Deviceshield.Policies.Properties;
using Renralio.Deviceshield.Policies;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// This is the presenter for the <see cref="PoliciesTabView" />.
    /// </summary>
    /// 
    public class PoliciesTabViewPresenter 
    { 
        /// <summary>
        /// Policy found by the last ShowPolicy call; null before the first call or when the name
        /// matched nothing.
        /// </summary>
        private Policy policy;
        
        /// <summary>
        /// One RuleGroup for each group in the view, replaced by InitializeGroups on every rebuild;
        /// ShowPolicy adds each rule to the group that matches its RuleType.
        /// </summary>
        private RuleGroup portGroup;
        private RuleGroup deviceGroup;
        private RuleGroup deviceModelGroup;
        private RuleGroup fileTypeGroup;

        /// <summary>
        /// Concrete view set through the View property; Initialize and ShowPolicy both call into
        /// it, so View has to be set before either runs.
        /// </summary>
        private PoliciesTabView tabView;

        /// <summary>
        /// Initializes a new instance of the <see cref="PoliciesTabViewPresenter"/> class.
        /// </summary>
        [InjectionConstructor]
        public PoliciesTabViewPresenter()
        {

        }

        /// <summary>
        /// Gets or sets the view object.  Set by Composite UI libarary.</summary>
        /// <value>The view object.</value>
        public IRenralioView View
        {
            // Write-only. The cast throws InvalidCastException if the container supplies any
            // IRenralioView other than a PoliciesTabView.
            set 
            { 
                this.tabView = (PoliciesTabView)value; 
            }
        }

        /// <summary>
        /// Resets the view to its four empty groups, each holding only its Add item.
        /// </summary>
        public void Initialize()
        {
            this.InitializeGroups();
        }

        private void InitializeGroups()
        {
            // Clears first because this runs again on every ShowPolicy and rebuilds the whole view
            // from nothing.
            this.tabView.Clear();

            // New RuleGroup objects give each rebuild empty Rules lists. Their names come from
            // RuleGroupName and are the keys that AddGroup, AddRule and ShowProperties use.
            this.portGroup = new RuleGroup(RuleGroupName.portGroupName);
            this.deviceGroup = new RuleGroup(RuleGroupName.deviceGroupName);
            this.deviceModelGroup = new RuleGroup(RuleGroupName.deviceModelGroupName);
            this.fileTypeGroup = new RuleGroup(RuleGroupName.fileTypeGroupName);


            //------------------------------------------
            //Port Groups
            this.tabView.AddGroup(this.portGroup.GroupName, Resources.computerport16);

            //Device Groups
            this.tabView.AddGroup(this.deviceGroup.GroupName, Resources.devicetype16);

            //Device Model Groups
            this.tabView.AddGroup(this.deviceModelGroup.GroupName, Resources.devicemodel16);

            //File Type Groups
            this.tabView.AddGroup(this.fileTypeGroup.GroupName, Resources.filetype16);

            //------------------------------------------
            //Add rule names
            this.tabView.AddRule(AddRuleName.addPort, this.portGroup.GroupName, Resources.addrule96, true);
            this.tabView.AddRule(AddRuleName.addDevice, this.deviceGroup.GroupName, Resources.addrule96, true);
            this.tabView.AddRule(AddRuleName.addDeviceModel, this.deviceModelGroup.GroupName, Resources.addrule96, true);
            this.tabView.AddRule(AddRuleName.addFileType, this.fileTypeGroup.GroupName, Resources.addrule96, true);
        }

        /// <summary>
        /// Items named by an AddRuleName constant open the matching form's ShowPolicy with the
        /// stored policy, whatever groupName holds. Any other name is looked up among the policy's
        /// rules, and groupName then picks the form. Nothing opens when no rule has that name.
        /// </summary>
        public void ShowProperties(string itemName, string groupName)
        {
            switch (itemName)
            {
                case AddRuleName.addPort:
                    PortRuleForm portForm = new PortRuleForm();
                    portForm.ShowPolicy(this.policy);
                    return;
                case AddRuleName.addDevice:
                    DeviceRuleForm deviceForm = new DeviceRuleForm();
                    deviceForm.ShowPolicy(this.policy);
                    return;
                case AddRuleName.addDeviceModel:
                    DeviceModelRuleForm deviceModelForm = new DeviceModelRuleForm();
                    deviceModelForm.ShowPolicy(this.policy);
                    return;
                case AddRuleName.addFileType:
                    FileTypeRuleForm fileTypeForm = new FileTypeRuleForm();
                    fileTypeForm.ShowPolicy(this.policy);
                    return;
            }

            // Needs policy to be set here. The loop has no break, so if two rules share itemName,
            // the later one in policy.Rules is used.
            Rule rule = null;

            foreach (Rule r in policy.Rules)
            {
                if (r.Name == itemName) 
                {
                    rule = r;
                }
            }
                
            if (rule != null)
            {
                // The form is chosen by groupName, not by the rule's own type; the as cast hands
                // the form null when the rule is not of that type.
                switch (groupName)
                {
                    case RuleGroupName.portGroupName:
                        PortRuleForm portForm = new PortRuleForm();
                        portForm.ShowRuleProperties(rule as PortRule, this.policy);
                        return;
                    case RuleGroupName.deviceGroupName:
                        DeviceRuleForm deviceForm = new DeviceRuleForm();
                        deviceForm.ShowRuleProperties(rule as DeviceRule, this.policy);
                        return;
                    case RuleGroupName.deviceModelGroupName:
                        DeviceModelRuleForm deviceModelForm = new DeviceModelRuleForm();
                        deviceModelForm.ShowRuleProperties(rule as DeviceModelRule, this.policy);
                        return;
                    case RuleGroupName.fileTypeGroupName:
                        FileTypeRuleForm fileTypeForm = new FileTypeRuleForm();
                        fileTypeForm.ShowRuleProperties(rule as FileTypeRule, this.policy);
                        return;
                    // Reached only for a group name outside RuleGroupName; an error box is shown
                    // and no form opens.
                    default:
                        MessageBox.Show("Unknown Rule", "Error");
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tab for the named policy and adds one list item per rule. If no policy has
        /// that name, this.policy becomes null and the view keeps only the Add items.
        /// </summary>
        public void ShowPolicy(String policyName)
        {
            this.tabView.Clear();
            // Initialize clears the view again and recreates the groups that the rules below are
            // added to.
            this.Initialize();

            this.policy = EveryonePolicy.Instance.FindPolicy(policyName);
            if (this.policy != null)
            {
                String status;
                String read;
                String write;
                String encrypt;
                Image ruleImage;


                foreach (Rule r in this.policy.Rules)
                {
                    // Reset for every rule so nothing carries over from the previous one. Each
                    // rule starts as Disabled with empty read, write and encrypt text, and the
                    // branches below change only what differs.
                    status = RuleStatusName.statusDisabled;
                    read = RuleRestrictedName.restrictedNone;
                    write = RuleRestrictedName.restrictedNone;
                    encrypt = RuleEncryptName.encryptNone;
                    ruleImage = null;
                    
                    //--------------------------
                    //See if DISABLED
                    if (r.Status == RuleStatus.Enabled ||
                        (r.Status == RuleStatus.Restricted && r.AllowRead && r.AllowWrite))
                    {
                        //FULLY ENABLED
                        status = RuleStatusName.statusEnabled;

                        // Restricted with both read and write allowed counts as Enabled. A
                        // PortRule reports AllowRead and AllowWrite as false while CanRestrict is
                        // false, so such a rule gets here only when its Status is Enabled. The
                        // view style picks the icon size: 16 for Details, 96 for Thumbnails, and
                        // 32 for Tiles or any other style.
                        switch (this.tabView.RulesViewStyle)
                        {
                            case UltraListViewStyle.Details:
                                ruleImage = r.Image16Enabled;
                                break;
                            case UltraListViewStyle.Thumbnails:
                                ruleImage = r.Image96Enabled;
                                break;
                            case UltraListViewStyle.Tiles:
                                ruleImage = r.Image32Enabled;
                                break;
                            default:
                                ruleImage = r.Image32Enabled;
                                break;
                        }

                    }
                    //----------------
                    //Or restricted/blocked
                    else if (r.Status == RuleStatus.Disabled || 
                             (r.Status == RuleStatus.Restricted && !r.AllowRead && !r.AllowWrite))
                    {
                        //FULLY DISABLED
                        switch (this.tabView.RulesViewStyle)
                        {
                            // Disabled, or Restricted with neither read nor write allowed, keeps
                            // the Disabled text and empty read and write columns; only the icon
                            // changes. Example: a PortRule stored as Restricted with canRestrict
                            // false reads both permissions as false and ends up here.
                            case UltraListViewStyle.Details:
                                ruleImage = r.Image16Disabled;
                                break;
                            case UltraListViewStyle.Thumbnails:
                                ruleImage = r.Image96Disabled;
                                break;
                            case UltraListViewStyle.Tiles:
                                ruleImage = r.Image32Disabled;
                                break;
                            default:
                                ruleImage = r.Image32Disabled;
                                break;
                        }
                    }
                    //---------------------
                    // Determine if Restricted
                    //---------------------

                    else if (r.Status == RuleStatus.Restricted)
                    {
                        //RESTRICTED
                        status = RuleStatusName.statusRestricted;

                        // Reached only when the status is Restricted and exactly one of read and
                        // write is allowed. PortRule has restricted icons only for USB, so any
                        // other port gets a null image here.
                        switch (this.tabView.RulesViewStyle)
                        {
                            case UltraListViewStyle.Details:
                                ruleImage = r.Image16Restricted;
                                break;
                            case UltraListViewStyle.Thumbnails:
                                ruleImage = r.Image96Restricted;
                                break;
                            case UltraListViewStyle.Tiles:
                                ruleImage = r.Image32Restricted;
                                break;
                            default:
                                ruleImage = r.Image32Restricted;
                                break;
                        }

                        //READ/WRITE overrides
                        if (r.AllowRead)
                        {
                            // Only this branch fills the read and write columns, each with Allow
                            // or Block.
                            read = RuleRestrictedName.restrictedAllow;
                        }
                        else
                        {
                            read = RuleRestrictedName.restrictedBlock; ;
                        }

                        if (r.AllowWrite)
                        {
                            write = RuleRestrictedName.restrictedAllow;
                        }
                        else 
                        {
                            write = RuleRestrictedName.restrictedBlock; ;
                        }
                    }
                    //--------------------------
                    //See if it should ENCRYPT
                    
                    if (r.CanEncrypt)
                    {
                        // Encrypt text is set only for rules that can encrypt; all others keep
                        // encryptNone, whatever DoEncrypt holds.
                        if (r.DoEncrypt)
                        {
                            encrypt = RuleEncryptName.encryptEnabled;
                        }
                        else
                        {
                            encrypt = RuleEncryptName.encryptDisabled;
                        }
                    }
                        
                    // RuleType picks the group, and a rule of any other type is neither grouped
                    // nor shown. Port and device rules also get their Alias through SetRuleText,
                    // while device model and file type rules get no SetRuleText call. Subitem
                    // columns 0 to 3 hold status, read, write and encrypt.
                    switch (r.RuleType)
                    {
                        case RuleType.Port:
                            // AddRule must come before SetRuleText and SetSubitemText, which
                            // address the item by the same name and group.
                            this.portGroup.Rules.Add(r);
                            this.tabView.AddRule(r.Name, this.portGroup.GroupName, ruleImage, false);
                            this.tabView.SetRuleText(r.Name, this.portGroup.GroupName, ((PortRule)r).Alias);
                            this.tabView.SetSubitemText(r.Name, this.portGroup.GroupName, status, 0);
                            this.tabView.SetSubitemText(r.Name, this.portGroup.GroupName, read, 1);
                            this.tabView.SetSubitemText(r.Name, this.portGroup.GroupName, write, 2);
                            this.tabView.SetSubitemText(r.Name, this.portGroup.GroupName, encrypt, 3);
                            break;
                        case RuleType.Device:                                                   
                            this.deviceGroup.Rules.Add(r);                            
                            this.tabView.AddRule(r.Name, this.deviceGroup.GroupName, ruleImage, false);
                            this.tabView.SetRuleText(r.Name, this.deviceGroup.GroupName, ((DeviceRule)r).Alias);
                            this.tabView.SetSubitemText(r.Name, this.deviceGroup.GroupName, status, 0);
                            this.tabView.SetSubitemText(r.Name, this.deviceGroup.GroupName, read, 1);
                            this.tabView.SetSubitemText(r.Name, this.deviceGroup.GroupName, write, 2);
                            this.tabView.SetSubitemText(r.Name, this.deviceGroup.GroupName, encrypt, 3);
                            break;
                        case RuleType.DeviceModel:
                            this.deviceModelGroup.Rules.Add(r);
                            this.tabView.AddRule(r.Name, this.deviceModelGroup.GroupName, ruleImage, false);
                            this.tabView.SetSubitemText(r.Name, this.deviceModelGroup.GroupName, status, 0);
                            this.tabView.SetSubitemText(r.Name, this.deviceModelGroup.GroupName, read, 1);
                            this.tabView.SetSubitemText(r.Name, this.deviceModelGroup.GroupName, write, 2);
                            this.tabView.SetSubitemText(r.Name, this.deviceModelGroup.GroupName, encrypt, 3);
                            break;
                        case RuleType.FileType:
                            this.fileTypeGroup.Rules.Add(r);
                            this.tabView.AddRule(r.Name, this.fileTypeGroup.GroupName, ruleImage, false);
                            this.tabView.SetSubitemText(r.Name, this.fileTypeGroup.GroupName, status, 0);
                            this.tabView.SetSubitemText(r.Name, this.fileTypeGroup.GroupName, read, 1);
                            this.tabView.SetSubitemText(r.Name, this.fileTypeGroup.GroupName, write, 2);
                            this.tabView.SetSubitemText(r.Name, this.fileTypeGroup.GroupName, encrypt, 3);
                            break;
                    }                    
                }
            }
        }

        /// <summary>
        /// Returns the name of the policy stored by ShowPolicy; throws NullReferenceException when
        /// no policy was found or ShowPolicy has not run.
        /// </summary>
        public string CurrentPolicyName
        {
            get { return this.policy.Name; }
        }
    }
}
