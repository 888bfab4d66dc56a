using Microsoft.Practices.CompositeUI;
using SolneVik.Infrastructure.Interface.Services;

namespace SolneVik.Infrastructure.Interface
{
    /// <summary>
    /// Answers whether the signed-in user's roles may run an action, through the action catalog.
    /// </summary>
    public class UIAccessControl
    {
        private readonly WorkItem _workItem;

        public UIAccessControl(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public bool IsAuthorised(string action)
        {
            return _workItem.Services.Get<IActionCatalogService>(true).CanExecute(action);
        }
    }
}
