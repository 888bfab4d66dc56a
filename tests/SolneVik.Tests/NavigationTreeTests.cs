/*
 * Checks the navigation tree's administration branch in a started shell. Running the controller
 * adds one "Administration" node under the root, however often it runs. A node added to that
 * extension site runs the command in its Tag on a left mouse press and on Return. The highlight
 * topic moves the active node to the node with the published key. A user without the right gets
 * neither the branch nor the extension site.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using SolneVik.Infrastructure.Interface;
using Xunit;

namespace SolneVik.Tests
{
    public class NavigationTreeTests
    {
        /// <summary>A module's controller that loads the administration menu when it runs.</summary>
        public class AdministrationController : WorkItemController
        {
            public override void Run()
            {
                LoadAdministrationMenu();
            }
        }

        /// <summary>
        /// Calls a protected Control handler by name through reflection, with one event-args
        /// object. The MethodInfo comes from Control, but invoking it dispatches to the tree's own
        /// override, so the tree reacts as it would to real input.
        /// </summary>
        private static void Raise(Control control, string method, object args)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new[] { args });
        }

        [Fact]
        public void TheAdministrationMenuIsBuiltOnceAndItsNodesRunTheirCommands()
        {
            using (TestShell shell = TestShell.Start())
            {
                UltraTree tree = shell.Find<UltraTree>().Single();
                Assert.Equal("SolneVik", tree.Nodes[0].Text);

                // Running the controller twice and expecting a single child key checks that the
                // second Run adds no duplicate menu.
                AdministrationController controller = shell.RootWorkItem.Items.AddNew<AdministrationController>();
                controller.Run();
                controller.Run();
                Assert.Equal(new[] { "Administration" }, tree.Nodes[0].Nodes.Cast<UltraTreeNode>().Select(n => n.Key));

                int runs = 0;
                Command command = shell.RootWorkItem.Commands["ManageUsers"];
                command.ExecuteAction += delegate { runs++; };
                UltraTreeNode node = shell.RootWorkItem.UIExtensionSites["Administration"].Add(new UltraTreeNode("ManageUsers", "Manage users"));
                node.Tag = command;
                tree.Nodes[0].Nodes[0].Expanded = true;
                TestShell.Pump(50);

                TreeNode shown = tree.SelectedNode = tree.TopNode.Nodes[0].Nodes[0];
                // The press lands two pixels inside the node's bounds, so it hits the node rather
                // than its edge.
                Raise(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, shown.Bounds.X + 2, shown.Bounds.Y + 2, 0));
                Assert.Equal(1, runs);
                Raise(tree, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(2, runs);

                // Resetting the active node to the root first makes the final assertion prove that
                // the topic moved it.
                tree.ActiveNode = tree.Nodes[0];
                shell.RootWorkItem.EventTopics["HighlightNavigationTreeNode"].Fire(null, new EventArgs<string>("ManageUsers"), shell.RootWorkItem, PublicationScope.WorkItem);
                Assert.Same(node, tree.ActiveNode);
            }
        }

        [Fact]
        public void AUserWithoutTheRightGetsNoAdministrationMenu()
        {
            using (TestShell shell = TestShell.Start("guest"))
            {
                shell.RootWorkItem.Items.AddNew<AdministrationController>().Run();
                Assert.Equal(0, shell.Find<UltraTree>().Single().Nodes[0].Nodes.Count);
                Assert.False(shell.RootWorkItem.UIExtensionSites.Contains("Administration"));
            }
        }
    }
}
