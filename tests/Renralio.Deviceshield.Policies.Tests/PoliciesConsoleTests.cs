/*
 * Drives the Policies module inside a console that ConsoleFixture builds once for the whole class.
 * xUnit makes a new instance for every test, so this constructor runs before each one: it empties
 * the policy and rules tables, resets the USB port row and finds the policies tree and the rules
 * list. Tests seed rows through Load and then act through ribbon captions, through named controls
 * on modal forms answered by WithForms, or through private members reached by reflection. They
 * check the outcome with Query and with the tree or list. Truncation restarts ids at 1, so the
 * first seeded policy is id 1, and _parent 0 puts a policy directly under Everyone.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Renralio.Deviceshield.Policies.Tests
{
    /// <summary>
    /// The Policies module in the console, driven from its ribbon, tree, list and forms against the
    /// database stand-in. Each test starts with no policies or rules.
    /// </summary>
    public class PoliciesConsoleTests : IClassFixture<ConsoleFixture>
    {
        /// <summary>
        /// Shared with every test of the class, so the shell and module stay loaded between tests;
        /// only the table contents are reset.
        /// </summary>
        private readonly ConsoleFixture console;
        /// <summary>
        /// Looked up again for each test instance; Find throws unless exactly one control carries
        /// the name.
        /// </summary>
        private readonly UltraTree tree;
        private readonly UltraListView rules;

        public PoliciesConsoleTests(ConsoleFixture console)
        {
            this.console = console;
            // The port row is deleted before it is inserted, so repeated runs leave one USB row
            // whose alias is the "USB Ports" text that the port rule form's name combo offers.
            ConsoleFixture.Execute("TRUNCATE policy, rules RESTART IDENTITY; DELETE FROM port WHERE _name = 'USB'; " +
                "INSERT INTO port (_name, _alias) VALUES ('USB', 'USB Ports')");
            this.tree = ConsoleFixture.Find<UltraTree>((Control)console.Module.ExplorerView, "policiesTree");
            this.rules = ConsoleFixture.Find<UltraListView>((Control)console.Module.TabView, "rulesListView");
        }

        /// <summary>
        /// Adds policies and rules as SQL values, reloads the tree and selects the policy.
        /// </summary>
        private void Load(string policies, string policyRules, string selected)
        {
            // The policies text is one or more SQL value tuples of name, parent id and flags. Ids
            // follow the order given, so in "('Sales', 0, 2), ('Team', 1, 2)" Team is id 2 and
            // sits under Sales, id 1.
            ConsoleFixture.Execute("INSERT INTO policy (_name, _parent, _flags) VALUES " + policies);
            // Null skips the rules insert, since an INSERT with no value tuples would not run.
            if (policyRules != null)
                ConsoleFixture.Execute("INSERT INTO rules (_policy, _type, _name, _alias, _access, _flags, _encrypt) VALUES " + policyRules);
            // The tree shows only what was loaded at its last refresh, so rows inserted after it
            // would not appear without this.
            this.console.Module.ExplorerView.RefreshView();
            // Nodes are keyed by policy name; an unknown name gives null here and the test fails
            // with a null reference.
            this.tree.GetNodeByKey(selected).Selected = true;
            // Lets the selection handlers run, so the rules list and ribbon state follow the
            // selected policy before the test acts.
            Application.DoEvents();
        }

        [Fact]
        public void CatalogsPoliciesModuleGetsItsTabWorkItemAndViews()
        {
            PoliciesWorkItem module = this.console.Module;

            Assert.IsType<PoliciesWorkItemController>(module.Controller);
            Assert.IsType<SettingsTabView>(module.Items["SettingsTabView"]);
            // Single also fails the test if the ribbon holds more than one tab with this caption.
            RibbonTab tab = this.console.Shell.ToolbarsManager.Ribbon.Tabs.Single(t => t.Caption == "Policies");
            Assert.Same(module, tab.Tag);
            // Its tab comes first, so the shell activated it: the views fill the shell's panes.
            Assert.Same(this.console.Root.Items["ExplorerWorkspace"], Assert.IsType<PoliciesExplorerView>(module.ExplorerView).Parent);
            Assert.Same(this.console.Root.Items["MainWorkspace"], Assert.IsType<PoliciesTabView>(module.TabView).Parent);
        }

        [Fact]
        public void PolicyCreatedUnderAGroupCopiesTheGroupsRulesAndAppearsInTheTree()
        {
            // Sales (id 1) gets a port rule and a device rule; Everyone is selected, so the new
            // policy's parent comes only from the form's combo.
            this.Load("('Sales', 0, 2)", "(1, 1, 'USB', 'USB Ports', 1106, 256, 1), (1, 2, 'CD_DVD', 'CD/DVD Drives', 1108, 256, 0)", "Everyone");

            ConsoleFixture.WithForms(() => this.console.Click("New Policy"), form =>
            {
                ConsoleFixture.Find<TextBox>(form, "nameTextBox").Text = "bob";
                // Choosing Sales as parent is what makes the new policy copy Sales's two rules.
                ConsoleFixture.Find<ComboBox>(form, "parentComboBox").SelectedItem = "Sales";
                ConsoleFixture.Find<Button>(form, "okButton").PerformClick();
            });

            // bob is id 2, with _parent 1 for Sales and flags 1, the value the form stores for a
            // user policy made this way.
            Assert.Equal(new[] { "bob|1|1" }, ConsoleFixture.Query("SELECT _name, _parent, _flags FROM policy WHERE _name = 'bob'"));
            string copied = "SELECT _type, _name, _alias, _access, _flags, _encrypt FROM rules WHERE _policy = {0} ORDER BY _id";
            // The copied columns of policy 2's rules, in insertion order, must match those of
            // policy 1, which also checks that the count is the same.
            Assert.Equal(ConsoleFixture.Query(string.Format(copied, 1)), ConsoleFixture.Query(string.Format(copied, 2)));
            Assert.Equal("Sales", this.tree.GetNodeByKey("bob").Parent.Key);
        }

        [Fact]
        public void DeletingAGroupPolicyDeletesItsChildren()
        {
            // Team (id 2) is under Sales and bob (id 3) is under Team, so deleting Sales must also
            // take a grandchild; Other (id 4) is under Everyone and keeps its EXE rule.
            this.Load("('Sales', 0, 2), ('Team', 1, 2), ('bob', 2, 1), ('Other', 0, 1)",
                "(2, 4, 'MP3', '', 1109, 256, 0), (3, 4, 'MP3', '', 1109, 256, 0), (4, 4, 'EXE', '', 1109, 256, 0)", "Sales");

            this.console.Click("Delete Policy");

            // No confirmation form is answered here, so Delete Policy acts without a modal form.
            Assert.Equal(new[] { "Other" }, ConsoleFixture.Query("SELECT _name FROM policy"));
            Assert.Equal(new[] { "4|EXE" }, ConsoleFixture.Query("SELECT _policy, _name FROM rules"));
            Assert.Null(this.tree.GetNodeByKey("Team"));
            Assert.Null(this.tree.GetNodeByKey("bob"));
            // After the delete, the selection falls back to the Everyone root.
            Assert.True(this.tree.GetNodeByKey("Everyone").Selected);
        }

        [Fact]
        public void PortRuleAddedThroughItsFormAppearsInThePoliciesPortRulesGroupWithItsStatus()
        {
            this.Load("('Sales', 0, 2)", null, "Sales");

            ConsoleFixture.WithForms(() => this.console.Click("New Port Rule"), form =>
            {
                // The form lists ports by alias, which is why the constructor seeded "USB Ports".
                ConsoleFixture.Find<ComboBox>(form, "nameComboBox").SelectedItem = "USB Ports";
                ConsoleFixture.Find<RadioButton>(form, "restrictedRadioButton").Checked = true;
                ConsoleFixture.Find<CheckBox>(form, "readCheckBox").Checked = true;
                ConsoleFixture.Find<Button>(form, "okButton").PerformClick();
            });

            // Restricted with only read checked is stored as access 1106 with flags 256 and
            // encrypt 0 on policy 1; _type 1 is the port rule type.
            Assert.Equal(new[] { "1|1|USB|USB Ports|1106|256|0" },
                ConsoleFixture.Query("SELECT _policy, _type, _name, _alias, _access, _flags, _encrypt FROM rules"));
            // Groups and items are keyed by name, so Items["USB"] is the rule whose _name is USB,
            // and its Value is the alias.
            UltraListViewGroup portRules = this.rules.Groups["Port Rules"];
            Assert.Equal("Port Rules for Sales", portRules.Text);
            UltraListViewItem item = portRules.Items["USB"];
            Assert.Equal("USB Ports", item.Value);
            // The first four sub-items carry the status, the read and write choices made in the
            // form, and a fourth value that reads Disabled here.
            Assert.Equal(new object[] { "Restricted", "Allow", "Block", "Disabled" }, item.SubItems.Take(4).Select(s => s.Value));
        }

        [Fact]
        public void DeletingARuleRemovesIt()
        {
            this.Load("('Sales', 0, 2)", "(1, 1, 'USB', 'USB Ports', 1108, 256, 0), (1, 2, 'CD_DVD', 'CD/DVD Drives', 1108, 256, 0)", "Sales");

            this.rules.SelectedItems.Add(this.rules.Groups["Port Rules"].Items["USB"]);
            // Lets the selection change reach the view before the ribbon command reads it.
            Application.DoEvents();
            this.console.Click("Delete Rule");

            Assert.Equal(new[] { "CD_DVD" }, ConsoleFixture.Query("SELECT _name FROM rules"));
            Assert.Null(this.rules.Groups["Port Rules"].Items["USB"]);
            Assert.NotNull(this.rules.Groups["Device Rules"].Items["CD_DVD"]);
        }

        [Fact]
        public void ContextMenuDeletesTheRuleRightClickedOutsideTheSelection()
        {
            // USB is selected first, so deleting CD_DVD proves the menu acts on the clicked item
            // and not on the selection.
            this.Load("('Sales', 0, 2)", "(1, 1, 'USB', 'USB Ports', 1108, 256, 0), (1, 2, 'CD_DVD', 'CD/DVD Drives', 1108, 256, 0)", "Sales");
            this.rules.SelectedItems.Add(this.rules.Groups["Port Rules"].Items["USB"]);
            Application.DoEvents();

            // The UltraListViewItem's non-public ListViewItem property gives the item's on-screen
            // bounds, so the mouse event can land inside CD_DVD.
            ListViewItem shown = (ListViewItem)typeof(UltraListViewItem).GetProperty("ListViewItem", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(this.rules.Groups["Device Rules"].Items["CD_DVD"]);
            // The view's private MouseUp handler is called directly with a right click 5 pixels
            // inside the item's corner, as the control would raise it.
            typeof(PoliciesTabView).GetMethod("rulesListView_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.console.Module.TabView,
                new object[] { this.rules, new MouseEventArgs(MouseButtons.Right, 1, shown.Bounds.X + 5, shown.Bounds.Y + 5, 0) });
            Application.DoEvents();
            // The menu caption carries an ampersand mnemonic, so the match must include it.
            this.rules.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "&Delete Rule...").PerformClick();

            Assert.Equal(new[] { "USB" }, ConsoleFixture.Query("SELECT _name FROM rules"));
        }

        [Fact]
        public void EncryptionChoiceCopiesItsLibraryOverTheClientsOne()
        {
            // A fresh temporary folder laid out with Client and Client\Encryption; each source
            // library's content is just its key size, so the copy can be identified by reading the
            // file.
            string folder = Path.Combine(Path.GetTempPath(), "policies-encryption-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Client", "Encryption"));
            File.WriteAllText(Path.Combine(folder, "Client", "Encryption", "LyncCryptDLL128.dll"), "128");
            File.WriteAllText(Path.Combine(folder, "Client", "Encryption", "LyncCryptDLL256.dll"), "256");
            string library = Path.Combine(folder, "Client", "LyncCryptDLL.dll");
            File.WriteAllText(library, "");
            Control page = (Control)this.console.Module.Items["SettingsTabView"];
            RadioButton aes128 = ConsoleFixture.Find<RadioButton>(page, "aes128RadioButton");
            RadioButton aes256 = ConsoleFixture.Find<RadioButton>(page, "aes256RadioButton");
            // The page keeps its state for the rest of the class, so the starting choice is
            // recorded and restored at the end.
            bool was128 = aes128.Checked;
            string previous = Environment.CurrentDirectory;
            // The copy resolves Client paths against the current directory, which is pointed at
            // the temporary folder for the duration of the test.
            Environment.CurrentDirectory = folder;
            try
            {
                // Both ways round, ending with the choice the test found.
                (was128 ? aes256 : aes128).Checked = true;
                // Clicking Encryption Settings applies the radio choice; any modal form it opens
                // is simply closed.
                ConsoleFixture.WithForms(() => this.console.Click("Encryption Settings"), form => form.Close());
                // After switching to the other size, the client library holds that size's content,
                // for example "256" when the test started on 128.
                Assert.Equal(was128 ? "256" : "128", File.ReadAllText(library));

                (was128 ? aes128 : aes256).Checked = true;
                ConsoleFixture.WithForms(() => this.console.Click("Encryption Settings"), form => form.Close());
                Assert.Equal(was128 ? "128" : "256", File.ReadAllText(library));
            }
            finally
            {
                // Restored before the folder is deleted, so the process does not keep a current
                // directory that no longer exists.
                Environment.CurrentDirectory = previous;
                Directory.Delete(folder, true);
            }
        }
    }
}
