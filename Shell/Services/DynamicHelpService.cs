using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using SolneVik.Infrastructure.Interface.Constants;
using SolneVik.Infrastructure.Interface.Services;

namespace SolneVik.Shell.Services
{
    /// <summary>
    /// Shows a help address in the help pane and asks the shell to bring the pane up. The address
    /// opens in the browser from there.
    /// </summary>
    public class DynamicHelpService : IDynamicHelp
    {
        private readonly LinkLabel _helpPage = new LinkLabel();

        public DynamicHelpService()
        {
            _helpPage.Name = "DynamicHelp";
            _helpPage.LinkClicked += delegate { Process.Start("IExplore.exe", "\"" + _helpPage.Text + "\""); };
        }

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public void ShowHelp(Control control, string url)
        {
            _helpPage.Text = url;
            WorkItem.Workspaces[WorkspaceNames.HelpDockWorkspace].Show(_helpPage);
            WorkItem.EventTopics["ShowDynamicHelp"].Fire(this, System.EventArgs.Empty, WorkItem, PublicationScope.Global);
        }
    }
}
