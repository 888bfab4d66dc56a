/*
 * Returns the first workspace of the work item whose smart parts contain the given object, or null
 * when none does. Presenter.OnCloseView uses this to find where to close a view.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using SolneVik.Infrastructure.Interface.Services;

namespace SolneVik.Shell.Services
{
    public class WorkspaceLocatorService : IWorkspaceLocatorService
    {
        public IWorkspace FindContainingWorkspace(WorkItem workItem, object smartPart)
        {
            foreach (KeyValuePair<string, IWorkspace> workspace in workItem.Workspaces)
            {
                if (workspace.Value.SmartParts.Contains(smartPart))
                    return workspace.Value;
            }
            return null;
        }
    }
}
