/*
 * Holds workspace names as string constants. Each value matches its constant name except
 * MainTabWorkspace, whose value is "MainWorkspace", so code comparing strings must use the value
 * rather than the constant's name.
 */
namespace SolneVik.Infrastructure.Interface.Constants
{
    public class WorkspaceNames
    {
        public const string AlertsDockWorkspace = "AlertsDockWorkspace";
        public const string AppointmentsDockWorkspace = "AppointmentsDockWorkspace";
        public const string NavigationTreeDockWorkspace = "NavigationTreeDockWorkspace";
        public const string HelpDockWorkspace = "HelpDockWorkspace";
        public const string LayoutWorkspace = "LayoutWorkspace";
        public const string MainTabWorkspace = "MainWorkspace";
        public const string MainDockWorkspace = "MainDockWorkspace";
        public const string ModalWindows = "ModalWindows";
        public const string ModelessWindows = "ModelessWindows";
        public const string MotDDockWorkspace = "MotDDockWorkspace";
        public const string TodoListDockWorkspace = "TodoListDockWorkspace";
    }
}
