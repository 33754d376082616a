/*
 * Builds the XML for an MDF-e event (driver inclusion, closing, cancellation or payment inclusion)
 * from a DadosEvento and the payment lists. It signs the infEvento element with the issuer's
 * certificate and stores the event and its signed XML. It then sends the event to the
 * RecepcaoEvento web service, stores the reply and its fields, and sets the event and MDF-e
 * statuses from the returned cStat. Everything runs in one call to enviaSefaz. The XML is written
 * into an in-memory buffer held in instance fields and read back as a string. The payment helper
 * fields also live on the instance and carry values from one list entry to the next.
 */
namespace EmissorMDFe
{
    using EmissorMDFe.Entidades;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// Each call to enviaSefaz replaces reqBuffer and xmlWriter. The other fields keep their values
    /// between calls on the same instance.
    /// </summary>
    public class EnviaEvento
    {
        /// <summary>
        /// Holds the request XML as it is written. xmlWriter writes into it, and the same stream is
        /// rewound and read back before the XML is parsed.
        /// </summary>
        private Stream reqBuffer;
        private StreamWriter xmlWriter;

        /// <summary>
        /// Scratch values for the payment block. They are not reset per entry or per call. A blank
        /// source value leaves the previous one in place, so a payment with a blank seq_pagamentos
        /// is matched against the previous payment's sequence.
        /// </summary>
        private int seq_pagamento = 0;
        private string tpComp = "";
        private string numero_pacela = "";

        public EnviaEvento()
        {
        }

