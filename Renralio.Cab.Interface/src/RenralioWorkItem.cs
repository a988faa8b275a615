using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;

namespace Renralio.Cab.Interface
{
    /// <summary>
    /// The work item of a module. Built from the module's assembly, it holds the module's
    /// controller (item "Controller"), its views, each under its type name except the main tab
    /// view ("MainTabView"), and its toolbars controller ("ToolbarsController"). Activating it
    /// shows its explorer view in the shell's left pane and its tab view in the main pane; the
    /// shell registers those panes as the root items "ExplorerWorkspace" and "MainWorkspace".
    /// </summary>
    public class RenralioWorkItem : WorkItem
    {
        private RenralioWorkItemController controller;
        private IRenralioView explorerView;
        private IRenralioView tabView;
        private RenralioToolbarsController toolbarsController;

        public RenralioWorkItemController Controller
        {
            get { return this.controller; }
        }

        /// <summary>
        /// The view shown in the shell's left pane; null for a module without one.
        /// </summary>
        public IRenralioView ExplorerView
        {
            get { return this.explorerView; }
        }

        /// <summary>
        /// The view shown in the shell's main pane; null for a module without one.
        /// </summary>
        public IRenralioView TabView
        {
            get { return this.tabView; }
            internal set { this.tabView = value; }
        }

        public RenralioToolbarsController ToolbarsController
        {
            get { return this.toolbarsController; }
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            this.ShowInPane("ExplorerWorkspace", this.explorerView);
            this.ShowInPane("MainWorkspace", this.tabView);
        }

        /// <summary>
        /// Builds the module's parts in this work item from the concrete classes of its assembly:
        /// the RenralioWorkItemController, the IRenralioView classes named *ExplorerView or
        /// *TabView, then the RenralioToolbarsController, which is initialized. The main tab view
        /// is the class named MainTabView or after the module (PoliciesTabView for
        /// PoliciesWorkItem), else the first other *TabView by name apart from SettingsTabView,
        /// which is the module's page of the settings form. A part the module lacks is skipped.
        /// </summary>
        internal void BuildModule(Assembly module)
        {
            string moduleName = this.GetType().Name.Replace("WorkItem", "");
            Type controllerType = null;
            Type toolbarsType = null;
            Type mainTabViewType = null;
            List<Type> viewTypes = new List<Type>();
            foreach (Type type in module.GetTypes())
            {
                if (type.IsAbstract)
                {
                    continue;
                }
                if (typeof(RenralioWorkItemController).IsAssignableFrom(type))
                {
                    controllerType = type;
                }
                else if (typeof(RenralioToolbarsController).IsAssignableFrom(type))
                {
                    toolbarsType = type;
                }
                else if (typeof(IRenralioView).IsAssignableFrom(type) &&
                    (type.Name.EndsWith("ExplorerView") || type.Name.EndsWith("TabView")))
                {
                    viewTypes.Add(type);
                }
            }
            viewTypes.Sort(delegate(Type a, Type b) { return string.CompareOrdinal(a.Name, b.Name); });
            foreach (Type type in viewTypes)
            {
                if (type.Name == "MainTabView" || type.Name == moduleName + "TabView")
                {
                    mainTabViewType = type;
                }
            }
            if (mainTabViewType == null)
            {
                mainTabViewType = viewTypes.Find(delegate(Type type)
                    {
                        return type.Name.EndsWith("TabView") && type.Name != "SettingsTabView";
                    });
            }

            if (controllerType != null)
            {
                this.controller = (RenralioWorkItemController)this.Items.AddNew(controllerType, "Controller");
            }
            foreach (Type type in viewTypes)
            {
                object view = this.Items.AddNew(type, type == mainTabViewType ? "MainTabView" : type.Name);
                if (type == mainTabViewType)
                {
                    this.tabView = (IRenralioView)view;
                }
                else if (this.explorerView == null && type.Name.EndsWith("ExplorerView"))
                {
                    this.explorerView = (IRenralioView)view;
                }
            }
            if (toolbarsType != null)
            {
                this.toolbarsController = (RenralioToolbarsController)this.Items.AddNew(toolbarsType, "ToolbarsController");
                this.toolbarsController.Initialize();
            }
        }

        /// <summary>
        /// Puts the view in place of what the shell's pane (a root item) shows. Nothing changes
        /// when the pane or the view is missing.
        /// </summary>
        internal void ShowInPane(string paneName, IRenralioView view)
        {
            Control pane = this.RootWorkItem.Items[paneName] as Control;
            Control control = view as Control;
            if (pane == null || control == null || control.Parent == pane)
            {
                return;
            }
            pane.SuspendLayout();
            pane.Controls.Clear();
            control.Dock = DockStyle.Fill;
            pane.Controls.Add(control);
            pane.ResumeLayout();
        }
    }
}
