namespace SolneVik.Infrastructure.Interface.BusinessEntities
{
    /// <summary>
    /// The title of a screen: function name, description and screen id (such as "SS-CP-003").
    /// </summary>
    public class AppTitleData
    {
        public AppTitleData()
            : this(string.Empty, string.Empty)
        {
        }

        public AppTitleData(string functionName, string screenId)
        {
            FunctionName = functionName;
            FunctionDescription = string.Empty;
            ScreenID = screenId;
        }

        public string FunctionName { get; set; }

        public string FunctionDescription { get; set; }

        public string ScreenID { get; set; }
    }
}
