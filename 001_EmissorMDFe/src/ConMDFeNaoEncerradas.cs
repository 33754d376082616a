/*
 * Asks the SEFAZ web service which MDF-e documents of the current emitter are still open, and
 * collects their access keys and protocol numbers. ConsultarMDFeNaoEncerradas reads the emitter's
 * general parameters and writes a consMDFeNaoEnc request into an in-memory stream. It parses that
 * text into an XmlDocument, loads the client certificate, and sends the root node through the
 * ConsultaNaoEncerradas proxy with a header holding the state's IBGE code and data version 3.00.
 * The reply is scanned for cStat, xMotivo and every infMDFe, and the results go back through the
 * ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace EmissorMDFe
{
    /// <summary>
    /// The request stream, its writer and the environment text are fields, so each call to
    /// ConsultarMDFeNaoEncerradas replaces them with new ones.
    /// </summary>
    public class ConMDFeNaoEncerradas
    {
        private System.IO.Stream reqBuffer;
        private System.IO.StreamWriter xmlWriter;
        private string ambiente = "";

        /// <summary>
        /// One open MDF-e from the reply: chMDFe gets the first child of an infMDFe element and
        /// nProt gets the second.
        /// </summary>
        public class MDFeNaoEncerradas
        {
            string _chMDFe;
            string _nProt;
            public string chMDFe
            { get { return _chMDFe; } set { _chMDFe = value; } }
            public string nProt
            { get { return _nProt; } set { _nProt = value; } }
        }

        /// <summary>
        /// Returns true only when the reply's cStat is 111. Found documents are appended to the
        /// caller's list, so entries already in it are kept; when the status is not 111, psErro
        /// gets the status and the reason.
        /// </summary>
        public bool ConsultarMDFeNaoEncerradas(ref List<MDFeNaoEncerradas> listaMdfeNaoEncerradas, ref string psErro)
        {
            EmissorMDFe.Entidades.TmdfeParam.ParamGerais pmGeral = new Entidades.TmdfeParam.ParamGerais();
            pmGeral = Entidades.TmdfeParam.selecionaParamGerais(Genericos.dadosEmitente.Cnpj);
            if (pmGeral == null)
            {
                psErro = "Parâmetros Gerais não preenchidos";
                return false;
            }

            // The numeric tpAmb value is put as text, unchanged, into the request's tpAmb element.
            ambiente = pmGeral.tpAmb.ToString();


            reqBuffer = new System.IO.MemoryStream(512000);
            xmlWriter = new System.IO.StreamWriter(reqBuffer, new UTF8Encoding());

            xmlWriter.WriteLine("<consMDFeNaoEnc xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\">");
            xmlWriter.WriteLine("<tpAmb>" + ambiente + "</tpAmb>");
            xmlWriter.WriteLine("<xServ>CONSULTAR NÃO ENCERRADOS</xServ>");
            // The CNPJ is left-padded with zeros to 14 characters, so the 13-character
            // "1234567000189" becomes "01234567000189".
            xmlWriter.WriteLine("<CNPJ>" + Genericos.dadosEmitente.Cnpj.PadLeft(14,'0') + "</CNPJ>");
            xmlWriter.WriteLine("</consMDFeNaoEnc>");
            xmlWriter.Flush();

            System.IO.StreamReader reqStreamReader = new System.IO.StreamReader(reqBuffer, new UTF8Encoding());
            // The writer is flushed above and the stream is rewound here, so ReadToEnd returns the
            // whole request from the first byte.
            reqBuffer.Seek(0, System.IO.SeekOrigin.Begin);
            string requisição = reqStreamReader.ReadToEnd();
            Genericos.GravaLog(DateTime.Now + "xml Consulta MDF-e Não Encerrados:");
            Genericos.GravaLog(requisição.ToString());
	    	
            XmlDocument requisicaoXML = new XmlDocument();
            // A parse failure is only logged, and the method then goes on with an empty document.
            try {
                requisicaoXML.LoadXml(requisição);
            }catch(Exception ex){
                Genericos.log.WriteLine("Erro ao carregar xml Consulta MDF-e Não Encerrados: ");
                Genericos.log.WriteLine(ex.Message);
            }
            AssinaXML.AssinadorXml a = new AssinaXML.AssinadorXml();
            X509Certificate2 certificado = null;
            EmissorMDFe.Entidades.Criptografia cripto = new Entidades.Criptografia();
            string pws = cripto.Desencripta(pmGeral.senhacert.Trim());
            // A certificate setting without ".pfx" is passed on by itself. With ".pfx", the file
            // is loaded from the fixed certificates folder using the decrypted password.
            if (!pmGeral.seriecertificado.Trim().ToLower().Contains(".pfx"))
                certificado = AssinaXML.AssinadorXml.CarregaCertificado(pmGeral.seriecertificado.Trim());
            else
                certificado = AssinaXML.AssinadorXml.CarregaCertificado(@"C:\Beltaro Sistemas\MDFe\certificados\" + pmGeral.seriecertificado.Trim(), pws);

            // The service path is appended straight to the configured base, so the base must end
            // with a path separator.
            String url = pmGeral.webservice.Trim() + "MDFeConsNaoEnc/MDFeConsNaoEnc.asmx";
            Genericos.GravaLog("URL: " + url);
            Genericos.log.Flush();

            ConsultaNaoEncerradas.MDFeConsNaoEnc mdfeConsNaoEnc = new ConsultaNaoEncerradas.MDFeConsNaoEnc();
            mdfeConsNaoEnc.Url = url;
            mdfeConsNaoEnc.ClientCertificates.Add(certificado);
            mdfeConsNaoEnc.mdfeCabecMsgValue = new ConsultaNaoEncerradas.mdfeCabecMsg();
            mdfeConsNaoEnc.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
            mdfeConsNaoEnc.mdfeCabecMsgValue.versaoDados = "3.00";

            // The request text has no XML declaration, so FirstChild is the consMDFeNaoEnc element
            // itself.
            XmlNode requisicaoNode = requisicaoXML.FirstChild;

            XmlNode respostaNode;
            String resposta;
            try
            {
                Genericos.log.WriteLine("enviando...");
                respostaNode = mdfeConsNaoEnc.mdfeConsNaoEnc(requisicaoNode);

                resposta = respostaNode.OuterXml;
                Genericos.log.WriteLine("resposta: ");
                Genericos.log.WriteLine(resposta.ToString());
                Genericos.log.Flush();
            }
            catch (Exception ex)
            {
                // Any transport or SOAP failure ends the call with false, and psErro is set only
                // while the log exists.
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("ConsultarMDFeNaoEncerradas() ");
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                    psErro = "Erro ao consultar os MDF-e não encerrados na SEFAZ";
                }
                return false;
            }

            // The same document object is reloaded with the response XML. The "*" namespace lets
            // GetElementsByTagName match retConsMDFeNaoEnc by its local name.
            requisicaoXML.LoadXml(respostaNode.OuterXml);
            XmlNodeList listaRetorno = requisicaoXML.GetElementsByTagName("retConsMDFeNaoEnc", "*");
            int cStat = 0;
            string xMotivo = "";
            int p = 0;
            // p counts the infMDFe children seen so far and indexes the document-wide infMDFe
            // list, so the n-th infMDFe child read maps to infMDFe[n].
            foreach (XmlNode fieldNode in listaRetorno) {
                for (XmlNode folha = fieldNode.FirstChild; folha != null; folha = folha.NextSibling) {
                    if (folha.LocalName.Equals("cStat")) {
                        cStat = int.Parse(folha.InnerText);
                    }
                    if (folha.LocalName.Equals("xMotivo")) {
                        xMotivo = folha.InnerText;
                    }
                    if (folha.LocalName.Equals("infMDFe")) {
                        XmlNodeList infMDFe = requisicaoXML.GetElementsByTagName("infMDFe", "*");
                        MDFeNaoEncerradas mdfeNEnc = new MDFeNaoEncerradas();
                        mdfeNEnc.nProt = "";
                        // The key and protocol are taken by position, the first and second child,
                        // and not by element name.
                        mdfeNEnc.chMDFe = infMDFe[p].ChildNodes[0].InnerText;
                        mdfeNEnc.nProt = infMDFe[p].ChildNodes[1].InnerText;
                        // Entries with an empty protocol are not added to the list.
                        if (!mdfeNEnc.nProt.Equals(""))
                            listaMdfeNaoEncerradas.Add(mdfeNEnc);
                        p++;
                    }

                }
            }
            if (cStat == 111)
            {
                return true;
            }
            else
            {
                psErro = "Status: " + cStat + "\n" + xMotivo;
                return false;
            }
        }
    }
}
