namespace SolneVik.Infrastructure.Interface.BusinessEntities
{
    /// <summary>
    /// A report in the My reports or My dashboards menu.
    /// </summary>
    public class MyReportItem
    {
        public string ReportPath { get; set; }

        public string ReportName { get; set; }
    }
}
