/*
 * Builds an MDF-e closing event as XML text, signs it, stores it, sends it to the event reception
 * web service and stores the reply fields. The caller fills a DadosEnvEncerramento and calls
 * enviaSefaz. enviaSefaz writes the XML into a memory stream, loads it into an XmlDocument and
 * signs the infEvento element with the issuer's certificate. It then saves the event, its XML and
 * the closing details under one new event id, posts the document and saves the response. Genericos
 * supplies the issuer's UF, the log, date conversion and SQL string preparation.
 */
using System;
using System.Text;
using System.Data.Common;
using EmissorMDFe.Entidades;
using System.IO;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

namespace EmissorMDFe
{
    public class EnvEncerraMDFe
    {

        /// <summary>
        /// Holds the input for one closing event. enviaSefaz overwrites EvenSeq and cOrgao, so
        /// values the caller sets there are lost. tpEvento and Versao are fixed read-only values.
        /// </summary>
        public class DadosEnvEncerramento
        { /* Comprovação do encerramento de MDFe emitido. */

            /// <summary>
            /// Not written to the XML; it is passed to TmdfeEvento.GravaEvento as the record this
            /// event belongs to.
            /// </summary>
            private int _idMDFe;
            public int idMDFe
            {
                get { return _idMDFe; }

                set { _idMDFe = value; }
            }

            ///* Grupo de informações do registro de Eventos */

            private int _cOrgao;
            public int cOrgao
            {
                get
                {
                    return _cOrgao;
                }
                set
                {
                    _cOrgao = value;
                }
            }

            private string _tpAmb;
            public string tpAmb
            {
                get { return _tpAmb; }
                set { _tpAmb = value; }
            }

            private string _MdfCNPJEmissor;
            public string MdfCNPJEmissor
            {
                get { return _MdfCNPJEmissor; }
                set { _MdfCNPJEmissor = value; }
            }

            private string _chMDFe;
            public string chMDFe
            {
                get { return _chMDFe; }
                set { _chMDFe = value; }
            }

            /// <summary>
            /// Kept as a string: it goes through Genericos.ConverteDataHoradh for the XML element,
            /// but is passed unconverted to GravaEvento.
            /// </summary>
            private string _dhEvento;
            public string dhEvento
            {
                get { return _dhEvento; }
                set { _dhEvento = value; }

            }

            /// <summary>
            /// The same constant feeds the tpEvento element, the Id attribute and the stored event
            /// row, so they always match.
            /// </summary>
            public string tpEvento
            {
                get
                {
                    return "110112";
                }

            }

            /// <summary>
            /// enviaSefaz always sets this to 1 before building the Id, so the caller's value is
            /// not used.
            /// </summary>
            private int _EvenSeq;
            public int EvenSeq
            {
                get
                {
                    return _EvenSeq;
                }
                set
                {
                    _EvenSeq = value;
                }
            }

            private string _nProt;
            public string nProt
            {
                get
                {
                    return _nProt;
                }
                set
                {
                    _nProt = value;
                }
            }

            /// <summary>
            /// Converted with Genericos.ConverteDataHoradh before it is written, like dhEvento.
            /// </summary>
            private string _dtEnc;
            public string dtEnc
            {
                get
                {
                    return _dtEnc;
                }
                set
                {
                    _dtEnc = value;
                }
            }

            private int _cUF;
            public int cUF
            {
                get
                {
                    return _cUF;
                }
                set
                {
                    _cUF = value;
                }
            }

            private int _cMun;
            public int cMun
            {
                get
                {
                    return _cMun;
                }
                set
                {
                    _cMun = value;
                }
            }

            public DadosEnvEncerramento()
            {

            }

            /// <summary>
            /// Used for both the root versao attribute and the detEvento versaoEvento attribute.
            /// </summary>
            public string Versao
            {
                get
                {
                    return "1.00";
                }
            }

        }

        /// <summary>
        /// Both are recreated on every enviaSefaz call and only hold the XML text until it is read
        /// back.
        /// </summary>
        private System.IO.Stream reqBuffer;
        private System.IO.StreamWriter xmlWriter;
        public string xmlEnvio = "";

        public EnvEncerraMDFe()
        {

        }

        /// <summary>
        /// Returns false as soon as any step fails: missing parameters, a signing error, a failed
        /// database write, an exception from the web service call or a failed write of the reply.
        /// Event rows are written before sending, so a failed send leaves them stored.
        /// </summary>
        public bool enviaSefaz(DadosEnvEncerramento dadosEvento)
        {



            // 512000 is only the initial capacity; the MemoryStream grows if the text is longer.
            reqBuffer = new System.IO.MemoryStream(512000);
            xmlWriter = new System.IO.StreamWriter(reqBuffer, System.Text.Encoding.UTF8);


            // The sequence is fixed at 1, and this value appears both in the Id suffix and in
            // nSeqEvento.
            dadosEvento.EvenSeq = 1;

            // The organ code comes from the issuer's UF, not from dadosEvento.cUF.
            dadosEvento.cOrgao = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf);

