using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;

namespace Renralio.Cab.Shell
{
    /// <summary>
    /// The console program: builds the root work item and the shell form, loads the modules that
    /// ProfileCatalog.xml lists and runs the shell form.
    /// </summary>
    public class ShellApplication : FormShellApplication<WorkItem, ShellForm>
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            new ShellApplication().Run();
        }
    }
}
