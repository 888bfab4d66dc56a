/*
 * Sets up the application shell when the module loads: adds a ShellLayoutView to the root work
 * item, shows it in the "LayoutWorkspace" workspace, then registers two window workspaces,
 * "ModalWindows" and "ModelessWindows", both tied to that view's parent form.
 */
using Microsoft.Practices.CompositeUI; 
using SolneVik.Infrastructure.Interface.UI;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts ;

namespace SolneVik.Infrastructure.Layout
{
    public class Module : ModuleInit 
    {
        private readonly WorkItem _rootWorkItem; 
     
        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }
     
        public override void Load()
        {
              
            base.Load();
           

            //first create the shell , then show content on the shell
            ShellLayoutView layout =
                    _rootWorkItem.Items.AddNew<ShellLayoutView>();

            // The view is shown before its ParentForm is read for the window workspaces.
            _rootWorkItem.Workspaces["LayoutWorkspace"].Show(layout);

            WindowWorkspaceExtended workspace = new WindowWorkspaceExtended(layout.ParentForm);
            _rootWorkItem.Workspaces.Add(workspace, "ModalWindows");

            WindowWorkspaceExtended workspace2 = new WindowWorkspaceExtended(layout.ParentForm);
            _rootWorkItem.Workspaces.Add(workspace2, "ModelessWindows");
        }
     
    }
}
