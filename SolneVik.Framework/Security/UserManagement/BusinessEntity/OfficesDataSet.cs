/*
 * Builds by hand a typed DataSet with one table, CM_LookupOrganisationalUnitByType, that has three
 * string columns for an office's id, name and type id. The table overrides GetRowType and
 * NewRowFromBuilder so that each row it makes is a CM_LookupOrganisationalUnitByTypeRow. That row
 * reads and writes the cells through the column objects the table keeps. Its indexer and Count
 * give typed access to the rows.
 */
using System;
using System.Data;

namespace SolneVik.Framework.Security.UserManagement.BusinessEntity
{
    /// <summary>Typed data set of offices (organisational units).</summary>
    public class OfficesDataSet : DataSet
    {
        public OfficesDataSet()
        {
            DataSetName = "OfficesDataSet";
            // The table is kept in the property as well as in Tables, so callers reach it without
            // a lookup by name.
            CM_LookupOrganisationalUnitByType = new CM_LookupOrganisationalUnitByTypeDataTable();
            Tables.Add(CM_LookupOrganisationalUnitByType);
        }

        public CM_LookupOrganisationalUnitByTypeDataTable CM_LookupOrganisationalUnitByType { get; private set; }

        public class CM_LookupOrganisationalUnitByTypeDataTable : DataTable
        {
            public CM_LookupOrganisationalUnitByTypeDataTable()
                : base("CM_LookupOrganisationalUnitByType")
            {
                // The order of these three Add calls sets the column positions that Rows.Add with
                // a value list fills, as in OrganizationUtility.
                OrganisationalUnitIDColumn = Columns.Add("OrganisationalUnitID", typeof(string));
                OrganisationalUnitNameColumn = Columns.Add("OrganisationalUnitName", typeof(string));
                OrganisationalUnitTypeIDColumn = Columns.Add("OrganisationalUnitTypeID", typeof(string));
            }

            public DataColumn OrganisationalUnitIDColumn { get; private set; }
            public DataColumn OrganisationalUnitNameColumn { get; private set; }
            public DataColumn OrganisationalUnitTypeIDColumn { get; private set; }

            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table the typed row
            /// class.
            /// </summary>
            public CM_LookupOrganisationalUnitByTypeRow this[int index]
            {
                get { return (CM_LookupOrganisationalUnitByTypeRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(CM_LookupOrganisationalUnitByTypeRow);
            }

            /// <summary>
            /// DataTable calls this for each new row, which is how rows added by value list become
            /// the typed row class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CM_LookupOrganisationalUnitByTypeRow(builder);
            }
        }

        public class CM_LookupOrganisationalUnitByTypeRow : DataRow
        {
            private readonly CM_LookupOrganisationalUnitByTypeDataTable _table;

            internal CM_LookupOrganisationalUnitByTypeRow(DataRowBuilder builder)
                : base(builder)
            {
                // The typed table is cached so the properties can index by its column objects
                // instead of by column name.
                _table = (CM_LookupOrganisationalUnitByTypeDataTable)Table;
            }

            public string OrganisationalUnitID
            {
                // A cell left null or unset holds DBNull, and this cast then throws an
                // InvalidCastException rather than returning null.
                get { return (string)this[_table.OrganisationalUnitIDColumn]; }
                set { this[_table.OrganisationalUnitIDColumn] = value; }
            }

            public string OrganisationalUnitName
            {
                get { return (string)this[_table.OrganisationalUnitNameColumn]; }
                set { this[_table.OrganisationalUnitNameColumn] = value; }
            }

            public string OrganisationalUnitTypeID
            {
                get { return (string)this[_table.OrganisationalUnitTypeIDColumn]; }
                set { this[_table.OrganisationalUnitTypeIDColumn] = value; }
            }
        }
    }
}
