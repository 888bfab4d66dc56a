/*
 * Starts the Windows Forms shell: it creates the main form, builds the root work item around it,
 * then runs the message loop on that form. BuildRootWorkItem signs in the user named by the
 * SignInUser setting and copies the sign-in record into AppContext.Current before it registers any
 * service. That order matters because CustomizationService reads the user name from
 * AppContext.Current when it is built. Services go in next, then the two path settings and the
 * form as items. The layout module loads last, when everything it may ask the work item for is
 * already there.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using SolneVik.Framework.Common.ApplicationContexts;
using SolneVik.Infrastructure.Interface.Services;
using SolneVik.Infrastructure.Layout;
using SolneVik.Shell.Services;
using Stubs.Server;
using AppContext = SolneVik.Framework.Common.ApplicationContexts.AppContext;

namespace SolneVik.Shell
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // Visual styles must be enabled before the first control is created, so this comes
            // before the form.
            Application.EnableVisualStyles();
            // The form is created first so it can be handed to BuildRootWorkItem and added to the
            // root work item's items.
            ShellForm form = new ShellForm();
            BuildRootWorkItem(form);
            Application.Run(form);
        }

        /// <summary>
        /// Signs in the configured user, creates the root work item with its services, and loads the
        /// layout module into the shell form.
        /// </summary>
        public static WorkItem BuildRootWorkItem(ShellForm form)
        {
            SignInRecord user = SignInService.SignIn(ConfigurationManager.AppSettings["SignInUser"]);
            // Enum.Parse is case-sensitive here and throws when the server's mode text names no
            // AuthenticationMode member.
            AppContext.Current = new AppContext
            {
                UserName = user.UserName,
                UserID = user.UserId,
                UserRoles = user.Roles,
                LastLoginDate = user.LastLoginDate,
                AuthenticationMode = (AuthenticationMode)Enum.Parse(typeof(AuthenticationMode), user.AuthenticationMode),
                Office = user.OfficeName,
                OfficeID = user.OfficeId
            };

            WorkItem rootWorkItem = new WorkItem();
            // Each service is registered under its interface, which is the type other code asks
            // the work item's services for.
            rootWorkItem.Services.AddNew<UIElementBuilder, IUIElementBuilder>();
            rootWorkItem.Services.AddNew<CustomizationService, ICustomizationService>();
            rootWorkItem.Services.AddNew<ActionCatalogService, IActionCatalogService>();
            rootWorkItem.Services.AddNew<WorkspaceLocatorService, IWorkspaceLocatorService>();
            rootWorkItem.Services.AddNew<ProfileCatalogOnDemandService, IProfileCatalogOnDemandService>();
            rootWorkItem.Services.AddNew<DynamicHelpService, IDynamicHelp>();
            // Stored under the id "SolneVikOnlineHelpPath", which Presenter.SetHelpUrl reads back
            // from the root work item to build F1 help addresses.
            rootWorkItem.Items.Add(ConfigurationManager.AppSettings["SolneVikOnlineHelpPath"], "SolneVikOnlineHelpPath");
            rootWorkItem.Items.Add(ConfigurationManager.AppSettings["SolneVikRepairPath"], "SolneVikRepairPath");
            // Adding the form as an item lets the work item wire its CloseAllTabs publication and
            // UpdateShellTitle subscription.
            rootWorkItem.Items.Add(form);

            // The layout module is created inside the root work item and loaded only after the
            // services and the form are in place.
            rootWorkItem.Items.AddNew<Module>().Load();
            return rootWorkItem;
        }
    }
}
