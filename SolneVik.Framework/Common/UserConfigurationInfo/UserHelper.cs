using System.Xml.Linq;
using SolneVik.Framework.Common.ApplicationContexts;
using Stubs.Server;

namespace SolneVik.Framework.Common.UserConfigurationInfo
{
    /// <summary>The signed-in user's configuration sections on the application server.</summary>
    public static class UserHelper
    {
        /// <summary>The named section; an empty section of that name when none is stored.</summary>
        public static XElement GetSpecificConfigurationSection(string name)
        {
            XElement section = ApplicationServer.Current.GetConfiguration(AppContext.Current.UserName).Element(name);
            return section ?? new XElement(name);
        }

        /// <summary>The user's whole configuration with the section of the same name replaced.</summary>
        public static XElement UpdateSpecificConfigurationSection(XElement section)
        {
            XElement configuration = ApplicationServer.Current.GetConfiguration(AppContext.Current.UserName);
            configuration.SetElementValue(section.Name, null);
            configuration.Add(section);
            return configuration;
        }

        public static void SetUserConfigurationInformation(XElement configuration)
        {
            ApplicationServer.Current.SetConfiguration(AppContext.Current.UserName, configuration);
        }
    }
}
