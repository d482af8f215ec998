/*
 * A configuration collection of ParameterInfoElement items keyed by their Key, with thin wrappers
 * over the base collection methods.
 */
using LANBENOR.Model;
using System.Configuration;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// The saved logins of a ParameterInfoSection, keyed by ParameterInfoElement.Key.
    /// </summary>
    [ConfigurationCollection(typeof(ParameterInfoElement))]
    public class ParameterInfoCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            // Called by the configuration system for each element it reads.
            return new ParameterInfoElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ParameterInfoElement)element).Key;
        }

        public void Add(ParameterInfoElement element)
        {
            BaseAdd(element);
        }

        public bool Contains(string key)
        {
            // BaseGet gives null for an unknown key, which turns this into a membership test.
            return BaseGet(key) != null;
        }

        public void Update(ParameterInfoElement element)
        {
            // Remove-then-add replaces an existing entry that has the same key.
            BaseRemove(element.Key);
            BaseAdd(element);
        }

        public void Remove(ParameterInfoElement element)
        {
            BaseRemove(element.Key);
        }
    }
}