            // The sequence is padded to two digits, so with key K the Id becomes "ID" + tpEvento +
            // K + "01".
            string IdEvento = "ID" + dadosEvento.tpEvento + dadosEvento.chMDFe +
            dadosEvento.EvenSeq.ToString().PadLeft(2, '0');

            // Grupo de informações do registro de Eventos. 
            xmlWriter.WriteLine("<eventoMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"" + dadosEvento.Versao + "\">");

            // The signer later finds this element by its Id attribute, so the element name and the
            // attribute name must stay as they are.
            xmlWriter.WriteLine("<infEvento Id=\"" + IdEvento + "\">");

            xmlWriter.WriteLine("<cOrgao>" + dadosEvento.cOrgao + "</cOrgao>");

            xmlWriter.WriteLine("<tpAmb>" + dadosEvento.tpAmb + "</tpAmb>");

            xmlWriter.WriteLine("<CNPJ>" + dadosEvento.MdfCNPJEmissor + "</CNPJ>");

            xmlWriter.WriteLine("<chMDFe>" + dadosEvento.chMDFe + "</chMDFe>");

            xmlWriter.WriteLine("<dhEvento>" + Genericos.ConverteDataHoradh(dadosEvento.dhEvento) + "</dhEvento>");

            xmlWriter.WriteLine("<tpEvento>" + dadosEvento.tpEvento + "</tpEvento>");

            xmlWriter.WriteLine("<nSeqEvento>" + dadosEvento.EvenSeq.ToString() + "</nSeqEvento>");

            /** Detalhamento do evento encerramento de MDFe */
            xmlWriter.WriteLine("<detEvento versaoEvento=\"" + dadosEvento.Versao + "\">");

            xmlWriter.WriteLine("<evEncMDFe>");

            xmlWriter.WriteLine("<descEvento>Encerramento</descEvento>");

            xmlWriter.WriteLine("<nProt>" + dadosEvento.nProt + "</nProt>");

            xmlWriter.WriteLine("<dtEnc>" + Genericos.ConverteDataHoradh(dadosEvento.dtEnc) + "</dtEnc>");

            xmlWriter.WriteLine("<cUF>" + dadosEvento.cUF.ToString() + "</cUF>");

            xmlWriter.WriteLine("<cMun>" + dadosEvento.cMun.ToString() + "</cMun>");

            xmlWriter.WriteLine("</evEncMDFe>");


            xmlWriter.WriteLine("</detEvento>");

            xmlWriter.WriteLine("</infEvento>");

            xmlWriter.WriteLine("</eventoMDFe>");

            // Without this flush, buffered text would not yet be in reqBuffer and the reader below
            // could get a partial or empty string.
            xmlWriter.Flush();

            // gera o xml na memoria
            System.IO.StreamReader sr = new System.IO.StreamReader(reqBuffer, System.Text.Encoding.UTF8);
            // Writing left the position at the end, so the stream is rewound before ReadToEnd.
            reqBuffer.Seek(0, System.IO.SeekOrigin.Begin);
            string xmlStringSaida = sr.ReadToEnd();
            Genericos.log.WriteLine(System.DateTime.Now + "xml Evento_Encerramento:");
            Genericos.log.WriteLine(xmlStringSaida);



            XmlDocument doc = new XmlDocument();

            try
            {
                // A parse failure is only logged, and the method goes on with the unloaded
                // document.
                doc.LoadXml(xmlStringSaida);


            }
            catch (Exception ed)
            {
                Genericos.log.WriteLine("Erro ao carregar xml Evento_Encerramento: ");
                Genericos.log.WriteLine(ed.Message);

            }

            X509Certificate2 certificado;
            AssinaXML.AssinadorXml assinaXML = new AssinaXML.AssinadorXml();
            string arquivoCertificado2;
            string senha;
            string mensagemErro = "";

            // The issuer's certificate file and its encrypted password come from its general
            // parameters, as does the web service address below.
            TmdfeParam.ParamGerais gerais = TmdfeParam.selecionaParamGerais(dadosEvento.MdfCNPJEmissor);
            // Without general parameters for this CNPJ there is no certificate or URL, so the
            // method stops here.
            if (gerais == null)
                return (false);
            // The certificate path is PASTA_CER followed by the trimmed seriecertificado, and the
            // stored password is decrypted before use.
            arquivoCertificado2 = Genericos.PASTA_CER + gerais.seriecertificado.Trim();
            senha = new Criptografia().Desencripta(gerais.senhacert.Trim());

            certificado = AssinaXML.AssinadorXml.CarregaCertificado(arquivoCertificado2, senha);

            // Signs the infEvento element through its Id attribute and changes doc in place.
            // Errors come back through mensagemErro rather than as an exception.
            AssinaXML.AssinadorXml.AssinaXML(certificado, "infEvento", "Id", null, ref doc, ref mensagemErro);

