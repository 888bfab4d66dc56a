/*
 * Holds four per-user text fields in memory: dock layout, menu layout, help flag and favourites.
 * They are read from the application server once, in the constructor, served and replaced through
 * the get and set pairs, and written back together by SaveLayout. A field the server does not have
 * reads as an empty string. The user name is taken from AppContext.Current when the service is
 * built, so sign-in must already have filled it.
 */
using SolneVik.Infrastructure.Interface.Services;
using Stubs.Server;
using AppContext = SolneVik.Framework.Common.ApplicationContexts.AppContext;

namespace SolneVik.Shell.Services
{
    /// <summary>
    /// The signed-in user's layout, read from the application server at start, kept while the
    /// program runs and written back by SaveLayout.
    /// </summary>
    public class CustomizationService : ICustomizationService
    {
        /// <summary>
        /// Captured once, so a later change of AppContext.Current does not move reads or saves to
        /// another user.
        /// </summary>
        private readonly string _userName = AppContext.Current.UserName;
        private string _dockLayout;
        private string _menuLayout;
        private string _helpFlag;
        private string _favourites;

        public CustomizationService()
        {
            _dockLayout = Read("DockLayout");
            _menuLayout = Read("MenuLayout");
            _helpFlag = Read("HelpFlag");
            // The favourites live in the server field "FavorMenu"; SaveLayout writes them back
            // under that same key.
            _favourites = Read("FavorMenu");
        }

        public bool ResetDockLayoutFlag { get; set; }

        public bool ResetMenuFlag { get; set; }

        public bool ResetHomFlag { get; set; }

        public bool ResetTodoFlag { get; set; }

        public string GetDockLayout() { return _dockLayout; }

        public void SetDockLayout(string layout) { _dockLayout = layout; }

        public string GetMenuLayout() { return _menuLayout; }

        public void SetMenuLayout(string layout) { _menuLayout = layout; }

        public string GetSolneVikHelpFlag() { return _helpFlag; }

        public void SetSolneVikHelpFlag(string flag) { _helpFlag = flag; }

        public string GetFavorMenu() { return _favourites; }

        public void SetFavorMenu(string favourites) { _favourites = favourites; }

        /// <summary>
        /// All four fields are written on every call, changed or not, with whatever value the
        /// setters last stored.
        /// </summary>
        public void SaveLayout()
        {
            ApplicationServer server = ApplicationServer.Current;
            server.SetUserField(_userName, "DockLayout", _dockLayout);
            server.SetUserField(_userName, "MenuLayout", _menuLayout);
            server.SetUserField(_userName, "HelpFlag", _helpFlag);
            server.SetUserField(_userName, "FavorMenu", _favourites);
        }

        private string Read(string field)
        {
            // A missing field (null from the server) becomes an empty string, so the getters
            // return "" rather than null after start.
            return ApplicationServer.Current.GetUserField(_userName, field) ?? string.Empty;
        }
    }
}
