using System.Security.Cryptography.Xml;
using System.Xml;

namespace eRacunSender.ERacunSenderHelpers
{
    /// <summary>
    /// A SignedXml whose signature carries SignatureProperties (each one targeting the signature)
    /// in a DataObject, referenced by its Id so that the properties are signed too.
    /// </summary>
    public class SignaturePropertiesSignedXml : SignedXml
    {
        private readonly XmlDocument document;
        private readonly string signatureId;
        private readonly string propertiesId;
        private readonly XmlElement signatureProperties;

        public SignaturePropertiesSignedXml(XmlDocument document, string signatureId, string propertiesId)
            : base(document)
        {
            this.document = document;
            this.signatureId = signatureId;
            this.propertiesId = propertiesId;
            Signature.Id = signatureId;

            signatureProperties = document.CreateElement("SignatureProperties", XmlDsigNamespaceUrl);
            signatureProperties.SetAttribute("Id", propertiesId);
            XmlElement holder = document.CreateElement("Object", XmlDsigNamespaceUrl);
            holder.AppendChild(signatureProperties);
            AddObject(new DataObject { Data = holder.ChildNodes });

            // Exclusive canonicalization keeps the digest free of the namespaces of the document
            // the signature ends up in.
            Reference reference = new Reference("#" + propertiesId);
            reference.AddTransform(new XmlDsigExcC14NTransform());
            AddReference(reference);
        }

        public void AddProperty(XmlElement content)
        {
            XmlElement property = document.CreateElement("SignatureProperty", XmlDsigNamespaceUrl);
            property.SetAttribute("Target", "#" + signatureId);
            property.AppendChild(content);
            signatureProperties.AppendChild(property);
        }

        /// <summary>
        /// The properties are not in the document while the signature is computed.
        /// </summary>
        public override XmlElement GetIdElement(XmlDocument doc, string id)
        {
            return id == propertiesId ? signatureProperties : base.GetIdElement(doc, id);
        }
    }
}
