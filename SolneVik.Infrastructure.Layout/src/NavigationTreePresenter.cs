/*
 * Receives the HighlightNavigationTreeNode broker event on the UI thread and passes a non-empty
 * node name to the view's FindSpecificNodeAndSetStatus; failures go to ExceptionManager.
 */
#region Using

using System;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI.EventBroker;

using SolneVik.Framework.Common.Client;
using SolneVik.Infrastructure.Interface;

#endregion

namespace SolneVik.Infrastructure.Layout
{
    public class NavigationTreePresenter : Presenter<INavigationTree>
    {
        #region Event Handlers

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [EventSubscription("HighlightNavigationTreeNode", ThreadOption.UserInterface)]
        public void OnHighlightNavigationTreeNode(Object sender, EventArgs<string> eventArgs)
        {
            try
            {
                string strNode = eventArgs.Data;
                // Null or empty names are skipped, so the view is never asked to search for
                // nothing.
                if (!string.IsNullOrEmpty(strNode))
                {
                    this.View.FindSpecificNodeAndSetStatus(strNode);
                }
            }
            catch (Exception ex)
            {
                // Rethrows only when Handle returns true; otherwise the exception is swallowed
                // here.
                if (ExceptionManager.Handle(ex))
                    throw;
            }
        }
        #endregion
    }
}
