/*
 * Reads offices from ApplicationServer.Current and copies them into an OfficesDataSet, one row per
 * office, in the order the server gives them.
 */
using System.Collections.Generic;
using System.Globalization;
using SolneVik.Framework.Security.UserManagement.BusinessEntity;
using Stubs.Server;

namespace SolneVik.Framework.Common.Client
{
    /// <summary>Reads offices from the application server.</summary>
    public static class OrganizationUtility
    {
        public static OfficesDataSet GetAllOfficesOfUser(string userName)
        {
            return ToDataSet(ApplicationServer.Current.OfficesOf(userName));
        }

        /// <summary>The office with that id; an empty table when there is none.</summary>
        public static OfficesDataSet GetOffice(int officeId)
        {
            List<ServerOffice> offices = new List<ServerOffice>();
            // Invariant formatting keeps the id text the same under every culture; for example -5
            // becomes "-5".
            ServerOffice office = ApplicationServer.Current.Office(officeId.ToString(CultureInfo.InvariantCulture));
            if (office != null)
            {
                offices.Add(office);
            }
            // When the server returns null there is no row, so the caller gets a data set whose
            // table is empty.
            return ToDataSet(offices);
        }

        private static OfficesDataSet ToDataSet(IEnumerable<ServerOffice> offices)
        {
            OfficesDataSet dataSet = new OfficesDataSet();
            foreach (ServerOffice office in offices)
            {
                // Values are given by position and must follow the table's column order: id, name,
                // type id.
                dataSet.CM_LookupOrganisationalUnitByType.Rows.Add(office.Id, office.Name, office.TypeId);
            }
            return dataSet;
        }
    }
}
