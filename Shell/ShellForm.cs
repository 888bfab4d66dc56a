using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.WinForms;
using SolneVik.Infrastructure.Interface;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Infrastructure.Interface.Constants;

namespace SolneVik.Shell
{
    /// <summary>
    /// The main window: holds the layout workspace, shows the title of the current screen and
    /// asks the tabs to close before it closes.
    /// </summary>
    public class ShellForm : Form
    {
        private const string ApplicationTitle = "SolneVik";

        public ShellForm()
        {
            Text = ApplicationTitle;
            Size = new System.Drawing.Size(1200, 900);
            DeckWorkspace layoutWorkspace = new DeckWorkspace();
            layoutWorkspace.Name = WorkspaceNames.LayoutWorkspace;
            layoutWorkspace.Dock = DockStyle.Fill;
            Controls.Add(layoutWorkspace);
        }

        [EventPublication("CloseAllTabs", PublicationScope.Global)]
        public event EventHandler<EventArgs<FormClosingEventArgs>> CloseAllTabs;

        /// <summary>
        /// The tabs may cancel the close through the event arguments.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (CloseAllTabs != null)
                CloseAllTabs(this, new EventArgs<FormClosingEventArgs>(e));
        }

        [EventSubscription("UpdateShellTitle", ThreadOption.UserInterface)]
        public void OnUpdateShellTitle(object sender, EventArgs<AppTitleData> e)
        {
            Text = e.Data == null || string.IsNullOrEmpty(e.Data.FunctionName)
                ? ApplicationTitle
                : ApplicationTitle + " - " + e.Data.FunctionName;
        }
    }
}
