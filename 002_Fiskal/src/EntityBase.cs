using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Fiskal
{
    /// <summary>
    /// XML form of a request type, with the tns prefix for the fiscalization namespace.
    /// </summary>
    public abstract class EntityBase<T>
    {
        public const string Namespace = "http://www.apis-it.hr/fin/2012/types/f73";

        public string Serialize()
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("tns", Namespace);
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = Encoding.UTF8 }))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, this, namespaces);
            }
            return sb.ToString();
        }
    }
}
