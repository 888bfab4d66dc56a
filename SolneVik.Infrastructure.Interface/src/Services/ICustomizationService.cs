namespace SolneVik.Infrastructure.Interface.Services
{
    /// <summary>
    /// The signed-in user's saved layout: dock panes, menus and toolbars, help button and
    /// favourites, and the pending reset flags.
    /// </summary>
    public interface ICustomizationService
    {
        bool ResetDockLayoutFlag { get; set; }

        bool ResetMenuFlag { get; set; }

        bool ResetHomFlag { get; set; }

        bool ResetTodoFlag { get; set; }

        string GetDockLayout();

        void SetDockLayout(string layout);

        string GetMenuLayout();

        void SetMenuLayout(string layout);

        string GetSolneVikHelpFlag();

        void SetSolneVikHelpFlag(string flag);

        string GetFavorMenu();

        void SetFavorMenu(string favourites);

        void SaveLayout();
    }
}
