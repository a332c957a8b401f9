using System;
using System.Configuration;
using System.Web.Compilation;
using Renlaza.Common.Interfaces;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// Gives the configuration of the current tenant from the "tenants" section of the
    /// application's configuration:
    /// <code>
    /// &lt;section name="tenants" type="Renlaza.Common.Entities.TenantConfigSection, Renlaza.Common" /&gt;
    /// &lt;tenants detector="(type name of an ITenantDetector)"&gt;
    ///   &lt;add name="/SurveyUser" language="auto" /&gt;
    /// &lt;/tenants&gt;
    /// </code>
    /// </summary>
    public static class TenantManager
    {
        /// <summary>
        /// The entry named as the configured detector names the current tenant (null if none is).
        /// </summary>
        public static TenantConfigElement GetTenant()
        {
            TenantConfigSection section = (TenantConfigSection)ConfigurationManager.GetSection("tenants");
            Type type = Type.GetType(section.Detector) ?? BuildManager.GetType(section.Detector, true);
            ITenantDetector detector = (ITenantDetector)Activator.CreateInstance(type);
            return section.Tenants[detector.GetTenantName()];
        }
    }

    /// <summary>
    /// The "tenants" configuration section.
    /// </summary>
    public class TenantConfigSection : ConfigurationSection
    {
        /// <summary>
        /// The type name of the ITenantDetector (found also among the web application's types).
        /// </summary>
        [ConfigurationProperty("detector", IsRequired = true)]
        public string Detector
        {
            get { return (string)this["detector"]; }
        }

        [ConfigurationProperty("", IsDefaultCollection = true)]
        public TenantConfigCollection Tenants
        {
            get { return (TenantConfigCollection)this[""]; }
        }
    }

    /// <summary>
    /// The tenants, by name.
    /// </summary>
    public class TenantConfigCollection : ConfigurationElementCollection
    {
        public new TenantConfigElement this[string name]
        {
            get { return (TenantConfigElement)BaseGet(name); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new TenantConfigElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((TenantConfigElement)element).Name;
        }
    }

    /// <summary>
    /// A tenant: its name and its language ("auto" to follow the browser, or a culture name).
    /// </summary>
    public class TenantConfigElement : ConfigurationElement
    {
        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)this["name"]; }
        }

        [ConfigurationProperty("language", DefaultValue = "auto")]
        public string Language
        {
            get { return (string)this["language"]; }
        }
    }
}
