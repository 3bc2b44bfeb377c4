/*
 * Keeps a static registry from names to types and rebuilds objects from XML by creating the
 * registered type with its parameterless constructor and calling FromXml on it. Types must be
 * registered through AddCreatable before MakeElement or MakeElementByName can produce them. Either
 * method returns null for an unknown name or for a type that is not IXmlSavable.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Helpers
{
    public class XmlTypeCreator
    {
        private static Dictionary<string, Type> _xmlTypeDictionary = new Dictionary<string, Type>();

        public XmlTypeCreator()
        {
        }

        public static void AddCreatable(string aName, Type aType)
        {
            // Dictionary.Add throws on a name registered twice.
            _xmlTypeDictionary.Add(aName, aType);
        }

        public static IXmlSavable MakeElement(XElement el)
        {
            // Only the local name is used, so an element's namespace does not affect the lookup.
            bool flag = _xmlTypeDictionary.ContainsKey(el.Name.LocalName);
            IXmlSavable result;
            if (flag)
            {
                object obj = Activator.CreateInstance(_xmlTypeDictionary[el.Name.LocalName]);
                IXmlSavable xmlSavable = obj as IXmlSavable;
                result = ((xmlSavable == null) ? null : xmlSavable);
                if (xmlSavable != null)
                {
                    xmlSavable.FromXml(el);
                }
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Same as MakeElement but with the registry key given separately, so the element's own
        /// name is ignored.
        /// </summary>
        public static IXmlSavable MakeElementByName(XElement el, string aName)
        {
            bool flag = _xmlTypeDictionary.ContainsKey(aName);
            IXmlSavable result;
            if (flag)
            {
                object obj = Activator.CreateInstance(_xmlTypeDictionary[aName]);
                IXmlSavable xmlSavable = obj as IXmlSavable;
                result = ((xmlSavable == null) ? null : xmlSavable);
                if (xmlSavable != null)
                {
                    xmlSavable.FromXml(el);
                }
            }
            else
            {
                result = null;
            }
            return result;
        }
    }
}
