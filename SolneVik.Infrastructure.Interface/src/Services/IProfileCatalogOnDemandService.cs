using Microsoft.Practices.CompositeUI;

namespace SolneVik.Infrastructure.Interface.Services
{
    /// <summary>
    /// Loads the modules of the user's profile catalog into the work item.
    /// </summary>
    public interface IProfileCatalogOnDemandService
    {
        void LoadModulesOnDemand(WorkItem workItem);
    }
}
