using System.Xml.Linq;

namespace ZalriLia.Chart.WPF.Primitives.Interfaces
{
    /// <summary>
    /// An object that can be rebuilt from its XML element.
    /// </summary>
    public interface IXmlSavable
    {
        void FromXml(XElement node);
    }
}
