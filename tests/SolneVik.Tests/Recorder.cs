/*
 * Lets tests see what the shell publishes. The module adds a Recorder to the work item it is
 * given, under the id "Recorder", where TestShell looks it up; it also adds a parameter controller
 * under "Parameters". Each subscribed handler appends its topic name and event arguments to one
 * list in arrival order, so a test can assert which topics fired and in what sequence. The list is
 * never cleared, so topics published while the shell starts stay at its head.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

namespace SolneVik.Tests
{
    /// <summary>A module that the test catalog lists; it records what the shell publishes and adds a controller.</summary>
    public class RecorderModule : ModuleInit
    {
        private readonly WorkItem _workItem;

        [InjectionConstructor]
        public RecorderModule([ServiceDependency] WorkItem workItem)
        {
            _workItem = workItem;
        }

        public override void Load()
        {
            // Creating the recorder through Items builds it inside the work item, which is how its
            // EventSubscription handlers are registered with the event broker. The id must stay
            // "Recorder" for TestShell.Recorder to find it.
            _workItem.Items.AddNew<Recorder>("Recorder");
            _workItem.Items.AddNew<WorkItemControllerTests.ParameterController>("Parameters");
        }
    }

    public class Recorder
    {
        /// <summary>
        /// Ordered log of topic and arguments; tests cast the arguments back to the
        /// EventArgs&lt;T&gt; type the publisher used.
        /// </summary>
        public readonly List<KeyValuePair<string, EventArgs>> Events = new List<KeyValuePair<string, EventArgs>>();

        public string[] Topics
        {
            // Topic names only, in the same order as Events.
            get { return Events.ConvertAll(e => e.Key).ToArray(); }
        }

        private void Add(string topic, EventArgs e)
        {
            Events.Add(new KeyValuePair<string, EventArgs>(topic, e));
        }

        [EventSubscription("LoadMyReportsInToolBarEvent")]
        public void LoadMyReports(object sender, EventArgs e) { Add("LoadMyReportsInToolBarEvent", e); }

        [EventSubscription("LoadMyDashboardsInToolBarEvent")]
        public void LoadMyDashboards(object sender, EventArgs e) { Add("LoadMyDashboardsInToolBarEvent", e); }

        [EventSubscription("ShowQuickSearch")]
        public void ShowQuickSearch(object sender, EventArgs e) { Add("ShowQuickSearch", e); }

        [EventSubscription("ShowHomepage")]
        public void ShowHomepage(object sender, EventArgs e) { Add("ShowHomepage", e); }

        [EventSubscription("ShowISIP")]
        public void ShowISIP(object sender, EventArgs e) { Add("ShowISIP", e); }

        [EventSubscription("ShowHelp")]
        public void ShowHelp(object sender, EventArgs e) { Add("ShowHelp", e); }

        [EventSubscription("ShowUserInformation")]
        public void ShowUserInformation(object sender, EventArgs e) { Add("ShowUserInformation", e); }

        [EventSubscription("ShowAbout")]
        public void ShowAbout(object sender, EventArgs e) { Add("ShowAbout", e); }

        [EventSubscription("ShowMyReportView")]
        public void ShowMyReportView(object sender, EventArgs e) { Add("ShowMyReportView", e); }

        [EventSubscription("ShowAddToMyReportsView")]
        public void ShowAddToMyReportsView(object sender, EventArgs e) { Add("ShowAddToMyReportsView", e); }

        [EventSubscription("ShowManagerMyReportsView")]
        public void ShowManagerMyReportsView(object sender, EventArgs e) { Add("ShowManagerMyReportsView", e); }

        [EventSubscription("ShowAddToMyDashboardsView")]
        public void ShowAddToMyDashboardsView(object sender, EventArgs e) { Add("ShowAddToMyDashboardsView", e); }

        [EventSubscription("ShowManagerMyDashboardsView")]
        public void ShowManagerMyDashboardsView(object sender, EventArgs e) { Add("ShowManagerMyDashboardsView", e); }

        [EventSubscription("ClosingHomeView")]
        public void ClosingHomeView(object sender, EventArgs e) { Add("ClosingHomeView", e); }
    }
}
