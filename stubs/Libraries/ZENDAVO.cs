// Stand-in for the ZENDAVO iConnect code table library: fills combo editors from the
// application server stand-in's code tables or from a data table. Written from this project's
// calls; it is not the vendor's code.
using System.Collections.Generic;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using Stubs.Server;

namespace ZENDAVO.IConnect.CodeTable
{
    public class CodeBindingOptions
    {
        public CodeBindingOptions(string displayFormat, string valueFormat, bool includeBlank)
        {
            DisplayFormat = displayFormat;
            ValueFormat = valueFormat;
            IncludeBlank = includeBlank;
        }

        /// <summary>"{CODE}" in it stands for the display value.</summary>
        public string DisplayFormat { get; private set; }
        public string ValueFormat { get; private set; }
        /// <summary>Adds a blank first item whose value is null.</summary>
        public bool IncludeBlank { get; private set; }
    }

    public static class CodeTableAdapter
    {
        /// <summary>Fills the combo with the server's codes of the category (value = code).</summary>
        public static void BindComboByCodeTable(UltraComboEditor combo, string category)
        {
            combo.Items.Clear();
            foreach (KeyValuePair<string, string> code in ApplicationServer.Current.CodeTable(category))
            {
                combo.Items.Add(code.Key, code.Value);
            }
        }

        public static void BindComboByGenericDataTable(UltraComboEditor combo, DataTable table, string valueMember, string displayMember, CodeBindingOptions options)
        {
            combo.Items.Clear();
            if (options != null && options.IncludeBlank)
            {
                combo.Items.Add(null, string.Empty);
            }
            foreach (DataRow row in table.Rows)
            {
                string text = System.Convert.ToString(row[displayMember]);
                if (options != null && !string.IsNullOrEmpty(options.DisplayFormat))
                {
                    text = options.DisplayFormat.Replace("{CODE}", text);
                }
                combo.Items.Add(row[valueMember], text);
            }
        }

        public static void SetUltraComboEditor(UltraComboEditor combo, object value)
        {
            combo.Value = value;
        }
    }
}
