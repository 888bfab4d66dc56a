using System.Linq;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Microsoft.Practices.CompositeUI;
using SolneVik.Infrastructure.Interface;
using SolneVik.Infrastructure.Interface.Services;

namespace SolneVik.Shell.Services
{
    /// <summary>
    /// Builds the navigation menus, the favourites and the report items of the menus.
    /// </summary>
    public class UIElementBuilder : IUIElementBuilder
    {
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        /// <summary>
        /// Adds a node for the menu to the navigation tree; its children are the site of that name.
        /// </summary>
        public void BuildMenuItem(WorkItem workItem, string menuName)
        {
            UltraTreeNode node = workItem.UIExtensionSites["MainMenu-NAV"].Add(new UltraTreeNode(menuName, menuName));
            workItem.UIExtensionSites.RegisterSite(menuName, node.Nodes);
        }

        /// <summary>
        /// Adds a favourite for the command of that name; its click runs the command. The caption is
        /// the title of the work item's view with that key, else the key.
        /// </summary>
        public void BuildFavourMenuItem(UIExtensionSite site, WorkItem workItem, string key)
        {
            ButtonTool tool = new ButtonTool(key);
            BaseView view = workItem == null ? null : workItem.SmartParts
                .Select(part => part.Value as BaseView)
                .FirstOrDefault(part => part != null && part.Key == key);
            tool.InstanceProps.Caption = view == null || string.IsNullOrEmpty(view.AppTitle.FunctionName) ? key : view.AppTitle.FunctionName;
            tool.InstanceProps.Tag = key;
            site.Add(tool);
            WorkItem.Commands[key].AddInvoker(tool, "Clicked");
        }

        /// <summary>
        /// Adds a report item keyed by the report path; the shell opens the report on its click.
        /// </summary>
        public void BuildMyReportMenuItem(UIExtensionSite site, WorkItem workItem, string key, string name)
        {
            ButtonTool tool = new ButtonTool(key);
            tool.InstanceProps.Caption = string.IsNullOrEmpty(name) ? key : name;
            site.Add(tool);
        }
    }
}
