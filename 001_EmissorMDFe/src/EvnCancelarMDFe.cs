/*
 * Builds a cancellation event XML from a DadosEvnCancelamento and signs its infEvento element with
 * the issuer's certificate. The event, its signed XML and the justification are stored under a new
 * event id, then the event is sent to the event reception web service and reply fields are stored
 * under the same id. The XML text is written into an in-memory stream held in instance fields,
 * read back as a string and loaded into an XmlDocument for signing. Each step returns false on
 * failure and stops, so a later write happens only after every earlier one succeeded.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    public class EvnCancelarMDFe
    {

        /// <summary>
        /// Recreated at the start of each enviaSefaz call; the writer fills this stream, which is
        /// then rewound and read back as the event text.
        /// </summary>
        Stream reqBuffer;
        StreamWriter xmlWriter;
        /// <summary>
        /// Returns true once the web service has replied and every reply field found was stored,
        /// and false on a load, configuration, signing, database or send failure. A reply carrying
        /// a rejection status still gives true, since cStat is stored but not tested here.
        /// </summary>
        public bool enviaSefaz(DadosEvnCancelamento dadosEvento)
        {

            reqBuffer = new MemoryStream(500 * 1024);                               // define o tamanho de 500k no eventstream
	        xmlWriter = new StreamWriter(reqBuffer, System.Text.Encoding.UTF8);     // Como a proprie-dade Content-Length do myRequest não foi
                                                                                    // definida, na inclusão de novos itens estão sendo gerados
                                                                                    // erros de limite de buffer. Definido a criação de um EventStream na memória com
                                                                                    // tamanho máximo de 500 k

            string Id = "ID" + dadosEvento.tpEvento + dadosEvento.chMDFe + dadosEvento.EvenSeq.ToString().PadLeft(2, '0');
            // Any cOrgao the caller set is replaced by the code for the emitter's UF; the same
            // code is sent later as cUF in the message header.
            dadosEvento.cOrgao = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf);

            // Fields are concatenated as text; the justification is escaped so characters such as
            // '<' or '&' stay inside the xJust element.
            xmlWriter.WriteLine("<eventoMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"" + dadosEvento.Versao + "\">");
            // Id is "ID" + tpEvento + chMDFe + EvenSeq padded to two digits: EvenSeq 1 ends the Id
            // in "01", 12 in "12", and 100 or more is not cut. The signer finds infEvento through
            // this Id attribute.
            xmlWriter.WriteLine("<infEvento Id=\"" + Id + "\">");
            xmlWriter.WriteLine("<cOrgao>" + dadosEvento.cOrgao + "</cOrgao>");
            xmlWriter.WriteLine("<tpAmb>" + dadosEvento.tpAmb + "</tpAmb>");
            xmlWriter.WriteLine("<CNPJ>" + dadosEvento.MdfCNPJEmissor + "</CNPJ>");
            xmlWriter.WriteLine("<chMDFe>" + dadosEvento.chMDFe + "</chMDFe>");
            xmlWriter.WriteLine("<dhEvento>" + dadosEvento.dhEvento + "</dhEvento>");
            xmlWriter.WriteLine("<tpEvento>" + dadosEvento.tpEvento + "</tpEvento>");
            // nSeqEvento carries EvenSeq without padding, so 1 is written as "1" here but as "01"
            // inside Id.
            xmlWriter.WriteLine("<nSeqEvento>" + dadosEvento.EvenSeq.ToString() + "</nSeqEvento>");
            xmlWriter.WriteLine("<detEvento versaoEvento=\"" + dadosEvento.Versao + "\">");
            xmlWriter.WriteLine("<evCancMDFe>");
            xmlWriter.WriteLine("<descEvento>Cancelamento</descEvento>");
            xmlWriter.WriteLine("<nProt>" + dadosEvento.nProt + "</nProt>");
            xmlWriter.WriteLine("<xJust>" + System.Security.SecurityElement.Escape(dadosEvento.xJust) + "</xJust>");
            xmlWriter.WriteLine("</evCancMDFe>");
            xmlWriter.WriteLine("</detEvento>");
            xmlWriter.WriteLine("</infEvento>");
            xmlWriter.WriteLine("</eventoMDFe>");

            // Flush moves the buffered text into the stream before it is rewound; without it the
            // read below would return only part of the XML.
            xmlWriter.Flush();

            StreamReader reader = new StreamReader(reqBuffer, System.Text.Encoding.UTF8);
            // The writer left the position at the end, so the stream must be rewound or ReadToEnd
            // returns an empty string.
            reqBuffer.Seek(0, SeekOrigin.Begin);
            string xml_env = reader.ReadToEnd();
            Genericos.log.WriteLine(System.DateTime.Now + " xml Evento_Cancelamento:");
            Genericos.log.WriteLine(xml_env);
            XmlDocument doc = new XmlDocument();
            // A load failure is logged and the event is neither signed nor sent.
            try
            {
                doc.LoadXml(xml_env);
            }
            catch (Exception e2)
            {
                Genericos.log.WriteLine("Erro ao carregar xml Evento_Cancelamento: ");
                Genericos.log.WriteLine(e2.Message);
                return false;
            }

            //envia o xml do mdfe que foi gerado para ser assinado
            AssinaXML.AssinadorXml assinador = new AssinaXML.AssinadorXml();
            // The issuer's certificate file and its encrypted password come from its general
            // parameters, as does the web service address below.
            TmdfeParam.ParamGerais gerais = TmdfeParam.selecionaParamGerais(dadosEvento.MdfCNPJEmissor);
            // Without general parameters for this CNPJ there is no certificate or address, and the
            // method stops before anything is stored.
            if (gerais == null)
                return false;
            // The certificate file is the certificate folder plus the trimmed seriecertificado,
            // and its password is decrypted from senhacert.
            string caminhoCert = Genericos.PASTA_CER + gerais.seriecertificado.Trim();
            string senha = new Criptografia().Desencripta(gerais.senhacert.Trim());
            string mensagemRetorno = "";

            //assina o XML do evento
            // se ela conter a tag de assinatura, apenas valida a assinatura

            X509Certificate2 certificado = AssinaXML.AssinadorXml.CarregaCertificado(caminhoCert, senha);
             // Signs infEvento by its Id attribute and places the signature into doc; any
             // non-empty mensagemRetorno counts as failure, and then no event row is written.
             AssinaXML.AssinadorXml.AssinaXML(certificado, "infEvento", "Id", null, ref doc, ref mensagemRetorno);
            if (mensagemRetorno != "")
                return false;

            Genericos.log.WriteLine("XML assinado: ");
            Genericos.log.WriteLine(doc.InnerXml);

            // This one id links the event row, the stored XML, the justification and every reply
            // row written below.
            int idEvento = EmissorMDFe.Entidades.TmdfeEvento.BuscaProxEvento();

            // grava evento no banco antes de enviar ao sefaz, com dados de assinatura, para auditoria
            if (!TmdfeEvento.GravaEvento(idEvento, 1, dadosEvento.idMDFe, dadosEvento.tpEvento, dadosEvento.dhEvento, dadosEvento.EvenSeq))
            {
                return false;
            }
            else
            {
                // The signed XML is passed through Genericos.retSQLString before storing, as are
                // all reply names and values further down.
                if (!TmdfeXmlEvento.GravaXmlMdfe(idEvento, Genericos.retSQLString(doc.InnerXml)))
                {
                    return false;
                }
                else
                {
                /*   2.8.9 - Grupo de informações do evento específica (evCancMDFe)
                     4.07    nProt  ID  Número do Protocolo de Autorização do MDF-e a ser cancelado TA01-34
                     4.08    xJust   Justificativa do cancelamento TA35-255  */


                    if (!TmdfeEvCancelamento.GravaJustificativaCancelamento(idEvento,  dadosEvento.xJust))
                    {
                        return false;
                    }
                    else
                    {
                        // Realiza o serviço de cancelamento
                        RecepcaoEvento.MDFeRecepcaoEvento ws = new RecepcaoEvento.MDFeRecepcaoEvento();
                        // The issuer's web service base address (it ends with a slash), the one
                        // configured for its environment.
                        ws.Url = gerais.webservice.Trim() + "MDFeRecepcaoEvento/MDFeRecepcaoEvento.asmx";
                        ws.ClientCertificates.Add(certificado); // -- servidor exige certificado digital , servidor faz validação com base  no certificado
                        ws.mdfeCabecMsgValue = new RecepcaoEvento.mdfeCabecMsg();
                        ws.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
                        // Header data version is fixed at "3.00", the same value as
                        // DadosEvnCancelamento.Versao.
                        ws.mdfeCabecMsgValue.versaoDados = "3.00";
                        XmlNode nRetorno;
                        // FirstChild is the eventoMDFe element because the generated text starts
                        // with no XML declaration; adding one would make FirstChild the
                        // declaration node.
                        XmlNode MDFeEvento = doc.FirstChild;
                        try
                        {
                            Genericos.log.WriteLine("enviando...");
                            // Event rows are already stored when this call runs, so on an
                            // exception the method returns false and leaves those rows as they
                            // are.
                            nRetorno = ws.mdfeRecepcaoEvento(MDFeEvento);
                            string xret = nRetorno.OuterXml;
                            Genericos.log.WriteLine("resposta: ");
                            Genericos.log.WriteLine(xret);
                            Genericos.log.Flush();
                        }
                        catch (Exception e)
                        {
                            if (Genericos.log != null)
                            {
                                Genericos.log.WriteLine("EvnCancelarMDFe() ");
                                Genericos.log.WriteLine(e.ToString());
                                Genericos.log.Flush();
                            }
                            return false;
                        }
                        // The stored reply is InnerXml, the children without the outer element,
                        // while the log above received OuterXml.
                        if (!TmdfeXmlEvento.GravaXmlRet(idEvento, Genericos.retSQLString(nRetorno.InnerXml)))
                        {
                            return false;
                        }
                        else
                        {
                            // Reusing doc replaces the signed event with the reply, so after this
                            // doc no longer holds the sent XML.
                            doc.LoadXml(nRetorno.OuterXml);
                            // The "*" namespace matches infEvento elements whatever namespace the
                            // reply uses.
                            XmlNodeList nodeLst = doc.GetElementsByTagName("infEvento", "*");
                            int cStat = 0;
                            foreach (XmlNode node in nodeLst)
                            {
                                // Only direct children of each infEvento are examined; each of
                                // cStat, xMotivo, chMDFe and dhRecbto found becomes its own row
                                // keyed by idEvento.
                                for (XmlNode node1 = node.FirstChild; node1 != null; node1 = node1.NextSibling)
                                {
                                    if (node1.LocalName.Equals("cStat"))
                                    {
                                        // cStat is parsed to an int and stored back as text, so
                                        // "135" is stored as "135" and leading zeros would be
                                        // dropped.
                                        cStat = int.Parse(node1.InnerText);
                                        if (!TmdfeEvRetorno.GravaEvRetorno(idEvento, Genericos.retSQLString("cStat"), Genericos.retSQLString(cStat.ToString())))
                                        {
                                            return false;
                                        }
                                    }
                                    if (node1.LocalName.Equals("xMotivo"))
                                    {
                                        if (!TmdfeEvRetorno.GravaEvRetorno(idEvento, Genericos.retSQLString("xMotivo"), Genericos.retSQLString(node1.InnerText)))
                                        {
                                            return false;
                                        }
                                    }
                                    if (node1.LocalName.Equals("chMDFe"))
                                    {
                                        if (!TmdfeEvRetorno.GravaEvRetorno(idEvento, Genericos.retSQLString("chMDFe"), Genericos.retSQLString(node1.InnerText)))
                                        {
                                            return false;
                                        }

                                    }
                                    if (node1.LocalName.Equals("dhRecbto"))
                                    {
                                        if (!TmdfeEvRetorno.GravaEvRetorno(idEvento, Genericos.retSQLString("dhRecbto"), Genericos.retSQLString(node1.InnerText)))
                                        {
                                            return false;
                                        }

                                    }

                                }
                            }

                            // Also reached when the reply contains no infEvento or none of the
                            // four fields, in which case no reply row is written.
                            return true;

                        }
                    }

                }
            }
        }

        public string xmlEnvio = "";


        /// <summary>
        /// Input for enviaSefaz; Versao and tpEvento are fixed read-only values, and cOrgao is
        /// overwritten by the sender.
        /// </summary>
        public class DadosEvnCancelamento
        {
            public int idMDFe { get; set; }
            public int cOrgao { get; set; }
            public string chMDFe { get; set; }
            public string Versao { get { return "3.00"; } }
            public string MdfCNPJEmissor { get; set; }
            public string tpAmb { get; set; }
            public string dhEvento { get; set; }
            public string tpEvento { get { return "110111"; } }
            public int EvenSeq { get; set; }
            public string descEvento { get; set; }
            public string nProt { get; set; }
            public string xJust { get; set; }

        }

    }
}
