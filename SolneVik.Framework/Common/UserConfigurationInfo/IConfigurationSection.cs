using System.Xml.Linq;

namespace SolneVik.Framework.Common.UserConfigurationInfo
{
    /// <summary>Turns one named section of the user configuration into an entity and back.</summary>
    public interface IConfigurationSection<T>
    {
        T TranslateConfigurationSectionToEntity(XElement section);

        XElement TranslateEntityToConfigurationSection(T entity);
    }
}
