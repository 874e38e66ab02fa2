using System.Xml;

namespace Utils
{
    public static class XmlUtils
    {
        public static XmlAttribute CreateAttribute(XmlDocument doc, string name, string value)
        {
            XmlAttribute attr = doc.CreateAttribute(name);
            attr.Value = value;
            return attr;
        }

        /// <summary>
        /// Null when the attribute is missing.
        /// </summary>
        public static string GetAttribute(XmlNode node, string name)
        {
            XmlAttribute attr = node.Attributes == null ? null : node.Attributes[name];
            return attr == null ? null : attr.Value;
        }

        /// <summary>
        /// The default when the attribute is missing or empty, so an unset value saved as "" loads
        /// again.
        /// </summary>
        public static string GetAttribute(XmlNode node, string name, string defaultValue)
        {
            string value = GetAttribute(node, name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
