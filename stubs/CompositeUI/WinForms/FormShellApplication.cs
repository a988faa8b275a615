// Stands in for Microsoft's Composite UI Application Block (CAB): the application of a Windows
// Forms shell. Run builds the root work item and the shell form in it, loads the modules of the
// ProfileCatalog.xml beside the program and runs the shell form.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    public abstract class FormShellApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        public void Run()
        {
            // User-interface subscriptions are sent to the context of the thread they are built on.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
            TWorkItem rootWorkItem = new TWorkItem();
            rootWorkItem.Services.Add(new UIElementAdapterFactoryCatalog());
            Builder.BuildUp(rootWorkItem, rootWorkItem);

            TShell shell = rootWorkItem.Items.AddNew<TShell>("Shell");

            new ModuleLoaderService().Load(rootWorkItem,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProfileCatalog.xml"));

            Application.Run(shell);
        }
    }
}
