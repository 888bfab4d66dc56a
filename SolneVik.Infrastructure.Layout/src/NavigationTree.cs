using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using SolneVik.Framework.Common.Client;
using SolneVik.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolneVik.Infrastructure.Layout
{
    /// <summary>
    /// Implements a component that provides SCSE navigation capabilities.
    /// </summary>
    [SmartPart]
    public class NavigationTree : BaseView, INavigationTree
    {
        private Infragistics.Win.UltraWinTree.UltraTree ultraTreeNavigation;
        private NavigationTreePresenter _presenter = null;
        private IContainer components = null;

        /// <summary>
        /// creates and sets NavigationTreePresenter
        /// </summary>
        [CreateNew()]
        public NavigationTreePresenter Presenter
        {
            // Setter only: the injected presenter gets a back reference to this view so it can
            // call InitNavigationTree.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #region Constructors
        /// <summary>
        /// Initializes the <see cref="NavigationTree"/> class.
        /// </summary>
        public NavigationTree()
		{
			InitializeComponent();				
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Called when [load].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter must be set by injection before load; a view created without it fails
            // here.
            _presenter.OnViewReady();
			base.OnLoad(e);
		}

		/// <summary>
		/// This method initializes the component's navigation tree based on the 
		/// <see cref="NavigationTreePresenter"/> to determine what elements are loaded.
		/// </summary>
        public void InitNavigationTree()
		{
            
            // Rebuilding from scratch keeps exactly one root node at index zero, which the site
            // registration below relies on.
            ultraTreeNavigation.Nodes.Clear();
            ultraTreeNavigation.Nodes.Add("SolneVik", "SolneVik");
			ultraTreeNavigation.Nodes[0].Expanded = true;

            //register the tree view with the extension site inside of the layout workspace
			//if a site already exists, then first UNregister it and THEN register it, otherwise, register it
            
            if (WorkItem.UIExtensionSites.Contains("MainMenu-NAV"))
			{
				WorkItem.UIExtensionSites.UnregisterSite("MainMenu-NAV");
			}            

            // Menu items added to this site become children of the single root node, so they are
            // lost whenever this method clears the tree.
            WorkItem.UIExtensionSites.RegisterSite("MainMenu-NAV", this.ultraTreeNavigation.Nodes[0].Nodes);

		}

        /// <summary>
        /// This method looks for a specific node in the whole treeNode (using the key), 
        /// expand its parent nodes and sets it a selected(active) node
        /// </summary>
        /// <param name="key">The key of the node to look for</param>
        public void FindSpecificNodeAndSetStatus(string key)
        {
            // Looks up the key across the whole tree; an unknown key leaves the active node
            // unchanged.
            UltraTreeNode selectedNode = ultraTreeNavigation.GetNodeByKey(key);
            if (selectedNode != null)
            {
                // Ancestors are expanded first so the activated node is visible.
                ExpandParentNode(selectedNode);
                ultraTreeNavigation.ActiveNode = selectedNode;
            }
        }

        /// <summary>
        /// A recursive function  which expands all parent nodes
        /// </summary>
        /// <param name="node">The node whose parent nodes are expanded</param>
        private void ExpandParentNode(UltraTreeNode node)
        {
            // Recursion stops at a root node, whose Parent is null; depth equals the node's
            // nesting level.
            UltraTreeNode parentNode = node.Parent;
            if (parentNode != null)
            {
                if (!parentNode.Expanded)
                    parentNode.Expanded = true;
                ExpandParentNode(parentNode);
            }
                
        }

        #region component design-time code
        /// <summary>
        /// Initializes the component
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraTreeNavigation = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeNavigation)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeNavigation
            // 
            this.ultraTreeNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTreeNavigation.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.ultraTreeNavigation.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.ultraTreeNavigation.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraTreeNavigation.Location = new System.Drawing.Point(3, 3);
            this.ultraTreeNavigation.Name = "ultraTreeNavigation";
            this.ultraTreeNavigation.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            Infragistics.Win.UltraWinTree.Override context1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.BackColor = System.Drawing.Color.SkyBlue;
            appearance1.ForeColor = System.Drawing.Color.White;
            context1.ActiveNodeAppearance = appearance1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            context1.SelectedNodeAppearance = appearance2;
            this.ultraTreeNavigation.Override = context1;
            this.ultraTreeNavigation.Size = new System.Drawing.Size(927, 640);
            this.ultraTreeNavigation.TabIndex = 0;
            this.ultraTreeNavigation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTreeNavigation_MouseDown);
            this.ultraTreeNavigation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTreeNavigation_KeyDown);
            // 
            // NavigationTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTreeNavigation);
            this.Name = "NavigationTree";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeNavigation)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Dispose the components
        /// </summary>
        /// <param name="disposing">true to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // The presenter is disposed with the view.
            if (disposing)
            {
                // dispose the presenter instance of this component
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region  Event Handling

        /// <summary>
        /// Triggers the Node's Tag on MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraTreeNavigation_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                UltraTree tree = sender as UltraTree;
                if (tree == null)
                    return;

                // A click on empty space yields null, which TriggerNodeAction ignores.
                UltraTreeNode node = tree.GetNodeFromPoint(e.X, e.Y);

                TriggerNodeAction(node);

            }
            catch (Exception exc)
            {
                // Handle decides whether the exception is rethrown; otherwise it is swallowed so a
                // failed click does not break the UI.
                if (ExceptionManager.Handle(exc)) throw;
            }
        }

        /// <summary>
        /// Triggers the Node's Tag on Key Down - Enter key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraTreeNavigation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only plain Enter triggers; KeyData includes modifiers, so Shift+Enter or
                // Ctrl+Enter do nothing.
                if (e.KeyData == Keys.Return)
                {
                    UltraTree tree = sender as UltraTree;
                    if (tree == null)
                        return;

                    // Uses the first selected node; with no selection nothing runs.
                    UltraTreeNode node = tree.SelectedNodes.Count > 0 ? tree.SelectedNodes[0] : null;

                    TriggerNodeAction(node);
                }
            }
            catch (Exception exc)
            {
                if (ExceptionManager.Handle(exc)) throw;
            }
        }

        /// <summary>
        /// An inner method to trigger the node actions
        /// </summary>
        /// <param name="nd">The node whose command is executed</param>
        private void TriggerNodeAction(UltraTreeNode nd)
        {
            try
            {
                if (nd != null && nd.Tag != null)
                {
                    // Only nodes whose Tag is a Command act; other tags are silently ignored.
                    Command command = nd.Tag as Command;
                    if (command != null)
                    {
                        command.Execute();
                        // Focus returns to the tree after the command, which may have opened
                        // another window.
                        this.ultraTreeNavigation.Focus();
                    }
                }
            }
            catch(Exception exc)
            {
                if (ExceptionManager.Handle(exc)) throw;
            }
        }

        /// <summary>
        /// Sets the given node as the active node of the tree
        /// </summary>
        /// <param name="node">The node to activate</param>
        private void SetActiveNode(UltraTreeNode node)
        {
            this.ultraTreeNavigation.ActiveNode = node;
        }

        #endregion
    }
}
