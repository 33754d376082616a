/*
 * Extends SignedXml so that a reference id the base lookup cannot resolve falls back to an element
 * the caller chose, and logs the miss.
 */
using System.Xml;
using System.Security.Cryptography.Xml;

namespace AssinaXML
{
    class SignedXmlWithId:SignedXml
    {
        public XmlElement ElementoId;
        public SignedXmlWithId(XmlDocument xml) : base(xml) { }
        public SignedXmlWithId(XmlElement xmlElement) : base(xmlElement) { }
        public override XmlElement GetIdElement(XmlDocument doc, string id)
        {
            XmlElement el = base.GetIdElement(doc, id);
            // ElementoId must be set before signing whenever the id may not resolve, since its
            // Name is read here.
            if (el == null)
            {
                EmissorMDFe.Genericos.log.WriteLine("Referencia para assinatura nao encontrada: " + id);
                EmissorMDFe.Genericos.log.WriteLine("Usar: " + ElementoId.Name);
                el = ElementoId; 
            }
            return el;
        }
    }
}
