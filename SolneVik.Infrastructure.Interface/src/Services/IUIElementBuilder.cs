using Microsoft.Practices.CompositeUI;

namespace SolneVik.Infrastructure.Interface.Services
{
    /// <summary>
    /// Builds menu entries: navigation menus, favourites and report items.
    /// </summary>
    public interface IUIElementBuilder
    {
        void BuildMenuItem(WorkItem workItem, string menuName);

        void BuildFavourMenuItem(UIExtensionSite site, WorkItem workItem, string key);

        void BuildMyReportMenuItem(UIExtensionSite site, WorkItem workItem, string key, string name);
    }
}
