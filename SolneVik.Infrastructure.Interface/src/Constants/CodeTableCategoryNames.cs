/*
 * Holds code-table category names as string constants; each value is identical to its constant's
 * name.
 */
namespace SolneVik.Infrastructure.Interface.Constants
{
    public class CodeTableCategoryNames
    {
        public const string Designation = "Designation";
        public const string Gender = "Gender";
        public const string IsMasterOffice = "IsMasterOffice";
        public const string Office = "Office";
        public const string Organisation = "Organisation";
        public const string Title = "Title";
        public const string UserStatus = "UserStatus";
    }
}