            if (!string.IsNullOrEmpty(mensagemErro))
            {
                Genericos.log.WriteLine("Erro ao assinar xml Evento_Encerramento: ");
                Genericos.log.WriteLine(mensagemErro);
                return (false);
            }


            Genericos.log.WriteLine("XML assinado: ");
            Genericos.log.WriteLine(doc.InnerXml);

            // One event id is taken first and shared by the three writes that follow, so their
            // rows belong together.
            int idEvento = TmdfeEvento.BuscaProxEvento();

            // Writes run in order: the event row, then the signed XML, then the closing UF and
            // municipality. The first failure stops the rest.
            if (!TmdfeEvento.GravaEvento(idEvento, 1, dadosEvento.idMDFe, dadosEvento.tpEvento, dadosEvento.dhEvento, dadosEvento.EvenSeq))
                return (false);

            if (!TmdfeXmlEvento.GravaXmlMdfe(idEvento, Genericos.retSQLString(doc.InnerXml)))
                return (false);

            if (!TmdfeEvEncerramento.GravaMdfeEvEncerramento(idEvento, dadosEvento.cUF, dadosEvento.cMun))
                return (false);

            var mdfeRecepcaoEvento = new RecepcaoEvento.MDFeRecepcaoEvento();

            // The service path is appended to the trimmed base address from the general
            // parameters.
            mdfeRecepcaoEvento.Url = gerais.webservice.Trim() + "MDFeRecepcaoEvento/MDFeRecepcaoEvento.asmx";


            mdfeRecepcaoEvento.ClientCertificates.Add(certificado);

            mdfeRecepcaoEvento.mdfeCabecMsgValue = new RecepcaoEvento.mdfeCabecMsg();
            // The header UF is derived the same way as cOrgao. versaoDados "3.00" belongs to the
            // message header and is separate from the event's "1.00".
            mdfeRecepcaoEvento.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
            mdfeRecepcaoEvento.mdfeCabecMsgValue.versaoDados = "3.00";
            XmlNode xnRetorno; //retorno do WS;


            XmlNode no;
            // The written text has no XML declaration, so the first child is the eventoMDFe root
            // that gets sent.
            no = doc.FirstChild;

            try
            {
                Genericos.log.WriteLine("enviando...");

                xnRetorno = mdfeRecepcaoEvento.mdfeRecepcaoEvento(no);

                string retornoWSString = xnRetorno.OuterXml;

                Genericos.log.WriteLine("resposta: ");
                Genericos.log.WriteLine(retornoWSString);

                Genericos.log.Flush();

            }

            catch (Exception ex)
            {
                // Logs the full exception and returns false; the rows already written under
                // idEvento stay.
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("EnvEncerraMDFe() ");
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return (false);
            }

            // The reply's inner XML is stored under the same event id before it is parsed.
            if (!TmdfeXmlEvento.GravaXmlRet(idEvento, Genericos.retSQLString(xnRetorno.InnerXml)))
                return (false);

            // doc is reused: the signed request is replaced by the reply so that its elements can
            // be searched.
            doc.LoadXml(xnRetorno.OuterXml);

            // The "*" namespace matches infEvento in any namespace. Only its direct children are
            // scanned below.
            XmlNodeList elemList = doc.GetElementsByTagName("infEvento", "*");
            int status = 0;
            foreach (XmlNode det in elemList)
            {
                for (XmlNode x = det.FirstChild; x != null; x = x.NextSibling)
                {
                    if (x.LocalName.Equals("cStat"))
                    {
                        // cStat is parsed to an int before it is saved, so a value like "0100" is
                        // stored as "100". A non-numeric value would throw here.
                        status = int.Parse(x.InnerText);
                        if (!TmdfeEvRetorno.GravaEvRetorno(idEvento, Genericos.retSQLString("cStat"), Genericos.retSQLString(status.ToString())))
                            return (false);
                    }


                    // Each matching child is saved as a name/value row under idEvento, and any
                    // failed write returns false.
                    if (x.LocalName.Equals("xMotivo"))
                    {
                        if (!TmdfeEvRetorno.GravaEvRetorno(idEvento, Genericos.retSQLString("xMotivo"), Genericos.retSQLString(x.InnerText)))
                            return (false);

                    }

                    if (x.LocalName.Equals("chMDFe"))
                    {
                        if (!TmdfeEvRetorno.GravaEvRetorno(idEvento, Genericos.retSQLString("chMDFe"), Genericos.retSQLString(x.InnerText)))
                            return (false);

                    }

                    if (x.LocalName.Equals("dhRecbto"))
                    {
                        if (!TmdfeEvRetorno.GravaEvRetorno(idEvento, Genericos.retSQLString("dhRecbto"), Genericos.retSQLString(x.InnerText)))
                            return (false);
                    }

                }
            }

            // The result only reflects that the send and every write succeeded. The cStat value is
            // not checked, so a rejected event still returns true.
            return (true);
        }
    }
}
