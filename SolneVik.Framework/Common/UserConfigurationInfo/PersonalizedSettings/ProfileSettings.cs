/*
 * Maps the ProfileSettings section of the user configuration to an entity with one flag,
 * IsReceiveNotifications, and back.
 */
using System.Xml.Linq;

namespace SolneVik.Framework.Common.UserConfigurationInfo.PersonalizedSettings
{
    public class ProfileSettingsEntity
    {
        public bool IsReceiveNotifications { get; set; }
    }

    /// <summary>The ProfileSettings section: &lt;ProfileSettings IsReceiveNotifications="true" /&gt;.</summary>
    public class ConfigureProfileSettings : IConfigurationSection<ProfileSettingsEntity>
    {
        public ProfileSettingsEntity TranslateConfigurationSectionToEntity(XElement section)
        {
            ProfileSettingsEntity entity = new ProfileSettingsEntity();
            // A null section or a missing attribute gives false. The attribute text must be a
            // valid XML boolean such as "true" or "0"; a value like "yes" throws a
            // FormatException.
            entity.IsReceiveNotifications = section != null && ((bool?)section.Attribute("IsReceiveNotifications") ?? false);
            return entity;
        }

        public XElement TranslateEntityToConfigurationSection(ProfileSettingsEntity entity)
        {
            // The bool is written as "true" or "false", which the read above accepts, so a save
            // and reload keeps the value.
            return new XElement("ProfileSettings", new XAttribute("IsReceiveNotifications", entity.IsReceiveNotifications));
        }
    }
}
