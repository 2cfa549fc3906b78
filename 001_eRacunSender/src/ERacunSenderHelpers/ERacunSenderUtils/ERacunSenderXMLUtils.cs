/*
 * Extension methods read an attribute value or the inner text of an XmlNode. They return null
 * instead of throwing when the node, or the named attribute, is absent, so callers can chain
 * lookups on optional elements.
 */
using System.Xml;

namespace eRacunSender.ERacunSenderHelpers.ERacunSenderUtils
{
    public static class ERacunSenderXMLUtils { 
        public static string ReadAttribute(this XmlNode node, string attributeName)
        {
            if (node == null)
            {
                return null;
            }

            XmlAttribute attribute = (XmlAttribute)node.Attributes.GetNamedItem(attributeName);

            if (attribute == null)
            {
                return null;
            }

            return attribute.Value;
        }

        public static string ReadValue(this XmlNode node)
        {
            if (node == null)
            {
                return null;
            }

            return node.InnerText;
        }

    }
}
