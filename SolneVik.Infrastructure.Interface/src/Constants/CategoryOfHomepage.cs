/*
 * Holds the homepage category names as string constants, so callers share one spelling.
 */
namespace SolneVik.Infrastructure.Interface.Constants
{
    public class CategoryOfHomepage
    {
        public const string TodoList = "To-do list";
        public const string MyAlerts = "My alerts";
        public const string MyReports = "My reports";
        public const string MyAppointments = "My appointments";
        public const string MyDashboard = "My dashboard";
    }
}