        /// <summary>
        /// Builds the event XML for dadosEvento.tpEvento, signs it, stores it and the reply, and
        /// returns true only when the reply's cStat is 135 or 136. Any failure returns false,
        /// usually with psErro filled in. Failures while calling the service are
        /// only logged, so psErro can come back unchanged.
        /// </summary>
        public bool enviaSefaz(DadosEvento dadosEvento, ref string psErro, 
            List<EmissorMDFe.Entidades.TmdfePagamentosFrete.PagamentosFrete> listaPagamentosFrete, 
            List<EmissorMDFe.Entidades.TmdfeParcelaFrete.ParcelaFrete> listaParcelaPag, 
            List<EmissorMDFe.Entidades.TmdfeCompPag.CompPagamento> listaCompPag)
        {
            // The first instance is discarded at once. Only the result of selecionaParamGerais,
            // looked up by the issuer CNPJ, is used, and a null result stops the call before
            // anything is written.
            EmissorMDFe.Entidades.TmdfeParam.ParamGerais gerais = new EmissorMDFe.Entidades.TmdfeParam.ParamGerais();
            gerais = EmissorMDFe.Entidades.TmdfeParam.selecionaParamGerais(dadosEvento.MdfCNPJEmissor);
            if (gerais == null)
            {
                psErro = "Parâmetros Gerais não preenchidos";
                return false;
            }
            else
            {
                // The environment always comes from the stored parameters, so any tpAmb the caller
                // set on dadosEvento is overwritten here.
                dadosEvento.tpAmb = gerais.tpAmb.ToString();
                // The initial capacity of 0x7d000 bytes is only a starting size. A MemoryStream
                // built this way grows if the XML is larger.
                this.reqBuffer = new MemoryStream(0x7d000);
                this.xmlWriter = new StreamWriter(this.reqBuffer, Encoding.UTF8);
                // These ServicePointManager settings are process-wide. They affect every later
                // HTTP request in the application, not just this event, and limit it to TLS 1.2.
                ServicePointManager.Expect100Continue = false;
                ServicePointManager.SecurityProtocol =  SecurityProtocolType.Tls12;

                // cOrgao is also overwritten. It is the IBGE code of the emitter's state from
                // Genericos.dadosEmitente, not a caller value.
                dadosEvento.cOrgao = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf);
                // Id is "ID" followed by tpEvento, the 44-character key and the sequence padded to
                // two digits. For example, tpEvento 110112 with EvenSeq 1 gives "ID110112" + key +
                // "01". The signer later finds the element by this Id attribute.
                string id = "ID" + dadosEvento.tpEvento + dadosEvento.chMDFe + dadosEvento.EvenSeq.ToString().PadLeft(2, '0');
                // The XML is built by concatenating strings; only the driver and payer names, the
                // component descriptions and the justification are escaped. Another value
                // containing '<' or '&' gives a document that LoadXml rejects.
                this.xmlWriter.WriteLine("<eventoMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"" + dadosEvento.Versao + "\">");
                this.xmlWriter.WriteLine("<infEvento Id=\"" + id + "\">");
                this.xmlWriter.WriteLine("<cOrgao>" + dadosEvento.cOrgao + "</cOrgao>");
                this.xmlWriter.WriteLine("<tpAmb>" + dadosEvento.tpAmb + "</tpAmb>");
                // PadLeft only adds zeros to reach 14 characters. A longer value is written
                // unchanged.
                this.xmlWriter.WriteLine("<CNPJ>" + dadosEvento.MdfCNPJEmissor.PadLeft(14, '0') + "</CNPJ>");
                this.xmlWriter.WriteLine("<chMDFe>" + dadosEvento.chMDFe + "</chMDFe>");
                // The event timestamp is the converted date-time text with the local UTC offset
                // text from CalculaUTC appended directly after it.
                string str2 = Genericos.ConverteDataHoradh(dadosEvento.dhEvento) + Genericos.CalculaUTC();
                this.xmlWriter.WriteLine("<dhEvento>" + str2 + "</dhEvento>");
                this.xmlWriter.WriteLine("<tpEvento>" + dadosEvento.tpEvento + "</tpEvento>");
                // nSeqEvento carries the sequence without padding, while the Id above pads it to
                // two digits. For example, sequence 3 gives "3" here and "03" in the Id.
                this.xmlWriter.WriteLine("<nSeqEvento>" + dadosEvento.EvenSeq.ToString() + "</nSeqEvento>");
                // The four event blocks below are separate ifs with no else. A tpEvento that
                // matches none of them produces an empty detEvento, which is still signed, stored
                // and sent.
                this.xmlWriter.WriteLine("<detEvento versaoEvento=\"" + dadosEvento.Versao + "\">");
                // Each branch also writes a fixed text into dadosEvento.descEvento. The payment
                // branch's text is later stored by GravaPagamento.
                if (dadosEvento.tpEvento == Genericos.INCLUSAO_CONDUTOR)
                {
                    dadosEvento.descEvento = "Inclusao Condutor";
                    this.xmlWriter.WriteLine("<evIncCondutorMDFe>");
                    this.xmlWriter.WriteLine("<descEvento>" + dadosEvento.descEvento + "</descEvento>");
                    this.xmlWriter.WriteLine("<condutor>");
                    this.xmlWriter.WriteLine("<xNome>" + SecurityElement.Escape(dadosEvento.xNome) + "</xNome>");
                    this.xmlWriter.WriteLine("<CPF>" + dadosEvento.CPF + "</CPF>");
                    this.xmlWriter.WriteLine("</condutor>");
                    this.xmlWriter.WriteLine("</evIncCondutorMDFe>");
                }
                if (dadosEvento.tpEvento == Genericos.ENCERRAMENTO)
                {
                    dadosEvento.descEvento = "Encerramento";
                    this.xmlWriter.WriteLine("<evEncMDFe>");
                    this.xmlWriter.WriteLine("<descEvento>" + dadosEvento.descEvento + "</descEvento>");
                    this.xmlWriter.WriteLine("<nProt>" + dadosEvento.nProt + "</nProt>");
                    // dtEnc is trimmed before conversion, so it must be set (not null) for a
                    // closing event.
                    this.xmlWriter.WriteLine("<dtEnc>" + Genericos.ConverteData(dadosEvento.dtEnc.Trim()) + "</dtEnc>");
                    this.xmlWriter.WriteLine("<cUF>" + dadosEvento.cUF.ToString() + "</cUF>");
                    this.xmlWriter.WriteLine("<cMun>" + dadosEvento.cMun.ToString() + "</cMun>");
                    this.xmlWriter.WriteLine("</evEncMDFe>");
                }
                if (dadosEvento.tpEvento == Genericos.CANCELAMENTO)
                {
                    dadosEvento.descEvento = "Cancelamento";
                    this.xmlWriter.WriteLine("<evCancMDFe>");
                    this.xmlWriter.WriteLine("<descEvento>" + dadosEvento.descEvento + "</descEvento>");
                    this.xmlWriter.WriteLine("<nProt>" + dadosEvento.nProt + "</nProt>");
                    this.xmlWriter.WriteLine("<xJust>" + SecurityElement.Escape(dadosEvento.xJust) + "</xJust>");
                    this.xmlWriter.WriteLine("</evCancMDFe>");
                }
                // The payment block writes one infPag per entry of listaPagamentosFrete.
                // Components and installments are attached to an entry by matching their sequence
                // field against that entry's seq_pagamentos.
                if (dadosEvento.tpEvento == Genericos.INCLUSAO_PAGAMENTO)
                {
                    dadosEvento.descEvento = "Pagamento Operação MDF-e";
                    this.xmlWriter.WriteLine("<evPagtoOperMDFe>");
                    this.xmlWriter.WriteLine("<descEvento>" + dadosEvento.descEvento + "</descEvento>");
                    this.xmlWriter.WriteLine("<nProt>" + dadosEvento.nProt + "</nProt>");
                    this.xmlWriter.WriteLine("<infViagens>");
                    // Both travel counts are zero-padded to five characters. For example, "3"
                    // becomes "00003", and values longer than five are left as they are.
                    this.xmlWriter.WriteLine("<qtdViagens>" + dadosEvento.qdtViagens.PadLeft(5, '0') + "</qtdViagens>");
                    this.xmlWriter.WriteLine("<nroViagem>" + dadosEvento.nroViagem.PadLeft(5, '0') + "</nroViagem>");
                    this.xmlWriter.WriteLine("</infViagens>");
                    
                    // A null payment list writes no infPag at all, leaving only descEvento, nProt
                    // and infViagens in the payment block.
                    if (listaPagamentosFrete != null)
                    {
                        for (int i = 0; i < listaPagamentosFrete.Count; i++)
                        {
                            // A blank sequence leaves seq_pagamento at its previous value. The
                            // first entry then matches against 0, or against whatever the last
                            // call on this instance left.
                            if (listaPagamentosFrete[i].seq_pagamentos.ToString().Trim() != "")
                            {
                                this.seq_pagamento = Convert.ToInt32(listaPagamentosFrete[i].seq_pagamentos.ToString().Trim());
                            }
                            this.xmlWriter.WriteLine("<infPag>");                            
                            if (listaPagamentosFrete[i].nome_resp.ToString().Trim() != "")
                            {
                                this.xmlWriter.WriteLine("<xNome>" + SecurityElement.Escape(listaPagamentosFrete[i].nome_resp.ToString().Trim()) + "</xNome>");
                            }                                
                            // The identifier is chosen in order: CNPJ if it validates as one,
                            // otherwise CPF, otherwise idEstrangeiro if present. If none applies,
                            // the payment has no identifier element. For example, a valid 11-digit
                            // CPF fails the CNPJ check and is written as CPF.
                            if (Genericos.ValidaCNPJ(listaPagamentosFrete[i].cpf_cnpj.ToString().Trim()))
                                this.xmlWriter.WriteLine("<CNPJ>" + listaPagamentosFrete[i].cpf_cnpj.ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                            else if (Genericos.ValidaCPF(listaPagamentosFrete[i].cpf_cnpj.ToString().Trim()))
                                this.xmlWriter.WriteLine("<CPF>" + listaPagamentosFrete[i].cpf_cnpj.ToString().Trim().PadLeft(11, '0') + "</CPF>");
                            else if (listaPagamentosFrete[i].id_estran.ToString().Trim() != "")
                                this.xmlWriter.WriteLine("<idEstrangeiro>" + listaPagamentosFrete[i].id_estran.ToString().Trim() + "</idEstrangeiro>");

                            // listaCompPag is read without a null check. It must be non-null
                            // whenever listaPagamentosFrete has entries, or this throws outside
                            // any try block.
                            if (listaCompPag.Count>0)
                            {
                                for(int c = 0; c < listaCompPag.Count; c++)
                                {
                                    // Every component whose seq_pagfrete equals the current
                                    // payment's sequence becomes one Comp. Components for other
                                    // payments are skipped here and picked up when their own
                                    // payment is processed.
                                    if (listaCompPag[c].seq_pagfrete == this.seq_pagamento)
                                    {
                                        // A one-character type is zero-padded. For example, "1"
                                        // becomes "01". A blank type keeps the tpComp left by the
                                        // previous component, or the empty string on an instance's
                                        // first use.
                                        if (!listaCompPag[c].tpcomp.Equals(""))
                                        {
                                            this.tpComp = listaCompPag[c].tpcomp.ToString().Trim();
                                            if (this.tpComp.Length == 1)
                                            {
                                                this.tpComp = "0" + this.tpComp;
                                            }
                                        }
                                        this.xmlWriter.WriteLine("<Comp>");
                                        this.xmlWriter.WriteLine("<tpComp>" + this.tpComp + "</tpComp>");
                                        // Amounts go through retSQLDecimal before being written,
                                        // so the XML gets that method's decimal formatting, not
                                        // the value's default ToString form.
                                        this.xmlWriter.WriteLine("<vComp>" + Genericos.retSQLDecimal(listaCompPag[c].valor_comp.ToString()) + "</vComp>");
                                        if(listaCompPag[c].desc_outros != null)
                                        {
                                            if (!listaCompPag[c].desc_outros.Equals(""))
                                            {
                                                this.xmlWriter.WriteLine("<xComp>" + SecurityElement.Escape(listaCompPag[c].desc_outros) + "</xComp>");
                                            }
                                        }                                        
                                        this.xmlWriter.WriteLine("</Comp>");
                                    }
                                }
                            }
                            // vContrato and indPag are written only when non-blank, and after all
                            // Comp elements of the payment.
                            if (listaPagamentosFrete[i].valor_contrato.ToString().Trim() != "")
                            {
                                this.xmlWriter.WriteLine("<vContrato>" + Genericos.retSQLDecimal(listaPagamentosFrete[i].valor_contrato.ToString().Trim())+ "</vContrato>");
                            }
                            if (listaPagamentosFrete[i].ind_forma_pag.ToString().Trim() != "")
                            {
                                this.xmlWriter.WriteLine("<indPag>" + listaPagamentosFrete[i].ind_forma_pag.ToString().Trim()+ "</indPag>");
                            }
                            // Installments are matched to the payment the same way as components,
                            // by seq_pagamentofrete against the current seq_pagamento. A null or
                            // empty list writes no infPrazo.
                            if(listaParcelaPag != null)
                            {
                                if (listaParcelaPag.Count > 0)
                                {
                                    for(int x = 0; x < listaParcelaPag.Count; x++)
                                    {
                                        // The number is read and padded for every installment,
                                        // matched or not. One or two digits are padded to three:
                                        // "7" becomes "007" and "12" becomes "012". A blank number
                                        // keeps the value from the previous installment.
                                        if(listaParcelaPag[x].numero_parcela.ToString().Trim() != "")
                                        {
                                            this.numero_pacela = listaParcelaPag[x].numero_parcela.ToString().Trim();
                                            if(this.numero_pacela.Length == 1)
                                            {
                                                this.numero_pacela = "00" + this.numero_pacela;
                                            }
                                            else if (this.numero_pacela.Length == 2)
                                            {
                                                this.numero_pacela = "0" + this.numero_pacela;
                                            }
                                        }
                                            
                                        if (listaParcelaPag[x].seq_pagamentofrete == this.seq_pagamento)
                                        {
                                            this.xmlWriter.WriteLine("<infPrazo>");
                                            this.xmlWriter.WriteLine("<nParcela>" + this.numero_pacela + "</nParcela>");
                                            this.xmlWriter.WriteLine("<dVenc>" + Genericos.ConverteData(listaParcelaPag[x].data_vencimento) + "</dVenc>");
                                            this.xmlWriter.WriteLine("<vParcela>" + Genericos.retSQLDecimal(listaParcelaPag[x].valor_parcela.ToString()) + "</vParcela>");
                                            this.xmlWriter.WriteLine("</infPrazo>");
                                        }
                                    }
                                }
                            }                                
                            // infBanc is always written, even when all three bank fields are
                            // blank, in which case it is an empty element.
                            this.xmlWriter.WriteLine("<infBanc>");
                            if(listaPagamentosFrete[i].numero_banco.ToString().Trim() != "")
                            {
                                this.xmlWriter.WriteLine("<codBanco>" + listaPagamentosFrete[i].numero_banco.ToString().Trim() + "</codBanco>");
                            }

                            if (listaPagamentosFrete[i].ag_banco.ToString().Trim() != "")
                            {
                                this.xmlWriter.WriteLine("<codAgencia>" + listaPagamentosFrete[i].ag_banco.ToString().Trim()+ "</codAgencia>");
                            }

                            if (listaPagamentosFrete[i].cnpj_inst.ToString().Trim() != "")
                            {
                                this.xmlWriter.WriteLine("<CNPJIPEF>" + listaPagamentosFrete[i].cnpj_inst.ToString().Trim().PadLeft(14, '0') + "</CNPJIPEF>");
                            }
                            this.xmlWriter.WriteLine("</infBanc>");
                            this.xmlWriter.WriteLine("</infPag>");
                        }
                    }
                    this.xmlWriter.WriteLine("</evPagtoOperMDFe>");
                }
                // These closing tags end detEvento, infEvento and the root for every event type,
                // matching the opening tags written before the type branches.
                this.xmlWriter.WriteLine("</detEvento>");
                this.xmlWriter.WriteLine("</infEvento>");
                this.xmlWriter.WriteLine("</eventoMDFe>");
                // Flush pushes the writer's buffered text into the stream. Without it, the read
                // below could return incomplete XML.
                this.xmlWriter.Flush();
                StreamReader reader = new StreamReader(this.reqBuffer, Encoding.UTF8);
                // The writer leaves the stream positioned at its end, so it is rewound to the
                // start before ReadToEnd reads the whole document.
                this.reqBuffer.Seek(0L, SeekOrigin.Begin);
                string xml = reader.ReadToEnd();
                Genericos.log.WriteLine(DateTime.Now + "xml Evento:");
                Genericos.log.WriteLine(xml);
                AssinaXML.AssinadorXml signer;
                XmlDocument doc = new XmlDocument();
                try
                {
                    // A load failure is logged and returned in psErro, and nothing is signed,
                    // stored or sent.
                    doc.LoadXml(xml);
                }
                catch (Exception exception2)
                {
                    Genericos.log.WriteLine("Erro ao carregar xml Evento: ");
                    Genericos.log.WriteLine(exception2.Message);
                    psErro = "Erro ao carregar xml Evento: " + exception2.Message;
                    return false;
                }
                // Certificate handling: the password stored in the parameters is decrypted first
                // and is only used for a .pfx file.
                signer = new AssinaXML.AssinadorXml();
                EmissorMDFe.Entidades.Criptografia cr = new EmissorMDFe.Entidades.Criptografia();
                string senha = cr.Desencripta(gerais.senhacert.Trim());
                string mensagemErro = "";
                X509Certificate2 cert = null;
                // A value naming a .pfx file is loaded from a fixed certificates folder with the
                // decrypted password. Any other value is passed unchanged to the single-argument
                // CarregaCertificado.
                if (!gerais.seriecertificado.Trim().ToLower().Contains(".pfx"))
                    cert = AssinaXML.AssinadorXml.CarregaCertificado(gerais.seriecertificado.Trim());
                else
                    cert = AssinaXML.AssinadorXml.CarregaCertificado(@"C:\Beltaro Sistemas\MDFe\certificados\" + gerais.seriecertificado.Trim(), senha);
                if (cert == null)
                {
                    psErro = "Certicado não encontrado: " + gerais.seriecertificado.Trim() + ".";
                    return false;
                }
                else
                {
                    // Signs the element named infEvento, referenced by its Id attribute, in place
                    // in doc. Failures come back only through mensagemErro, so a non-empty message
                    // is the error signal.
                    AssinaXML.AssinadorXml.AssinaXML(cert, "infEvento", "Id", null, ref doc, ref mensagemErro);
                    if (mensagemErro != "")
                    {
                        psErro = mensagemErro;
                        return false;
                    }
                    Genericos.log.WriteLine("XML assinado: ");
                    Genericos.log.WriteLine(doc.InnerXml);
                    // Storage happens before sending. The event row, its signed XML and the
                    // type-specific row are all written first, so a later send or reply failure
                    // leaves these rows stored.
                    int id_evento = TmdfeEvento.BuscaProxEvento();
                    if (!TmdfeEvento.GravaEvento(id_evento, 1, dadosEvento.idMDFe, dadosEvento.tpEvento.ToString(), dadosEvento.dhEvento, dadosEvento.EvenSeq))
                    {
                        psErro = "Erro na gravação do XML de GravaEvento(MDFe)";
                        return false;
                    }
                    else
                    {
                        // The signed XML is stored after retSQLString, which prepares the text for
                        // the database layer.
                        if (!TmdfeXmlEvento.GravaXmlMdfe(id_evento, Genericos.retSQLString(doc.InnerXml)))
                        {
                            psErro = "Erro na gravação do XML de envioEventoEncerramento(MDFe)";
                            return false;
                        }
                        else
                        {
                            // Only the four known event types store an extra row. Another tpEvento
                            // goes straight to sending after the event and XML rows.
                            if (dadosEvento.tpEvento == Genericos.ENCERRAMENTO)
                            {
                                if (!TmdfeEvEncerramento.GravaMdfeEvEncerramento(id_evento, dadosEvento.cUF, dadosEvento.cMun))
                                {
                                    psErro = "Erro na gravação do XML de envioEventoEncerramento(MDFe)";
                                    return false;
                                }
                            }
                            else if (dadosEvento.tpEvento == Genericos.CANCELAMENTO)
                            {
                                if (!TmdfeEvCancelamento.GravaJustificativaCancelamento(id_evento, dadosEvento.xJust))
                                {
                                    psErro = "Erro na gravação do XML de GravaJustificativaCancelamento(MDFe)";
                                    return false;
                                }
                            }
                            else if (dadosEvento.tpEvento == Genericos.INCLUSAO_CONDUTOR)
                            {
                                if (!TmdfeEvIncCondutor.GravaCondutor(id_evento, dadosEvento.xNome, dadosEvento.CPF))
                                {
                                    psErro = "Erro na gravação do XML de GravaCondutor(MDFe)";
                                    return false;
                                }
                            }
                            else if (dadosEvento.tpEvento == Genericos.INCLUSAO_PAGAMENTO)
                            {
                                if (!TmdfeEvPagamento.GravaPagamento(id_evento, dadosEvento.descEvento, dadosEvento.nProt, dadosEvento.qdtViagens, dadosEvento.nroViagem))
                                {
                                    psErro = "Erro na gravação do XML de GravaPagamento(MDFe)";
                                    return false;
                                }
                            }

                            // enviando evento para SEFAZ                                            
                            RecepcaoEvento.MDFeRecepcaoEvento service = new RecepcaoEvento.MDFeRecepcaoEvento();
                            // The endpoint is the stored base address with the service path
                            // appended directly. The stored address therefore has to end with a
                            // path separator for the URL to be valid.
                            service.Url = gerais.webservice.Trim() + @"MDFeRecepcaoEvento/MDFeRecepcaoEvento.asmx";

                            Genericos.GravaLog("URL:" + service.Url);
                            // The same certificate that signed the XML is presented as the client
                            // certificate on the request.
                            service.ClientCertificates.Add((X509Certificate)cert);
                            service.mdfeCabecMsgValue = new RecepcaoEvento.mdfeCabecMsg();
                            service.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
                            // The header version is fixed at "3.00", the same text
                            // DadosEvento.Versao returns for the XML's version attributes.
                            service.mdfeCabecMsgValue.versaoDados = "3.00";

                            // The built XML has no declaration, so FirstChild is the eventoMDFe
                            // root element sent as the message body.
                            XmlNode node = doc.FirstChild;
                            XmlNode node2;
                            try
                            {
                                Genericos.log.WriteLine("enviando: " + node.OuterXml);
                                node2 = service.mdfeRecepcaoEvento(node);
                                xml = node2.OuterXml;
                                Genericos.log.WriteLine("resposta: ");
                                Genericos.log.WriteLine(xml);
                                Genericos.log.Flush();
                            }
                            catch (Exception exception3)
                            {
                                // A send or reply failure is logged only. psErro is left as the
                                // caller passed it, and the event rows stored above keep their
                                // initial status.
                                if (Genericos.log != null)
                                {
                                    Genericos.log.WriteLine("EnvioEvento() ");
                                    Genericos.log.WriteLine(exception3.ToString());
                                    Genericos.log.Flush();
                                }
                                return false;                                
                            }
                            // The reply's InnerXml (its children, without the outer element) is
                            // stored. The OuterXml is what gets parsed next.
                            if (!TmdfeXmlEvento.GravaXmlRet(id_evento, Genericos.retSQLString(node2.InnerXml)))
                            {
                                psErro = "Erro na gravação do XML de envioEventoEncerramento(MDFe)";
                                return false;
                            }
                            else
                            {
                                // doc is reused to hold the reply. GetElementsByTagName with "*"
                                // matches infEvento in any namespace.
                                doc.LoadXml(node2.OuterXml);
                                XmlNodeList list = doc.GetElementsByTagName("infEvento", "*");
                                int cStat = 0;
                                string xMotivo = "";
                                // Each recognised child of every infEvento is stored as a
                                // name/value history row, and any failed write stops the method.
                                // If several infEvento elements are present, cStat and xMotivo
                                // keep the last values found.
                                foreach (XmlNode node3 in list)
                                {
                                    for (XmlNode node4 = node3.FirstChild; node4 != null; node4 = node4.NextSibling)
                                    {
                                        if (node4.LocalName.Equals("cStat"))
                                        {
                                            // int.Parse expects cStat to be plain digits. If no
                                            // cStat is found, the value stays 0, which leads to
                                            // the failure branch with "0 - " in psErro.
                                            cStat = int.Parse(node4.InnerText);
                                            if (!TmdfeEvRetorno.GravaEvRetorno(id_evento, Genericos.retSQLString("cStat"), Genericos.retSQLString(cStat.ToString())))
                                            {
                                                psErro = "Erro na gravação do Histórico Retorno";
                                                return false;
                                            }
                                        }
                                        if (node4.LocalName.Equals("xMotivo"))
                                        {
                                            xMotivo = node4.InnerText;
                                            if (!TmdfeEvRetorno.GravaEvRetorno(id_evento, Genericos.retSQLString("xMotivo"), Genericos.retSQLString(node4.InnerText)))
                                            {
                                                psErro = "Erro na gravação do Histórico Retorno";
                                                return false;
                                            }
                                        }
                                        if (node4.LocalName.Equals("chMDFe"))
                                        {
                                            if (!TmdfeEvRetorno.GravaEvRetorno(id_evento, Genericos.retSQLString("chMDFe"), Genericos.retSQLString(node4.InnerText)))
                                            {
                                                psErro = "Erro na gravação do Histórico Retorno";
                                                return false;
                                            }
                                        }
                                        if (node4.LocalName.Equals("tpEvento"))
                                        {
                                            if (!TmdfeEvRetorno.GravaEvRetorno(id_evento, Genericos.retSQLString("tpEvento"), Genericos.retSQLString(node4.InnerText)))
                                            {
                                                psErro = "Erro na gravação do Histórico Retorno";
                                                return false;
                                            }
                                        }
                                        if (node4.LocalName.Equals("xEvento"))
                                        {
                                            if (!TmdfeEvRetorno.GravaEvRetorno(id_evento, Genericos.retSQLString("xEvento"), Genericos.retSQLString(node4.InnerText)))
                                            {
                                                psErro = "Erro na gravação do Histórico Retorno";
                                                return false;
                                            }
                                        }
                                        if (node4.LocalName.Equals("nSeqEvento"))
                                        {
                                            if (!TmdfeEvRetorno.GravaEvRetorno(id_evento, Genericos.retSQLString("nSeqEvento"), Genericos.retSQLString(node4.InnerText)))
                                            {
                                                psErro = "Erro na gravação do Histórico Retorno";
                                                return false;
                                            }
                                        }
                                        if (node4.LocalName.Equals("dhRegEvento"))
                                        {
                                            if (!TmdfeEvRetorno.GravaEvRetorno(id_evento, Genericos.retSQLString("dhRegEvento"), Genericos.retSQLString(node4.InnerText)))
                                            {
                                                psErro = "Erro na gravação do Histórico Retorno";
                                                return false;
                                            }
                                        }
                                        if (node4.LocalName.Equals("nProt"))
                                        {
                                            if (!TmdfeEvRetorno.GravaEvRetorno(id_evento, Genericos.retSQLString("nProt"), Genericos.retSQLString(node4.InnerText)))
                                            {
                                                psErro = "Erro na gravação do Histórico Retorno";
                                                return false;
                                            }
                                        }
                                    }
                                }
                                // 0x87 and 0x88 are 135 and 136, the success codes given in the
                                // method summary.
                                if (cStat.Equals(0x87) || cStat.Equals(0x88))
                                {
                                    // Only these two event types change the MDF-e's own status.
                                    // Successful driver or payment inclusions update only the
                                    // event status.
                                    switch (dadosEvento.tpEvento)
                                    {
                                        case 110111:
                                            Tmdfe.GravaStatus(dadosEvento.idMDFe, 5); // 5-cancelado
                                            break;

                                        case 110112:
                                            Tmdfe.GravaStatus(dadosEvento.idMDFe, 3); // 3-encerrado
                                            break;
                                    }
                                    TmdfeEvento.GravaStatusEvento(id_evento, 4); // 4-evento autorizado
                                    return true;
                                }
                                else
                                {

                                    // Non-success codes are mapped through RetornaidStatus. If
                                    // there is no mapping (a result of 0 or less), only codes
                                    // above 200 mark the event as denied, and codes of 200 or
                                    // below leave its status unchanged.
                                    int idStatus = EmissorMDFe.Entidades.TmdfeStasef.RetornaidStatus(cStat);
                                    if (idStatus > 0)
                                    {
                                        TmdfeEvento.GravaStatusEvento(id_evento, idStatus);
                                    }
                                    else
                                    {
                                        if (cStat > 200)
                                        {
                                            TmdfeEvento.GravaStatusEvento(id_evento, 7); // 7- evento denegado
                                        }
                                    }
                                    // The code and reason are appended to whatever psErro already
                                    // held. For example, an empty psErro with cStat 215 and
                                    // xMotivo "X" becomes "215 - X".
                                    psErro = psErro + "" + cStat + " - " + xMotivo;
                                    return false;
                                }
                            }

                        }
                    }
                }
            }
        }


        // Properties
        public class DadosEvento
        {
            /// <summary>
            /// Input for one event, filled by the caller. enviaSefaz overwrites tpAmb, cOrgao and
            /// descEvento. Only the fields used by the chosen tpEvento need values, except that
            /// chMDFe, MdfCNPJEmissor, dhEvento, tpEvento and EvenSeq are used for every type.
            /// </summary>
            private int _idMDFe;
            private int _cOrgao;
            private string _chMDFe;
            private string _MdfCNPJEmissor;
            private string _tpAmb;
            private string _dhEvento;
            private int _tpEvento;
            private int _EvenSeq;
            private string _descEvento;
            private string _nProt;
            private string _xJust;
            private string _dtEnc;
            private int _cUF;
            private int _cMun;
            private string _xNome;
            private string _CPF;
            private string _qdtViagens;
            private string _nroViagem;

            public int idMDFe
            {
                get
                {
                    return this._idMDFe;
                }
                set
                {
                    this._idMDFe = value;
                }
            }

            public int cOrgao
            {
                get
                {
                    return this._cOrgao;
                }
                set
                {
                    this._cOrgao = value;
                }
            }

            public string chMDFe
            {
                get
                {
                    return this._chMDFe;
                }
                set
                {
                    this._chMDFe = value;
                }
            }

            /// <summary>
            /// Read-only and fixed. It supplies both versao attributes in the event XML.
            /// </summary>
            public string Versao
            {
                get
                {
                    return "3.00";
                }
            }

            public string MdfCNPJEmissor
            {
                get
                {
                    return this._MdfCNPJEmissor;
                }
                set
                {
                    this._MdfCNPJEmissor = value;
                }
            }

            /// <summary>
            /// Any value set here is replaced inside enviaSefaz by the environment from the general
            /// parameters.
            /// </summary>
            public string tpAmb
            {
                get
                {
                    return this._tpAmb;
                }
                set
                {
                    this._tpAmb = value;
                }
            }

            public string dhEvento
            {
                get
                {
                    return this._dhEvento;
                }
                set
                {
                    this._dhEvento = value;
                }
            }

            public int tpEvento
            {
                get
                {
                    return this._tpEvento;
                }
                set
                {
                    this._tpEvento = value;
                }
            }

            /// <summary>
            /// Written unpadded in nSeqEvento and padded to two digits inside the Id attribute.
            /// </summary>
            public int EvenSeq
            {
                get
                {
                    return this._EvenSeq;
                }
                set
                {
                    this._EvenSeq = value;
                }
            }

            public string descEvento
            {
                get
                {
                    return this._descEvento;
                }
                set
                {
                    this._descEvento = value;
                }
            }

            public string nProt
            {
                get
                {
                    return this._nProt;
                }
                set
                {
                    this._nProt = value;
                }
            }

            public string xJust
            {
                get
                {
                    return this._xJust;
                }
                set
                {
                    this._xJust = value;
                }
            }

            public string dtEnc
            {
                get
                {
                    return this._dtEnc;
                }
                set
                {
                    this._dtEnc = value;
                }
            }

            public int cUF
            {
                get
                {
                    return this._cUF;
                }
                set
                {
                    this._cUF = value;
                }
            }

            public int cMun
            {
                get
                {
                    return this._cMun;
                }
                set
                {
                    this._cMun = value;
                }
            }

            public string xNome
            {
                get
                {
                    return this._xNome;
                }
                set
                {
                    this._xNome = value;
                }
            }

            public string CPF
            {
                get
                {
                    return this._CPF;
                }
                set
                {
                    this._CPF = value;
                }
            }

            /// <summary>
            /// Must be non-null for a payment event, because it is padded with PadLeft when the XML
            /// is built.
            /// </summary>
            public string qdtViagens
            {
                get
                {
                    return this._qdtViagens;
                }
                set
                {
                    this._qdtViagens = value;
                }
            }

            public string nroViagem
            {
                get
                {
                    return this._nroViagem;
                }
                set
                {
                    this._nroViagem = value;
                }
            }
        }
    }
}
