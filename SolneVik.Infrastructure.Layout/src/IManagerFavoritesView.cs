namespace SolneVik.Infrastructure.Layout
{
    using System.Data;

    /// <summary>
    /// Provides interface to Manager favorites view
    /// </summary>
    public interface IManagerFavoritesView
    {
        /// <summary>
        /// Bind data to the form
        /// </summary>
        /// <param name="table">A DataTable object that contains the required information about the favorites list</param>
        void BindForm(DataTable table);
    }
}
