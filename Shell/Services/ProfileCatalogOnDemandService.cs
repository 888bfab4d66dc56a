/*
 * Loads modules listed in an XML catalog. Each listed assembly is loaded, and every concrete type
 * in it that derives from ModuleInit is created in the given work item and loaded. Afterwards the
 * launch parameters are published on the parameter response topic, and the status bar gets a final
 * message. Progress reaches the status bar through Report, which fires the module loader status
 * topic globally.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using SolneVik.Infrastructure.Interface;
using SolneVik.Infrastructure.Interface.Services;

namespace SolneVik.Shell.Services
{
    /// <summary>
    /// Loads the modules that the profile catalog file lists (&lt;Modules&gt;&lt;Module
    /// AssemblyFile="..."/&gt;&lt;/Modules&gt;, path from the ProfileCatalogFile setting; no file, no
    /// modules), sends them the launch parameters and reports on the status bar, ending with "All
    /// modules loaded".
    /// </summary>
    public class ProfileCatalogOnDemandService : IProfileCatalogOnDemandService
    {
        public void LoadModulesOnDemand(WorkItem workItem)
        {
            // When the setting is absent the catalog is "ProfileCatalog.xml". The name is resolved
            // against the application's base folder, but an absolute path in the setting is used
            // as it is.
            string catalog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ProfileCatalogFile"] ?? "ProfileCatalog.xml");
            // With no catalog file, no module is loaded, but the parameters are still published
            // and "All modules loaded" is still reported.
            if (File.Exists(catalog))
            {
                // Only direct children of the root element named Module are read; the root's own
                // name is not checked.
                foreach (XElement module in XDocument.Load(catalog).Root.Elements("Module"))
                {
                    string assemblyFile = (string)module.Attribute("AssemblyFile");
                    Report(workItem, "Loading module " + assemblyFile + "...");
                    // The assembly path is taken relative to the catalog's folder, not to the
                    // application's folder.
                    Assembly assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(catalog), assemblyFile));
                    // Each matching type is built through the work item, so its dependencies are
                    // injected before Load runs.
                    foreach (Type type in assembly.GetTypes().Where(t => typeof(ModuleInit).IsAssignableFrom(t) && !t.IsAbstract))
                        ((ModuleInit)workItem.Items.AddNew(type)).Load();
                }
            }
            // Fired only after all modules are loaded, so handlers subscribed by those modules
            // receive the parameters.
            workItem.EventTopics["EventTopic://Shell.ParameterResponse"].Fire(null,
                new EventArgs<Dictionary<string, string>>(ParameterUtil.GetParameters()), workItem, PublicationScope.Global);
            Report(workItem, "All modules loaded");
        }

        private static void Report(WorkItem workItem, string message)
        {
            workItem.EventTopics["UpdateStatusBarMessage_ModuleLoader"].Fire(null, new EventArgs<string>(message), workItem, PublicationScope.Global);
        }
    }
}
