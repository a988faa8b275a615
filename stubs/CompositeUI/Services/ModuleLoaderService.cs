// Stands in for Microsoft's Composite UI Application Block (CAB): loads the modules that a profile
// catalog (ProfileCatalog.xml) lists. Each ModuleInfo names an AssemblyFile beside the catalog;
// every ModuleInit class of that assembly is built in the work item and loaded.
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Microsoft.Practices.CompositeUI.Services
{
    public class ModuleLoaderService
    {
        public void Load(WorkItem workItem, string catalogFile)
        {
            XmlDocument catalog = new XmlDocument();
            catalog.Load(catalogFile);
            string folder = Path.GetDirectoryName(Path.GetFullPath(catalogFile));
            foreach (XmlElement module in catalog.GetElementsByTagName("ModuleInfo"))
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, module.GetAttribute("AssemblyFile")));
                foreach (Type type in assembly.GetTypes())
                {
                    if (typeof(ModuleInit).IsAssignableFrom(type) && !type.IsAbstract && type.IsPublic)
                    {
                        ModuleInit moduleInit = (ModuleInit)workItem.Items.AddNew(type, type.FullName);
                        moduleInit.Load();
                    }
                }
            }
        }
    }
}
