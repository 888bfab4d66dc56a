using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace SolneVik.Infrastructure.Interface.Services
{
    public interface IWorkspaceLocatorService
    {
        /// <summary>
        /// The workspace of the work item that shows the smart part, or null.
        /// </summary>
        IWorkspace FindContainingWorkspace(WorkItem workItem, object smartPart);
    }
}
