/*
 * Looks up named strings from a ResourceManager and culture held in static fields, so all subclass
 * instances share the resource source set by the latest constructor given a type; subclasses
 * report the culture.
 */
using Zalretor.Chauffeur.Interfaces;
using System;
using System.Globalization;
using System.Resources;

namespace Zalretor.Chauffeur.Services
{
    public abstract class StringServiceBase : IStringService
    {
        static protected CultureInfo m_culture;

        static protected ResourceManager m_resourceManager;

        public StringServiceBase(Type resourceSource = null)
        {
            if (resourceSource != null)
            {
                m_resourceManager = new ResourceManager(resourceSource);
            }
        }

        public string GetString(string name)
        {
            // A null m_culture makes ResourceManager use the current UI culture.
            return m_resourceManager.GetString(name, m_culture);
        }

        public abstract CultureInfo GetCurrentCulture();
    }
}
