/*
 * Asks the SEFAZ MDF-e status web service about the service in the configured environment, and
 * reports the status code, the reason and the receipt time. ConsultarStatus reads the emitter's
 * general parameters, writes a consStatServMDFe request into memory, and parses it. It loads the
 * client certificate from the setting or from a .pfx file, then calls the MDFeStatusServico proxy
 * with a header holding the state's IBGE code and version 3.00. The reply's cStat, xMotivo and
 * dhRecbto values are copied into the ref parameters as they are found.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

namespace EmissorMDFe
{
    /// <summary>
    /// The request stream, writer and environment are fields that each call replaces.
    /// </summary>
    public class ConsultarSatus
    {
        private System.IO.Stream reqBuffer;
        private System.IO.StreamWriter xmlWriter;
        private string ambiente = "";

        /// <summary>
        /// Returns true whenever the reply holds any nonzero cStat, so the caller has to judge
        /// pcStatus itself. Each ref output is written only when its element is present, and
        /// otherwise keeps the caller's value.
        /// </summary>
        public bool ConsultarStatus(ref int pcStatus, ref String pxMotivo, ref string pdhRecbto, ref string psErro)
        {
            // Selecionar parâmetros gerais da empresa.
            EmissorMDFe.Entidades.TmdfeParam.ParamGerais pmGeral = new Entidades.TmdfeParam.ParamGerais();
            pmGeral = Entidades.TmdfeParam.selecionaParamGerais(Genericos.dadosEmitente.Cnpj);
            if (pmGeral == null) {
                psErro = "Parâmetros Gerais não preenchidos";
                return false;
            }

            // tpAmb is written into the request as plain text.
            ambiente = pmGeral.tpAmb.ToString();
            
            reqBuffer = new System.IO.MemoryStream(512000);
            xmlWriter = new System.IO.StreamWriter(reqBuffer, new UTF8Encoding());
            
            xmlWriter.WriteLine("<consStatServMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\">");
            xmlWriter.WriteLine("<tpAmb>" + ambiente + "</tpAmb>");
            xmlWriter.WriteLine("<xServ>STATUS</xServ>");
            xmlWriter.WriteLine("</consStatServMDFe>");
            xmlWriter.Flush();
            
            System.IO.StreamReader reqStreamReader = new System.IO.StreamReader (reqBuffer, new UTF8Encoding());
            // The writer was flushed, and rewinding here lets ReadToEnd see the full request.
            reqBuffer.Seek(0, System.IO.SeekOrigin.Begin);
            string requisição = reqStreamReader.ReadToEnd();
            Genericos.log.WriteLine((DateTime.Now) + "xml Consulta Status Serviço:");
            Genericos.log.WriteLine(requisição.ToString());
            
            XmlDocument requisicaoXML = new XmlDocument();
           // A parse failure is logged and not rethrown, so execution continues with an empty
           // document.
           try {             
               requisicaoXML.LoadXml(requisição);
           }catch(Exception ex){		
               Genericos.log.WriteLine("Erro ao carregar xml Consulta Status Serviço: ");
               Genericos.log.WriteLine(ex.Message);          
           }
            AssinaXML.AssinadorXml a = new AssinaXML.AssinadorXml();
            X509Certificate2 certificado = null;
            EmissorMDFe.Entidades.Criptografia cripto = new Entidades.Criptografia();
            string pws = cripto.Desencripta(pmGeral.senhacert.Trim());
            // A setting without ".pfx" is passed alone to CarregaCertificado. A ".pfx" file is
            // read from the fixed certificates folder with the password decrypted from senhacert.
            if (!pmGeral.seriecertificado.Trim().ToLower().Contains(".pfx"))
                certificado = AssinaXML.AssinadorXml.CarregaCertificado(pmGeral.seriecertificado.Trim());
            else
                certificado = AssinaXML.AssinadorXml.CarregaCertificado(@"C:\Beltaro Sistemas\MDFe\certificados\" + pmGeral.seriecertificado.Trim(), pws);

            // The base address must end with a separator, because the service path is appended
            // directly.
            String url = pmGeral.webservice.Trim() + "MDFeStatusServico/MDFeStatusServico.asmx";
            Genericos.GravaLog("URL: " + url);
            Genericos.log.Flush();
            
            ConsultaStatus.MDFeStatusServico MDFeStatusServico = new ConsultaStatus.MDFeStatusServico();
            MDFeStatusServico.Url = url;
            MDFeStatusServico.ClientCertificates.Add(certificado);
            MDFeStatusServico.mdfeCabecMsgValue = new ConsultaStatus.mdfeCabecMsg();
            // cUF is the IBGE code of the emitter's state, turned into text.
            MDFeStatusServico.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
            MDFeStatusServico.mdfeCabecMsgValue.versaoDados = "3.00";
            
            // The request has no XML declaration, so FirstChild is the consStatServMDFe element.
            XmlNode requisicaoNode = requisicaoXML.FirstChild;
            
            XmlNode respostaNode;
            String resposta;
            try {
                Genericos.log.WriteLine("enviando...");                
                respostaNode = MDFeStatusServico.mdfeStatusServicoMDF(requisicaoNode);
                
                resposta = respostaNode.OuterXml;
                Genericos.log.WriteLine("resposta: ");
                Genericos.log.WriteLine(resposta.ToString());
                Genericos.log.Flush();
            }catch(Exception ex){
                // A failed call returns false, and psErro is filled only when the log is
                // available.
                if (Genericos.log != null) {
                    Genericos.log.WriteLine("ConsultaStatus() ");
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                    psErro = "Erro ao consultar o Status do serviço na SEFAZ";
                }
                return false;
            }
            
            // The document is reused to hold the response, and "*" matches retConsStatServMDFe in
            // any namespace.
            requisicaoXML.LoadXml(respostaNode.OuterXml);
            XmlNodeList listaRetorno = requisicaoXML.GetElementsByTagName("retConsStatServMDFe", "*");
            int cStat = 0;
            string dhRecbto = "";//Ex: 2013-06-27T09:09:48
            String xMotivo = "";
            foreach(XmlNode fieldNode in listaRetorno)
            {                
                for (XmlNode folha = fieldNode.FirstChild; folha != null; folha = folha.NextSibling)
                {                    
                    if (folha.LocalName.Equals("cStat"))
                    {                        
                        // int.Parse throws on non-numeric text, and that exception leaves the
                        // method without being caught.
                        cStat = int.Parse(folha.InnerText);
                        pcStatus = cStat;
                    }
                    if (folha.LocalName.Equals("xMotivo"))
                    {                       
                        xMotivo = folha.InnerText;
                        pxMotivo = xMotivo;
                    }
                    if (folha.LocalName.Equals("dhRecbto"))
                    {                        
                        dhRecbto = folha.InnerText;
                        pdhRecbto = dhRecbto;
                    }
                }
            }
            // A cStat of 0 means no cStat element was read, because 0 is the initial value.
            if (cStat != 0)
            {                
                return true;
            }
            else
            {                
                return false;
            }            
        }
    }
}
