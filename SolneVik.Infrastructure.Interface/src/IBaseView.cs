namespace SolneVik.Infrastructure.Interface
{
    /// <summary>
    /// Marks the screens hosted in the workspaces.
    /// </summary>
    public interface IBaseView
    {
    }
}
