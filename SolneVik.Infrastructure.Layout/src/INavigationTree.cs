namespace SolneVik.Infrastructure.Layout
{
    /// <summary>
    /// Navigation tree
    /// </summary>
    public interface INavigationTree
    {
        /// <summary>
        /// Find the specificed node and change its status (Bold if found, Normal if not found)
        /// </summary>
        /// <param name="key">Specified key</param>
        void FindSpecificNodeAndSetStatus(string key);
    }
}
