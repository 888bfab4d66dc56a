using Microsoft.Practices.CompositeUI;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Infrastructure.Interface.Constants;

namespace SolneVik.Infrastructure.Interface
{
    /// <summary>
    /// What a view is shown with: its id, key, workspace, work item, title and data.
    /// </summary>
    public class ViewParameter
    {
        private AppTitleData _appTitleData = new AppTitleData();

        public ViewParameter()
        {
            WorkspaceName = WorkspaceNames.MainTabWorkspace;
        }

        public ViewParameter(string viewId)
            : this()
        {
            ViewId = viewId;
        }

        public ViewParameter(string viewId, AppTitleData appTitleData)
            : this(viewId)
        {
            AppTitleData = appTitleData;
        }

        public string ViewId { get; set; }

        public string Key { get; set; }

        public string WorkspaceName { get; set; }

        public WorkItem WorkItem { get; set; }

        /// <summary>
        /// Never null: setting null keeps an empty title.
        /// </summary>
        public AppTitleData AppTitleData
        {
            get { return _appTitleData; }
            set { _appTitleData = value ?? new AppTitleData(); }
        }

        public object Data { get; set; }
    }
}
