/*
 * Five SOAP 1.2 client proxies, one per tax-authority MDF-e service, all built the same way. The
 * caller fills the public mdfeCabecMsgValue header, assigns the endpoint Url and calls the single
 * operation with the XML payload. The framework serialises the header and payload into the
 * envelope, posts it and hands back the result element as an XmlNode. Each namespace repeats its
 * own mdfeCabecMsg class because the header element has to carry its own service's namespace.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

// SOAP 1.2 clients of the tax authority's MDF-e web services. Each service has its own namespace
// (http://www.portalfiscal.inf.br/mdfe/wsdl/<Service>) and its own mdfeCabecMsg header in that
// namespace. The operation sends the payload inside mdfeDadosMsg and returns the payload read
// from inside the <operation>Result element (for example retEnviMDFe).

namespace ConsultaStatus
{
    [WebServiceBinding(Name = "MDFeStatusServicoSoap12", Namespace = MDFeStatusServico.NS)]
    public class MDFeStatusServico : SoapHttpClientProtocol
    {
        /// <summary>
        /// Used inside attributes, so it has to stay a compile-time constant; it also prefixes the
        /// SOAPAction of the operation.
        /// </summary>
        public const string NS = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeStatusServico";

        /// <summary>
        /// Read as the SOAP header on each call, through the SoapHeader attribute that names this
        /// field; set it before calling.
        /// </summary>
        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeStatusServico()
        {
            // SoapHttpClientProtocol defaults to SOAP 1.1; this switches the envelope and the
            // content type to SOAP 1.2.
            SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// Bare style puts the payload element straight into the body, with no wrapper named after
        /// the method. Literal means no SOAP encoding is applied.
        /// </summary>
        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod(NS + "/mdfeStatusServicoMDF", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeStatusServicoMDFResult", Namespace = NS)]
        public XmlNode mdfeStatusServicoMDF([XmlElement(Namespace = NS)] XmlNode mdfeDadosMsg)
        {
            // Invoke returns the return value and any out parameters in an array; element 0 is the
            // result node.
            return (XmlNode)Invoke("mdfeStatusServicoMDF", new object[] { mdfeDadosMsg })[0];
        }
    }

    /// <summary>
    /// Serialises as an mdfeCabecMsg element in this service's namespace; IsNullable false means no
    /// xsi:nil form is written.
    /// </summary>
    [XmlRoot(Namespace = MDFeStatusServico.NS, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}

namespace ConsultaNaoEncerradas
{
    /// <summary>
    /// Binding for the open-manifest query service; its header type below is a separate class
    /// inside this namespace.
    /// </summary>
    [WebServiceBinding(Name = "MDFeConsNaoEncSoap12", Namespace = MDFeConsNaoEnc.NS)]
    public class MDFeConsNaoEnc : SoapHttpClientProtocol
    {
        public const string NS = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsNaoEnc";

        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeConsNaoEnc()
        {
            SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod(NS + "/mdfeConsNaoEnc", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeConsNaoEncResult", Namespace = NS)]
        public XmlNode mdfeConsNaoEnc([XmlElement(Namespace = NS)] XmlNode mdfeDadosMsg)
        {
            return (XmlNode)Invoke("mdfeConsNaoEnc", new object[] { mdfeDadosMsg })[0];
        }
    }

    [XmlRoot(Namespace = MDFeConsNaoEnc.NS, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}

namespace Recepcao
{
    [WebServiceBinding(Name = "MDFeRecepcaoSoap12", Namespace = MDFeRecepcao.NS)]
    public class MDFeRecepcao : SoapHttpClientProtocol
    {
        /// <summary>
        /// The SOAPAction becomes this namespace plus /mdfeRecepcaoLote, as built in the attribute
        /// below.
        /// </summary>
        public const string NS = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcao";

        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeRecepcao()
        {
            SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod(NS + "/mdfeRecepcaoLote", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeRecepcaoLoteResult", Namespace = NS)]
        public XmlNode mdfeRecepcaoLote([XmlElement(Namespace = NS)] XmlNode mdfeDadosMsg)
        {
            return (XmlNode)Invoke("mdfeRecepcaoLote", new object[] { mdfeDadosMsg })[0];
        }
    }

    [XmlRoot(Namespace = MDFeRecepcao.NS, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}

namespace RetRecepcao
{
    [WebServiceBinding(Name = "MDFeRetRecepcaoSoap12", Namespace = MDFeRetRecepcao.NS)]
    public class MDFeRetRecepcao : SoapHttpClientProtocol
    {
        public const string NS = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao";

        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeRetRecepcao()
        {
            SoapVersion = SoapProtocolVersion.Soap12;
        }

        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod(NS + "/mdfeRetRecepcao", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeRetRecepcaoResult", Namespace = NS)]
        public XmlNode mdfeRetRecepcao([XmlElement(Namespace = NS)] XmlNode mdfeDadosMsg)
        {
            return (XmlNode)Invoke("mdfeRetRecepcao", new object[] { mdfeDadosMsg })[0];
        }
    }

    /// <summary>
    /// Carries the same two header fields as the others, duplicated so the header element is
    /// written in MDFeRetRecepcao's namespace.
    /// </summary>
    [XmlRoot(Namespace = MDFeRetRecepcao.NS, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}

namespace RecepcaoEvento
{
    [WebServiceBinding(Name = "MDFeRecepcaoEventoSoap12", Namespace = MDFeRecepcaoEvento.NS)]
    public class MDFeRecepcaoEvento : SoapHttpClientProtocol
    {
        public const string NS = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento";

        public mdfeCabecMsg mdfeCabecMsgValue;

        public MDFeRecepcaoEvento()
        {
            SoapVersion = SoapProtocolVersion.Soap12;
        }

        /// <summary>
        /// The header field keeps its value across calls on the same instance, so one filled header
        /// serves repeated event submissions.
        /// </summary>
        [SoapHeader("mdfeCabecMsgValue")]
        [SoapDocumentMethod(NS + "/mdfeRecepcaoEvento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeRecepcaoEventoResult", Namespace = NS)]
        public XmlNode mdfeRecepcaoEvento([XmlElement(Namespace = NS)] XmlNode mdfeDadosMsg)
        {
            return (XmlNode)Invoke("mdfeRecepcaoEvento", new object[] { mdfeDadosMsg })[0];
        }
    }

    [XmlRoot(Namespace = MDFeRecepcaoEvento.NS, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}
