/*
 * Presenter for the favorites management view. It does no work of its own on init, view ready or
 * close, and its only job is to relay a key array as the global "AddExternal" event.
 */
using System;
using SolneVik.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace SolneVik.Infrastructure.Layout
{
    public class ManagerFavoritesViewPresenter : Presenter<IManagerFavoritesView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            base.OnCloseView();
        }

        protected override void InitData()
        {
            
        }

        public void AddExternal(string[] key)
        {
            EventTopic et = WorkItem.EventTopics["AddExternal"];
            // ShellLayoutViewPresenter.OnAddExternalEvent subscribes to this topic and acts only
            // on arrays with exactly two entries.
            et.Fire(this, new EventArgs<string[]>(key), WorkItem, PublicationScope.Global);
        }
    }
}// end of namespace 
