namespace SolneVik.Infrastructure.Interface.Services
{
    /// <summary>
    /// Answers whether the signed-in user may run an action.
    /// </summary>
    public interface IActionCatalogService
    {
        bool CanExecute(string action);
    }
}
