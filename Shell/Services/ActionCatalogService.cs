using SolneVik.Infrastructure.Interface.Services;
using Stubs.Server;
using AppContext = SolneVik.Framework.Common.ApplicationContexts.AppContext;

namespace SolneVik.Shell.Services
{
    /// <summary>
    /// Whether the signed-in user's roles may run an action, as the application server says.
    /// </summary>
    public class ActionCatalogService : IActionCatalogService
    {
        public bool CanExecute(string action)
        {
            return ApplicationServer.Current.CanExecute(AppContext.Current.UserRoles, action);
        }
    }
}
