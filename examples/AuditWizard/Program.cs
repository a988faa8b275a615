using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Microsoft.Practices.CompositeUI;
using Renralio.AuditWizard.Network;

namespace AuditWizardExample
{
    /// <summary>
    /// Hosts the audited-data tab beside a small network tree in a form. The presenter shows the
    /// node named on the command line (a key such as PC-01; WORKGROUP without one) and then
    /// each node selected in the tree.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();

            // The view and its presenter are built in a work item, as the shell builds them.
            WorkItem workItem = new WorkItem();
            AuditedDataTabView view = workItem.Items.AddNew<AuditedDataTabView>("AuditedDataTabView");
            AuditedDataTabViewPresenter presenter = workItem.Items.AddNew<AuditedDataTabViewPresenter>("Presenter");
            presenter.View = view;

            UltraTree tree = new UltraTree();
            UltraTreeNode network = tree.Nodes.Add("Network", "Entire Network");
            UltraTreeNode workgroup = network.Nodes.Add("WORKGROUP", "WORKGROUP");
            foreach (string computer in new string[] { "PC-01", "PC-02" })
            {
                UltraTreeNode computerNode = workgroup.Nodes.Add(computer, computer);
                UltraTreeNode hardware = computerNode.Nodes.Add(computer + "/Hardware", "Hardware");
                hardware.Nodes.Add(computer + "/CPU", "Processor");
                hardware.Nodes.Add(computer + "/Memory", "Memory");
                UltraTreeNode software = computerNode.Nodes.Add(computer + "/Software", "Software");
                software.Nodes.Add(computer + "/Office", "Office 2007");
            }
            network.Nodes.Add("SALES", "SALES").Nodes.Add("PC-03", "PC-03");
            tree.ExpandAll();
            tree.AfterSelect += delegate
            {
                presenter.Show(tree.SelectedNodes[0], TreeSelectionEventArgs.ITEMTYPE.NONE);
            };

            UltraTreeNode shown = tree.GetNodeByKey(args.Length > 0 ? args[0] : "WORKGROUP");
            if (shown == null)
            {
                Console.Error.WriteLine("No node with the key " + args[0]);
                return;
            }
            presenter.Show(shown, TreeSelectionEventArgs.ITEMTYPE.NONE);

            Form form = new Form();
            form.Text = "AuditWizard: audited data";
            form.ClientSize = new Size(760, 460);
            view.Dock = DockStyle.Fill;
            tree.Dock = DockStyle.Left;
            tree.Width = 220;
            form.Controls.Add(view);
            form.Controls.Add(tree);
            Application.Run(form);
        }
    }
}
