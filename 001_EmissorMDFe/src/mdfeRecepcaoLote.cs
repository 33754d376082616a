/*
 * Builds an MDF-e reception batch (enviMDFe, version 3.00) for one manifest id from database
 * readers, signs it, checks it against the schemas, sends it to the SOAP reception service and
 * records the answer. envia creates the readers through DadosMDFe and runs ValidaDadosEnvio, which
 * sets presence flags and moves most readers onto their first row. envia then writes the message
 * as text, and ValidaXmlRodo writes and separately validates the road-modal fragment that envia
 * embeds in infModal. The response's status fields go to history tables, cStat sets the manifest
 * status and the receipt number is returned through pnRec.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Windows.Forms;

using Recepcao;
using AssinaXML;

namespace EmissorMDFe
{
    /// <summary>
    /// Holds one manifest id and the state its private methods share during a send: the readers in
    /// dadosMDFe, the presence flags set by ValidaDadosEnvio, the current payment sequence and the
    /// cached payment components and instalments. Nothing touches the database until envia runs,
    /// and each envia call replaces the readers and empties both lists before anything is written.
    /// </summary>
    public class mdfeRecepcaoLote
    {
        /// <summary>
        /// Key of the manifest. It is handed to DadosMDFe to load the data and is also the key for
        /// every row written after sending: the signed XML, the protocol XML, the history entry,
        /// its return fields and the status.
        /// </summary>
        private int idMDFe;
        /// <summary>
        /// Sequence of the payment row that ValidaXmlRodo is writing. Components and instalments
        /// are emitted under that payment only when their own seq_PagFrete equals it. An empty
        /// seq_PagFrete column leaves the value from the previous payment row in place.
        /// </summary>
        private int seq_pagamento;
        private int seq_pag_parcela;
        /// <summary>
        /// Readers and flags for the manifest being sent. envia assigns it before it calls
        /// ValidaDadosEnvio or ValidaXmlRodo, and both methods dereference it at once, so neither
        /// may run before envia has set it.
        /// </summary>
        private DadosMDFe dadosMDFe;

        /// <summary>
        /// After a successful validation exactly one of bTemNFe and bTemCTe is true, chosen from
        /// tpEmit. The flag decides whether each linked key is written as infNFe/chNFe or
        /// infCTe/chCTe, and whether the document count goes to qNFe or qCTe.
        /// </summary>
        private bool bTemNFe;
        private bool bTemCTe;
        /// <summary>
        /// True once reRodo stands on a row. It gates the whole infModal block in envia, and with
        /// it the call to ValidaXmlRodo.
        /// </summary>
        private bool bTemRodo;
        /// <summary>
        /// True once reTracao stands on its first row. ValidaXmlRodo then writes veicTracao from
        /// that row without calling Read.
        /// </summary>
        private bool bTemVeicTracao;
        /// <summary>
        /// True once reCondutor stands on its first row. The condutor loop in ValidaXmlRodo writes
        /// that row before it advances, so the first driver is not skipped.
        /// </summary>
        private bool bTemCondutor;

        /// <summary>
        /// Freight instalments read from reParcelaPag while the first payment row is written. Every
        /// later payment reuses the list, filtered by seq_pagamento. envia clears it before each
        /// send, so rows from an earlier call are not emitted again.
        /// </summary>
        List<EmissorMDFe.Entidades.TmdfeParcelaFrete.ParcelaFrete> listaparcelas =
            new List<EmissorMDFe.Entidades.TmdfeParcelaFrete.ParcelaFrete>();

        /// <summary>
        /// Freight payment components, cached like listaparcelas: filled from reCompPag during the
        /// first payment row, then filtered by seq_pagamento for each payment, including the first.
        /// </summary>
        List<EmissorMDFe.Entidades.TmdfeCompPag.CompPagamento> listacomppag =
            new List<EmissorMDFe.Entidades.TmdfeCompPag.CompPagamento>();

        /// <summary>
        /// Only stores the id. Readers are created, and the database is read, only when envia is
        /// called, so one instance can be sent again and gets fresh data each time.
        /// </summary>
        public mdfeRecepcaoLote(int pidMDFe)
        {
            idMDFe = pidMDFe;
        }

        /// <summary>
        /// Checks that every reader the batch needs holds data, collecting all messages in psErro
        /// separated by newlines, and returns true only if none failed. On the non-bBancoInformix
        /// path it also calls Read on reParam, reNFe, reRodo, reTracao and reCondutor, moving them
        /// onto their first row; the writers later read those rows without calling Read, so this
        /// must run first. Every path that leaves bTemRodo, bTemVeicTracao or bTemCondutor false
        /// also sets bErro, so a true result guarantees all three are set, along with exactly one
        /// of bTemNFe and bTemCTe.
        /// </summary>
        private bool ValidaDadosEnvio(ref string psErro)
        {
            // Failures are only recorded, so every check runs and the user sees all problems at
            // once instead of only the first.
            bool bErro = false;
            // The flags are reset because the same instance may be sent again; a value left over
            // from an earlier call would otherwise survive a failed check.
            bTemNFe    = false;
            bTemCTe        = false;
            bTemRodo       = false;
            bTemVeicTracao = false;
            bTemCondutor   = false;

            //Verifica Parâmetros Gerais
            //---------------------------------------------------------------
            if (!dadosMDFe.reParam.HasRows)
            {
               psErro = "Parâmetros Gerais não informados.";
               bErro = true;
            }
            else
            {
                // On the bBancoInformix path no Read is called here, so that path relies on the
                // reader already standing on its first row. The same split between calling Read
                // and reading the current row directly recurs for every reader in this class.
                if (!dadosMDFe.bBancoInformix)
                {
                    // A successful Read puts reParam on its row. envia later reads tpAmb,
                    // senhacert, seriecertificado and webservice from that same row.
                    if (!dadosMDFe.reParam.Read())
                    {
                        psErro = "Parâmetros Gerais não informados.";
                        bErro = true;
                    }
                }
            }

            //Verifica MDFe
            //---------------------------------------------------------------
            if (!dadosMDFe.reMdfe.HasRows)
            {
                // This message is assigned to psErro rather than appended, so it replaces any
                // parameter message set above. The two NF-e messages below are assigned the same
                // way. The checks on value, weight, road data, vehicle and driver all append with
                // +=.
                psErro = "Dados de MDF-e inválidos.";
                bErro = true;
            } 
            else
            {
                // reMdfe is never advanced anywhere in this class. Its fields are read here, and
                // in envia, only after this flag has been found true.
                if (!dadosMDFe.bTemMdfe)
                {
                    psErro = "Dados de MDF-e inválidos.";
                    bErro = true;
               }
               else
               {
                  // double.Parse uses the current culture and throws on an empty or non-numeric
                  // value. Nothing here catches the exception, so it reaches the handler in envia,
                  // which logs it and returns false. A parsed value of 0 or below adds a message:
                  // 0 fails, 0.01 passes. qCarga below follows the same rule.
                  if (double.Parse(dadosMDFe.reMdfe["vCarga"].ToString()) <= 0)
                  {
                      psErro += "\nValor Total da Mercadoria não informado.";
                      bErro = true;
                  }
                  if (double.Parse(dadosMDFe.reMdfe["qCarga"].ToString()) <= 0)
                  {
                      psErro += "\nPeso Bruto Total não informado.";
                      bErro = true;
                  }
               }
            }

            //Verifica NFe
            //---------------------------------------------------------------
            if (dadosMDFe.bTemMdfe)
            {
               // Linked document keys are required only when the manifest row exists. The same
               // reader, reNFe, supplies NF-e keys and CT-e keys.
               if (!dadosMDFe.reNFe.HasRows)
               {
                  psErro = "Nota Fiscal Eletrônica(NF-e) não informada.";
                  bErro = true;
               }
               else
               {
                   // The && short-circuits, so on the bBancoInformix path Read is never called. On
                   // the other path a failed first Read counts as no documents. A successful Read
                   // leaves reNFe on the first document, which is where the infDoc loop in envia
                   // begins.
                   if (!dadosMDFe.bBancoInformix && !dadosMDFe.reNFe.Read())
                   {
                       psErro = "Nota Fiscal Eletrônica(NF-e) não informada.";
                       bErro = true;
                   }
                   else
                   {
                       // tpEmit "1" makes every linked key a CT-e. Any other value, for example
                       // "2", makes them NF-e. The value is compared trimmed.
                       if (dadosMDFe.reMdfe["tpEmit"].ToString().Trim() != "1")
                           bTemNFe = true;
                       else
                           bTemCTe = true;
                   }
               }
            }

            //Verifica Rodoviario
            //---------------------------------------------------------------
            if (!dadosMDFe.reRodo.HasRows)
            {
                // From here on each message is appended, so several problems can be reported
                // together with the ones above.
                psErro += "\nDados de Rodoviário inválidos.";
                bErro = true;
            }
            else
            {
                // The first row of reRodo becomes current here. ValidaXmlRodo reads RNTRC from it.
                if (!dadosMDFe.bBancoInformix && !dadosMDFe.reRodo.Read())
                {
                    psErro += "\nDados de Rodoviário inválidos.";
                    bErro = true;
                }
                else
                    bTemRodo = true;
            }

            //Verifica Veiculo Tração
            //---------------------------------------------------------------
            if (!dadosMDFe.reTracao.HasRows)
            {
                psErro += "\nDados do Veículo de Tração inválidos.";
                bErro = true;
            }
            else
            {
                // The first traction row becomes current. ValidaXmlRodo writes veicTracao and
                // codAgPorto from it and never reads further, so only this row is used.
                if (!dadosMDFe.bBancoInformix && !dadosMDFe.reTracao.Read())
                {
                    psErro += "\nDados do Veículo de Tração inválidos.";
                    bErro = true;
                }
                else
                {
                    // The field checks below run only once a row is current; each empty field adds
                    // its own line to psErro.
                    bTemVeicTracao = true;

                    // These five fields are the ones veicTracao writes with no emptiness check of
                    // its own: placa, tpRod, tara, tpCar and uf.
                    if (dadosMDFe.reTracao["placa"].ToString() == "")
                    {
                        psErro += "\nPlaca do Veículo de Tração (Rodoviário) não informada.";
                        bErro = true;
                    }
                    if (dadosMDFe.reTracao["tpRod"].ToString().Trim() == "")
                    {
                        psErro += "\nTipo de Rodado de Tração (Rodoviário) não informado.";
                        bErro = true;
                    }
                    if (dadosMDFe.reTracao["tara"].ToString().Trim() == "")
                    {
                        psErro += "\nTara(KG) não informada.";
                        bErro = true;
                    }
                    if (dadosMDFe.reTracao["tpCar"].ToString().Trim() == "")
                    {
                        psErro += "\nTipo de Carroceria de Tração (Rodoviário) não informado.";
                        bErro = true;
                    }
                    if (dadosMDFe.reTracao["uf"].ToString().Trim() == "")
                    {
                        psErro += "\nUF do veículo de Tração (Rodoviário) não informada.";
                        bErro = true;
                    }
                }
            }

            //Verifica Condutor
            //---------------------------------------------------------------
            if (!dadosMDFe.reCondutor.HasRows)
            {
                psErro += "\nCondutor não informado.";
                bErro = true;
            }
            else
            {
                // The first driver row becomes current. ValidaXmlRodo writes it and then each
                // remaining row, one condutor element per row.
                if (!dadosMDFe.bBancoInformix && !dadosMDFe.reCondutor.Read())
                {
                    psErro += "\nCondutor não informado.";
                    bErro = true;
                }
                else
                    bTemCondutor = true;
            }

            // Inverted so that true means the data may be sent.
            return !bErro;
        }

        /// <summary>
        /// Writes the rodo (road modal) fragment into its own memory stream and reads it back into
        /// psXml. It then validates the fragment on its own against mdfeModalRodoviario_v3.00.xsd,
        /// which is why the fragment declares the MDF-e namespace itself. RNTRC, the traction
        /// vehicle and the driver come from rows made current by ValidaDadosEnvio. CIOT, toll
        /// voucher, contractor, payment, component, instalment, owner and trailer readers are
        /// consumed here. A parse or schema failure returns false with psErro set. Any other
        /// exception is logged with the partial XML and returns false without touching psErro.
        /// </summary>
        private bool ValidaXmlRodo(ref string psXml, ref string psErro)
        {
            Stream st = null;
            StreamWriter sw = null;

            try
            {
                // 512000 is only the starting capacity of the buffer; a MemoryStream grows when
                // the fragment is larger.
                st = new MemoryStream(512000);
                // Encoding.UTF8 makes the writer emit a byte-order mark first. The UTF-8
                // StreamReader used for the read-back consumes that mark, so psXml begins with the
                // rodo tag.
                sw = new StreamWriter(st, System.Text.Encoding.UTF8);

                sw.WriteLine("<rodo xmlns=\"http://www.portalfiscal.inf.br/mdfe\">");
                
                //infANTT - INFORMAÇÕES DA AGENCIA NACIONAL DE TRANSPORTE TERRESTRE
                sw.WriteLine("<infANTT>");
                // RNTRC is written after this flush from the reRodo row, zero-padded to 8
                // characters (123456 becomes 00123456), and left out when empty.
                sw.Flush();

                //ANTT - RNTRC
                if (!dadosMDFe.reRodo["RNTRC"].ToString().Trim().Equals(""))
                   sw.WriteLine("<RNTRC>" + dadosMDFe.reRodo["RNTRC"].ToString().Trim().PadLeft(8, '0') + "</RNTRC>");
                
               //ANTT - CIOT
                if (dadosMDFe.reCiot.HasRows)
                {
                   // Each CIOT row becomes one infCIOT. On this path the first Read moves onto the
                   // first row. The do-while writes the current row before each further Read, so
                   // no row is skipped and an empty reader writes nothing.
                   if (!dadosMDFe.bBancoInformix)
                   {
                      if (dadosMDFe.reCiot.Read())
                      {
                          do
                          {
                             sw.WriteLine("<infCIOT>");

                             // CIOT is left-padded with zeros to 12 characters; a value already 12
                             // or more characters long is kept as it is.
                             sw.WriteLine("<CIOT>" + dadosMDFe.reCiot["ciot"].ToString().Trim().PadLeft(12, '0') + "</CIOT>");

                             // The number is first tested as a CNPJ and padded to 14, then tested
                             // as a CPF and padded to 11. If neither test passes, infCIOT is
                             // written with no identifier element.
                             if (Genericos.ValidaCNPJ(dadosMDFe.reCiot["cpf_cnpj"].ToString().Trim()))
                             {
                                 sw.WriteLine("<CNPJ>" + dadosMDFe.reCiot["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                             }
                             else if (Genericos.ValidaCPF(dadosMDFe.reCiot["cpf_cnpj"].ToString().Trim()))
                             {
                                 sw.WriteLine("<CPF>" + dadosMDFe.reCiot["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                             }

                             sw.WriteLine("</infCIOT>");

                          } while (dadosMDFe.reCiot.Read());
                      }
                   }
                   else
                   {
                       // Same output as the branch above, but it starts from the row the reader
                       // already stands on and makes no initial Read.
                       do
                       {
                           sw.WriteLine("<infCIOT>");

                           sw.WriteLine("<CIOT>" + dadosMDFe.reCiot["ciot"].ToString().Trim().PadLeft(12, '0') + "</CIOT>");

                           if (Genericos.ValidaCNPJ(dadosMDFe.reCiot["cpf_cnpj"].ToString().Trim()))
                           {
                               sw.WriteLine("<CNPJ>" + dadosMDFe.reCiot["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                           }
                           else if (Genericos.ValidaCPF(dadosMDFe.reCiot["cpf_cnpj"].ToString().Trim()))
                           {
                               sw.WriteLine("<CPF>" + dadosMDFe.reCiot["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                           }

                           sw.WriteLine("</infCIOT>");

                       } while (dadosMDFe.reCiot.Read());
                   }
                }

               //ANTT - VALE PEDAGIO
                if (dadosMDFe.reValePed.HasRows)
                {
                   if (!dadosMDFe.bBancoInformix)
                   {
                       // The valePed wrapper is opened only after the first Read succeeds, so a
                       // reader whose Read fails writes no empty valePed.
                       if (dadosMDFe.reValePed.Read())
                       {
                           // A single valePed wraps every disp entry; each toll-voucher row adds
                           // one disp.
                           sw.WriteLine("<valePed>");

                           do
                           {
                               sw.WriteLine("<disp>");

                               // The supplier CNPJ is always padded to 14 with no validity test.
                               // The payer below is tested as CNPJ, then CPF, and is left out if
                               // neither test passes.
                               sw.WriteLine("<CNPJForn>" + dadosMDFe.reValePed["cnpjforn"].ToString().Trim().PadLeft(14, '0') + "</CNPJForn>");

                               if (Genericos.ValidaCNPJ(dadosMDFe.reValePed["cpf_cnpjpg"].ToString().Trim()))
                               {
                                   sw.WriteLine("<CNPJPg>" + dadosMDFe.reValePed["cpf_cnpjpg"].ToString().Trim().PadLeft(14, '0') + "</CNPJPg>");
                               }
                               else if (Genericos.ValidaCPF(dadosMDFe.reValePed["cpf_cnpjpg"].ToString().Trim()))
                               {
                                   sw.WriteLine("<CPFPg>" + dadosMDFe.reValePed["cpf_cnpjpg"].ToString().Trim().PadLeft(11, '0') + "</CPFPg>");
                               }

                               // nCompra is written even when empty, and without escaping.
                               sw.WriteLine("<nCompra>" + dadosMDFe.reValePed["ncompra"].ToString().Trim() + "</nCompra>");
                               // The voucher value is passed through Genericos.retSQLDecimal, the
                               // same helper used for every other monetary value in this message.
                               sw.WriteLine("<vValePed>" + Genericos.retSQLDecimal(dadosMDFe.reValePed["vvaleped"].ToString().Trim()) + "</vValePed>");

                               sw.WriteLine("</disp>");

                           } while (dadosMDFe.reValePed.Read());

                           sw.WriteLine("</valePed>");
                       }
                   }
                   else
                   {
                       // On this path valePed opens as soon as the reader reports rows, and the
                       // current row is written without a prior Read.
                       sw.WriteLine("<valePed>");

                       do
                       {
                           sw.WriteLine("<disp>");

                           sw.WriteLine("<CNPJForn>" + dadosMDFe.reValePed["cnpjforn"].ToString().Trim().PadLeft(14, '0') + "</CNPJForn>");

                           if (Genericos.ValidaCNPJ(dadosMDFe.reValePed["cpf_cnpjpg"].ToString().Trim()))
                           {
                               sw.WriteLine("<CNPJPg>" + dadosMDFe.reValePed["cpf_cnpjpg"].ToString().Trim().PadLeft(14, '0') + "</CNPJPg>");
                           }
                           else if (Genericos.ValidaCPF(dadosMDFe.reValePed["cpf_cnpjpg"].ToString().Trim()))
                           {
                               sw.WriteLine("<CPFPg>" + dadosMDFe.reValePed["cpf_cnpjpg"].ToString().Trim().PadLeft(11, '0') + "</CPFPg>");
                           }

                           sw.WriteLine("<nCompra>" + dadosMDFe.reValePed["ncompra"].ToString().Trim() + "</nCompra>");
                           sw.WriteLine("<vValePed>" + Genericos.retSQLDecimal(dadosMDFe.reValePed["vvaleped"].ToString().Trim()) + "</vValePed>");

                           sw.WriteLine("</disp>");

                       } while (dadosMDFe.reValePed.Read());

                       sw.WriteLine("</valePed>");
                   }
                }

               //infContratante - INFORMAÇÕES DO CONTRATANTE DO SERVIÇO DE TRANSPORTE
               if (dadosMDFe.reContratante.HasRows)
               {
                   if (!dadosMDFe.bBancoInformix)
                   {
                       if (dadosMDFe.reContratante.Read())
                       {
                           // Each contractor row becomes one infContratante, written in reader
                           // order.
                           do
                           {
                               sw.WriteLine("<infContratante>");
                               // xNome passes through SecurityElement.Escape, so characters such
                               // as & and < become entities. For example, A & B is written as A
                               // &amp; B.
                               if (dadosMDFe.reContratante["xNome"].ToString().Trim() != "")
                                   sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(dadosMDFe.reContratante["xNome"].ToString().Trim()) + "</xNome>");

                               // Identification falls back from CNPJ to CPF to id_estrang. With
                               // none of these, the contractor carries only xNome, or nothing at
                               // all if xNome is blank too.
                               if (Genericos.ValidaCNPJ(dadosMDFe.reContratante["cpf_cnpj"].ToString().Trim()))
                               {
                                   sw.WriteLine("<CNPJ>" + dadosMDFe.reContratante["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                               }
                               else if (Genericos.ValidaCPF(dadosMDFe.reContratante["cpf_cnpj"].ToString().Trim()))
                               {
                                   sw.WriteLine("<CPF>" + dadosMDFe.reContratante["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                               }
                               else if (dadosMDFe.reContratante["id_estrang"].ToString().Trim() != "")
                               {
                                   sw.WriteLine("<idEstrangeiro>" + dadosMDFe.reContratante["id_estrang"].ToString().Trim() + "</idEstrangeiro>");
                               }

                               sw.WriteLine("</infContratante>");

                           } while (dadosMDFe.reContratante.Read());
                       }
                   }
                   else
                   {
                       // Same contractor output, starting from the current row with no initial
                       // Read.
                       do
                       {
                           sw.WriteLine("<infContratante>");
                           if (dadosMDFe.reContratante["xNome"].ToString().Trim() != "")
                               sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(dadosMDFe.reContratante["xNome"].ToString().Trim()) + "</xNome>");

                           if (Genericos.ValidaCNPJ(dadosMDFe.reContratante["cpf_cnpj"].ToString().Trim()))
                           {
                               sw.WriteLine("<CNPJ>" + dadosMDFe.reContratante["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                           }
                           else if (Genericos.ValidaCPF(dadosMDFe.reContratante["cpf_cnpj"].ToString().Trim()))
                           {
                               sw.WriteLine("<CPF>" + dadosMDFe.reContratante["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                           }
                           else if (dadosMDFe.reContratante["id_estrang"].ToString().Trim() != "")
                           {
                               sw.WriteLine("<idEstrangeiro>" + dadosMDFe.reContratante["id_estrang"].ToString().Trim() + "</idEstrangeiro>");
                           }

                           sw.WriteLine("</infContratante>");

                       } while (dadosMDFe.reContratante.Read());
                   }
               }

               //ANTT - INFORMAÇÕES DE PAGAMENTO DO FRETE
               if (dadosMDFe.reinfPagamento.HasRows)
               {
                     // Payment block. Each payment row writes one infPag containing, in order, the
                     // payer name and identification, its components, vContrato, indPag, its
                     // instalments and infBanc.
                     if (!dadosMDFe.bBancoInformix)
                     {
                         if (dadosMDFe.reinfPagamento.Read())
                         {
                            do
                            {
                                // seq_pagamento is set before anything is written so that the
                                // component and instalment filters below pick this payment's rows.
                                if (dadosMDFe.reinfPagamento["seq_PagFrete"].ToString().Trim() != "")
                                {
                                    seq_pagamento = System.Convert.ToInt32(dadosMDFe.reinfPagamento["seq_PagFrete"].ToString().Trim());
                                }

                                sw.WriteLine("<infPag>");

                                // The payer name is optional and escaped; identification follows
                                // the same CNPJ, CPF, id_estrang fallback as the contractor.
                                if (dadosMDFe.reinfPagamento["xNome"].ToString().Trim() != "")
                                {
                                    sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(dadosMDFe.reinfPagamento["xNome"].ToString().Trim()) + "</xNome>");
                                }

                                if (Genericos.ValidaCNPJ(dadosMDFe.reinfPagamento["cpf_cnpj"].ToString().Trim()))
                                {
                                    sw.WriteLine("<CNPJ>" + dadosMDFe.reinfPagamento["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                                }
                                else if (Genericos.ValidaCPF(dadosMDFe.reinfPagamento["cpf_cnpj"].ToString().Trim()))
                                {
                                    sw.WriteLine("<CPF>" + dadosMDFe.reinfPagamento["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                                }
                                else if (dadosMDFe.reinfPagamento["id_estrang"].ToString().Trim() != "")
                                {
                                    sw.WriteLine("<idEstrangeiro>" + dadosMDFe.reinfPagamento["id_estrang"].ToString().Trim() + "</idEstrangeiro>");
                                }

                                //--------------------------------------------------------------------------
                                if (dadosMDFe.reCompPag.HasRows)
                                {
                                    // && binds tighter than ||, so this reads (not bBancoInformix
                                    // and Read succeeded) or bBancoInformix. On the
                                    // non-bBancoInformix path the first payment row reads the
                                    // whole component reader into listacomppag. For later payment
                                    // rows Read returns false, the loop is skipped and the list
                                    // already filled is reused.
                                    if (!dadosMDFe.bBancoInformix && dadosMDFe.reCompPag.Read() || dadosMDFe.bBancoInformix)
                                    {
                                        do
                                        {
                                            EmissorMDFe.Entidades.TmdfeCompPag.CompPagamento comppag =
                                                new EmissorMDFe.Entidades.TmdfeCompPag.CompPagamento();

                                            if (dadosMDFe.reCompPag["seq_PagFrete"].ToString().Trim() != "")
                                            {
                                                comppag.seq_pagfrete = 
                                                    System.Convert.ToInt32(dadosMDFe.reCompPag["seq_PagFrete"].ToString().Trim());
                                            }
                                            if (dadosMDFe.reCompPag["tpComp"].ToString().Trim() != "")
                                            {
                                                string stpcomp = dadosMDFe.reCompPag["tpComp"].ToString().Trim();
                                                // A one-character component type is padded to two: 1
                                                // becomes 01. Longer values are kept as they are.
                                                if (stpcomp.Length == 1)
                                                {
                                                    stpcomp = "0" + stpcomp;
                                                }
                                                comppag.tpcomp = stpcomp;
                                            }
                                            if (dadosMDFe.reCompPag["desc_outros"].ToString().Trim() != "")
                                            {
                                                comppag.desc_outros = dadosMDFe.reCompPag["desc_outros"].ToString().Trim();
                                            }
                                            if (dadosMDFe.reCompPag["vComp"].ToString().Trim() != "")
                                            {
                                                // The value is stored as the text returned by
                                                // retSQLDecimal and written unchanged into vComp.
                                                comppag.valor_comp = Genericos.retSQLDecimal(dadosMDFe.reCompPag["vComp"].ToString().Trim());
                                            }

                                            // Every component row is cached, whatever its payment,
                                            // because the list is shared by all payment rows.
                                            listacomppag.Add(comppag);

                                        } while (dadosMDFe.reCompPag.Read());
                                    }

                                    // Only components whose seq_pagfrete equals the current
                                    // payment are written. Example: components for seq 1 and seq
                                    // 2, with payments 1 then 2, give each infPag only its own
                                    // component, both taken from the list filled during payment 1.
                                    for(int i = 0; i < listacomppag.Count; i++)
                                    {
                                        if (listacomppag[i].seq_pagfrete == seq_pagamento)
                                        {
                                            sw.WriteLine("<Comp>");

                                            sw.WriteLine("<tpComp>" + listacomppag[i].tpcomp + "</tpComp>");
                                            sw.WriteLine("<vComp>" + listacomppag[i].valor_comp + "</vComp>");
                                            
                                            // xComp is written only when desc_outros was assigned,
                                            // which happens only for a non-empty column.
                                            if (listacomppag[i].desc_outros != null)
                                                sw.WriteLine("<xComp>" + System.Security.SecurityElement.Escape(listacomppag[i].desc_outros) + "</xComp>");

                                            sw.WriteLine("</Comp>");
                                        }
                                    }
                                }
                                //--------------------------------------------------------------------------
                                    
                                if (dadosMDFe.reinfPagamento["vContrato"].ToString().Trim() != "")
                                {
                                    // The contract value is formatted through retSQLDecimal.
                                    // indPag below copies the tpForPag column unchanged.
                                    sw.WriteLine("<vContrato>" + Genericos.retSQLDecimal(dadosMDFe.reinfPagamento["vContrato"].ToString().Trim()) + "</vContrato>");
                                }
                                if (dadosMDFe.reinfPagamento["tpForPag"].ToString().Trim() != "")
                                {
                                    sw.WriteLine("<indPag>" + dadosMDFe.reinfPagamento["tpForPag"].ToString().Trim() + "</indPag>");
                                }

                                //--------------------------------------------------------------------------
                                if (dadosMDFe.reParcelaPag.HasRows)
                                {
                                    // Same precedence and caching as the components: instalments
                                    // are read once, during the first payment row, into
                                    // listaparcelas and then filtered for each payment.
                                    if (!dadosMDFe.bBancoInformix && dadosMDFe.reParcelaPag.Read() || dadosMDFe.bBancoInformix)
                                    {
                                        do
                                        {
                                            EmissorMDFe.Entidades.TmdfeParcelaFrete.ParcelaFrete parcela =
                                                new EmissorMDFe.Entidades.TmdfeParcelaFrete.ParcelaFrete();

                                            if (dadosMDFe.reParcelaPag["seq_PagFrete"].ToString().Trim() != "")
                                            {
                                                parcela.seq_pagamentofrete = 
                                                    System.Convert.ToInt32(dadosMDFe.reParcelaPag["seq_PagFrete"].ToString().Trim());
                                            }
                                            if (dadosMDFe.reParcelaPag["num_parc"].ToString().Trim() != "")
                                            {
                                                string snumparcela = dadosMDFe.reParcelaPag["num_parc"].ToString().Trim();
                                                // num_parc is padded to three characters: 1 becomes
                                                // 001, 12 becomes 012, and 123 or longer is kept.
                                                if (snumparcela.Length == 1)
                                                {
                                                    snumparcela = "00" + snumparcela;
                                                }
                                                else if (snumparcela.Length == 2)
                                                {
                                                    snumparcela = "0" + snumparcela;
                                                }
                                                parcela.numero_parcela = snumparcela;
                                            }
                                            if (dadosMDFe.reParcelaPag["dt_vencimento"].ToString().Trim() != "")
                                            {
                                                // The due date passes through Genericos.ConvertData
                                                // and then Genericos.ConverteData, and the result is
                                                // what dVenc receives.
                                                string data = Genericos.ConvertData(dadosMDFe.reParcelaPag["dt_vencimento"].ToString().Trim());
                                                parcela.data_vencimento = Genericos.ConverteData(data);
                                            }
                                            if (dadosMDFe.reParcelaPag["vParcPag"].ToString().Trim() != "")
                                            {
                                                parcela.valor_parcela = Genericos.retSQLDecimal(dadosMDFe.reParcelaPag["vParcPag"].ToString().Trim());
                                            }

                                            listaparcelas.Add(parcela);

                                        } while (dadosMDFe.reParcelaPag.Read());
                                    }

                                    // Instalments are filtered like the components: only those
                                    // whose seq_pagamentofrete equals the current payment's
                                    // sequence become infPrazo entries.
                                    for (int i = 0; i < listaparcelas.Count; i++)
                                    {
                                        if (listaparcelas[i].seq_pagamentofrete == seq_pagamento)
                                        {
                                            sw.WriteLine("<infPrazo>");

                                            sw.WriteLine("<nParcela>" + listaparcelas[i].numero_parcela + "</nParcela>");
                                            sw.WriteLine("<dVenc>" + listaparcelas[i].data_vencimento + "</dVenc>");
                                            sw.WriteLine("<vParcela>" + listaparcelas[i].valor_parcela + "</vParcela>");

                                            sw.WriteLine("</infPrazo>");
                                        }
                                    }
                                }
                                //--------------------------------------------------------------------------

                                sw.WriteLine("<infBanc>");

                                // infBanc, opened just above, is written even when all three bank
                                // columns are empty. Each child appears only when its column has a
                                // value.
                                if (dadosMDFe.reinfPagamento["num_banco"].ToString().Trim() != "")
                                {
                                    sw.WriteLine("<codBanco>" + dadosMDFe.reinfPagamento["num_banco"].ToString().Trim() + "</codBanco>");
                                }
                                if (dadosMDFe.reinfPagamento["ag_banco"].ToString().Trim() != "")
                                {
                                    sw.WriteLine("<codAgencia>" + dadosMDFe.reinfPagamento["ag_banco"].ToString().Trim() + "</codAgencia>");
                                }
                                if (dadosMDFe.reinfPagamento["cnpj_inst"].ToString().Trim() != "")
                                {
                                    // The payment institution's CNPJ is padded to 14 digits with
                                    // no validity test.
                                    sw.WriteLine("<CNPJIPEF>" + dadosMDFe.reinfPagamento["cnpj_inst"].ToString().Trim().PadLeft(14, '0') + "</CNPJIPEF>");
                                }

                                sw.WriteLine("</infBanc>");

                                sw.WriteLine("</infPag>");

                            } while (dadosMDFe.reinfPagamento.Read());
                        }
                     }
                     else
                     {
                         // Same infPag output as above, starting from the current row. Inside it
                         // the component and instalment loops start without a Read, because the
                         // bBancoInformix side of each || is true.
                         do
                         {
                             if (dadosMDFe.reinfPagamento["seq_PagFrete"].ToString().Trim() != "")
                             {
                                 seq_pagamento = System.Convert.ToInt32(dadosMDFe.reinfPagamento["seq_PagFrete"].ToString().Trim());
                             }

                             sw.WriteLine("<infPag>");

                             if (dadosMDFe.reinfPagamento["xNome"].ToString().Trim() != "")
                             {
                                 sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(dadosMDFe.reinfPagamento["xNome"].ToString().Trim()) + "</xNome>");
                             }

                             if (Genericos.ValidaCNPJ(dadosMDFe.reinfPagamento["cpf_cnpj"].ToString().Trim()))
                             {
                                 sw.WriteLine("<CNPJ>" + dadosMDFe.reinfPagamento["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                             }
                             else if (Genericos.ValidaCPF(dadosMDFe.reinfPagamento["cpf_cnpj"].ToString().Trim()))
                             {
                                 sw.WriteLine("<CPF>" + dadosMDFe.reinfPagamento["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                             }
                             else if (dadosMDFe.reinfPagamento["id_estrang"].ToString().Trim() != "")
                             {
                                 sw.WriteLine("<idEstrangeiro>" + dadosMDFe.reinfPagamento["id_estrang"].ToString().Trim() + "</idEstrangeiro>");
                             }

                             //--------------------------------------------------------------------------
                             if (dadosMDFe.reCompPag.HasRows)
                             {
                                 if (!dadosMDFe.bBancoInformix && dadosMDFe.reCompPag.Read() || dadosMDFe.bBancoInformix)
                                 {
                                     do
                                     {
                                         EmissorMDFe.Entidades.TmdfeCompPag.CompPagamento comppag =
                                             new EmissorMDFe.Entidades.TmdfeCompPag.CompPagamento();

                                         if (dadosMDFe.reCompPag["seq_PagFrete"].ToString().Trim() != "")
                                         {
                                             comppag.seq_pagfrete =
                                                 System.Convert.ToInt32(dadosMDFe.reCompPag["seq_PagFrete"].ToString().Trim());
                                         }
                                         if (dadosMDFe.reCompPag["tpComp"].ToString().Trim() != "")
                                         {
                                             string stpcomp = dadosMDFe.reCompPag["tpComp"].ToString().Trim();
                                             if (stpcomp.Length == 1)
                                             {
                                                 stpcomp = "0" + stpcomp;
                                             }
                                             comppag.tpcomp = stpcomp;
                                         }
                                         if (dadosMDFe.reCompPag["desc_outros"].ToString().Trim() != "")
                                         {
                                             comppag.desc_outros = dadosMDFe.reCompPag["desc_outros"].ToString().Trim();
                                         }
                                         if (dadosMDFe.reCompPag["vComp"].ToString().Trim() != "")
                                         {
                                             comppag.valor_comp = Genericos.retSQLDecimal(dadosMDFe.reCompPag["vComp"].ToString().Trim());
                                         }

                                         listacomppag.Add(comppag);

                                     } while (dadosMDFe.reCompPag.Read());
                                 }

                                 for (int i = 0; i < listacomppag.Count; i++)
                                 {
                                     if (listacomppag[i].seq_pagfrete == seq_pagamento)
                                     {
                                         sw.WriteLine("<Comp>");

                                         sw.WriteLine("<tpComp>" + listacomppag[i].tpcomp + "</tpComp>");
                                         sw.WriteLine("<vComp>" + listacomppag[i].valor_comp + "</vComp>");

                                         if (listacomppag[i].desc_outros != null)
                                             sw.WriteLine("<xComp>" + System.Security.SecurityElement.Escape(listacomppag[i].desc_outros) + "</xComp>");

                                         sw.WriteLine("</Comp>");
                                     }
                                 }
                             }
                             //--------------------------------------------------------------------------

                             if (dadosMDFe.reinfPagamento["vContrato"].ToString().Trim() != "")
                             {
                                 sw.WriteLine("<vContrato>" + Genericos.retSQLDecimal(dadosMDFe.reinfPagamento["vContrato"].ToString().Trim()) + "</vContrato>");
                             }
                             if (dadosMDFe.reinfPagamento["tpForPag"].ToString().Trim() != "")
                             {
                                 sw.WriteLine("<indPag>" + dadosMDFe.reinfPagamento["tpForPag"].ToString().Trim() + "</indPag>");
                             }

                             //--------------------------------------------------------------------------
                             if (dadosMDFe.reParcelaPag.HasRows)
                             {
                                 if (!dadosMDFe.bBancoInformix && dadosMDFe.reParcelaPag.Read() || dadosMDFe.bBancoInformix)
                                 {
                                     do
                                     {
                                         EmissorMDFe.Entidades.TmdfeParcelaFrete.ParcelaFrete parcela =
                                             new EmissorMDFe.Entidades.TmdfeParcelaFrete.ParcelaFrete();

                                         if (dadosMDFe.reParcelaPag["seq_PagFrete"].ToString().Trim() != "")
                                         {
                                             parcela.seq_pagamentofrete =
                                                 System.Convert.ToInt32(dadosMDFe.reParcelaPag["seq_PagFrete"].ToString().Trim());
                                         }
                                         if (dadosMDFe.reParcelaPag["num_parc"].ToString().Trim() != "")
                                         {
                                             string snumparcela = dadosMDFe.reParcelaPag["num_parc"].ToString().Trim();
                                             if (snumparcela.Length == 1)
                                             {
                                                 snumparcela = "00" + snumparcela;
                                             }
                                             else if (snumparcela.Length == 2)
                                             {
                                                 snumparcela = "0" + snumparcela;
                                             }
                                             parcela.numero_parcela = snumparcela;
                                         }
                                         if (dadosMDFe.reParcelaPag["dt_vencimento"].ToString().Trim() != "")
                                         {
                                             string data = Genericos.ConvertData(dadosMDFe.reParcelaPag["dt_vencimento"].ToString().Trim());
                                             parcela.data_vencimento = Genericos.ConverteData(data);
                                         }
                                         if (dadosMDFe.reParcelaPag["vParcPag"].ToString().Trim() != "")
                                         {
                                             parcela.valor_parcela = Genericos.retSQLDecimal(dadosMDFe.reParcelaPag["vParcPag"].ToString().Trim());
                                         }

                                         listaparcelas.Add(parcela);

                                     } while (dadosMDFe.reParcelaPag.Read());
                                 }

                                 for (int i = 0; i < listaparcelas.Count; i++)
                                 {
                                     if (listaparcelas[i].seq_pagamentofrete == seq_pagamento)
                                     {
                                         sw.WriteLine("<infPrazo>");

                                         sw.WriteLine("<nParcela>" + listaparcelas[i].numero_parcela + "</nParcela>");
                                         sw.WriteLine("<dVenc>" + listaparcelas[i].data_vencimento + "</dVenc>");
                                         sw.WriteLine("<vParcela>" + listaparcelas[i].valor_parcela + "</vParcela>");

                                         sw.WriteLine("</infPrazo>");
                                     }
                                 }
                             }
                             //--------------------------------------------------------------------------

                             sw.WriteLine("<infBanc>");

                             if (dadosMDFe.reinfPagamento["num_banco"].ToString().Trim() != "")
                             {
                                 sw.WriteLine("<codBanco>" + dadosMDFe.reinfPagamento["num_banco"].ToString().Trim() + "</codBanco>");
                             }
                             if (dadosMDFe.reinfPagamento["ag_banco"].ToString().Trim() != "")
                             {
                                 sw.WriteLine("<codAgencia>" + dadosMDFe.reinfPagamento["ag_banco"].ToString().Trim() + "</codAgencia>");
                             }
                             if (dadosMDFe.reinfPagamento["cnpj_inst"].ToString().Trim() != "")
                             {
                                 sw.WriteLine("<CNPJIPEF>" + dadosMDFe.reinfPagamento["cnpj_inst"].ToString().Trim().PadLeft(14, '0') + "</CNPJIPEF>");
                             }

                             sw.WriteLine("</infBanc>");

                             sw.WriteLine("</infPag>");

                         } while (dadosMDFe.reinfPagamento.Read());
                     }
               }

                //FIM INFORMACOES TAG ANTT
                //----------------------------------------------------------

               sw.WriteLine("</infANTT>");

               //INFORMACOES DO VEICULO TRACAO A QUE ESTAO VINCULADOS OS RESPONSAVEIS
               if (bTemVeicTracao)
               {
                  // veicTracao comes from the traction row made current during validation.
                  // ValidaDadosEnvio has already rejected an empty placa, tara, tpRod, tpCar or
                  // uf, so those are written without checks. tpRod and tpCar are padded to two
                  // characters, so 3 becomes 03.
                  sw.WriteLine("<veicTracao>");

                  //CODIGO INTERNO DO VEICULO
                  if (dadosMDFe.reTracao["cInt"].ToString().Trim() != "")
                  {
                     sw.WriteLine("<cInt>" + dadosMDFe.reTracao["cInt"].ToString().Trim() + "</cInt>");
                  }

                  //PLACA DO VEICULO
                  sw.WriteLine("<placa>" + dadosMDFe.reTracao["placa"].ToString().Trim() + "</placa>");

                  // RENAVAM, capKG and capM3 are optional and are left out when empty.
                  if (!dadosMDFe.reTracao["renavam"].ToString().Trim().Equals(""))
                     sw.WriteLine("<RENAVAM>" + dadosMDFe.reTracao["renavam"].ToString().Trim() + "</RENAVAM>");

                  sw.WriteLine("<tara>" + dadosMDFe.reTracao["tara"].ToString().Trim() + "</tara>");

                  //CAPACIDADE DE CARGA EM QUILOS
                  if (!dadosMDFe.reTracao["capkg"].ToString().Trim().Equals(""))
                     sw.WriteLine("<capKG>" + dadosMDFe.reTracao["capkg"].ToString().Trim() + "</capKG>");

                  if (!dadosMDFe.reTracao["capm3"].ToString().Trim().Equals(""))
                     sw.WriteLine("<capM3>" + dadosMDFe.reTracao["capm3"].ToString().Trim() + "</capM3>");

                  //PROPRIETARIO DO VEICULO
                  if (dadosMDFe.reProp.HasRows)
                  {
                      if (!dadosMDFe.bBancoInformix)
                      {
                          // Only the first owner row is used: there is no loop, so further rows in
                          // reProp are never read.
                          if (dadosMDFe.reProp.Read())
                          {
                              sw.WriteLine("<prop>");

                              // cnpj_cpf is always written as a CNPJ padded to 14, without the
                              // CNPJ/CPF test used elsewhere, and IE is written as an empty
                              // element.
                              sw.WriteLine("<CNPJ>" + dadosMDFe.reProp["cnpj_cpf"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                              sw.WriteLine("<RNTRC>" + dadosMDFe.reProp["RNTRC"].ToString().Trim() + "</RNTRC>");
                              sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(dadosMDFe.reProp["xNome"].ToString().Trim()) + "</xNome>");
                              sw.WriteLine("<IE/>");
                              sw.WriteLine("<UF>" + dadosMDFe.reProp["UF"].ToString().Trim() + "</UF>");
                              sw.WriteLine("<tpProp>" + dadosMDFe.reProp["tpProp"].ToString().Trim() + "</tpProp>");

                              sw.WriteLine("</prop>");
                          }
                      }
                      else
                      {
                          // Same owner output on the bBancoInformix path, taken from the current
                          // row.
                          sw.WriteLine("<prop>");

                          sw.WriteLine("<CNPJ>" + dadosMDFe.reProp["cnpj_cpf"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                          sw.WriteLine("<RNTRC>" + dadosMDFe.reProp["RNTRC"].ToString().Trim() + "</RNTRC>");
                          sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(dadosMDFe.reProp["xNome"].ToString().Trim()) + "</xNome>");
                          sw.WriteLine("<IE/>");
                          sw.WriteLine("<UF>" + dadosMDFe.reProp["UF"].ToString().Trim() + "</UF>");
                          sw.WriteLine("<tpProp>" + dadosMDFe.reProp["tpProp"].ToString().Trim() + "</tpProp>");

                          sw.WriteLine("</prop>");
                      }
                  }

                  //CONDUTOR DO VEICULO
                  if (bTemCondutor)
                  {
                      // Writes the driver row made current during validation, then each further
                      // row, one condutor per row. The driver's name is escaped and the CPF is
                      // padded to 11 digits.
                      do
                      {
                         sw.WriteLine("<condutor>");
                           sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(dadosMDFe.reCondutor["xNome"].ToString().Trim()) + "</xNome>");
                           sw.WriteLine("<CPF>" + dadosMDFe.reCondutor["CPF"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                         sw.WriteLine("</condutor>");
                      } while (dadosMDFe.reCondutor.Read());
                  }

                  //TIPO DE RODADO
                  sw.WriteLine("<tpRod>" + dadosMDFe.reTracao["tpRod"].ToString().Trim().PadLeft(2, '0') + "</tpRod>");
                  //TIPO DE CARROCERIA
                  sw.WriteLine("<tpCar>" + dadosMDFe.reTracao["tpCar"].ToString().Trim().PadLeft(2, '0') + "</tpCar>");
                  //UF LICENCIAMENTO
                  sw.WriteLine("<UF>" + dadosMDFe.reTracao["UF"].ToString().Trim() + "</UF>");

                  sw.WriteLine("</veicTracao>");
               }

               //INFORMACOES DO VEICULO REBOQUE A QUE ESTÃO VINCULADOS OS RESPONSAVEIS
               if (dadosMDFe.reVeicReboque.HasRows)
               {
                  // Each trailer row becomes one veicReboque with the same optional fields as the
                  // traction vehicle. Its owner group appears only when cpf_cnpj has a value. The
                  // trailer's own UF comes from ufveic, while the owner's UF comes from the UF
                  // column.
                  if (!dadosMDFe.bBancoInformix)
                  {
                      if (dadosMDFe.reVeicReboque.Read())
                      {
                          do
                          {
                              sw.WriteLine("<veicReboque>");
                              //CODIGO INTERNO DO VEICULO
                              if (dadosMDFe.reVeicReboque["cInt"].ToString().Trim() != "")
                              {
                                  sw.WriteLine("<cInt>" + dadosMDFe.reVeicReboque["cInt"].ToString().Trim() + "</cInt>");
                              }
                              //PLACA DO VEICULO
                              sw.WriteLine("<placa>" + dadosMDFe.reVeicReboque["placa"].ToString().Trim() + "</placa>");

                              if (!dadosMDFe.reVeicReboque["renavam"].ToString().Trim().Equals(""))
                                  sw.WriteLine("<RENAVAM>" + dadosMDFe.reVeicReboque["renavam"].ToString().Trim() + "</RENAVAM>");

                              sw.WriteLine("<tara>" + dadosMDFe.reVeicReboque["tara"].ToString().Trim() + "</tara>");

                              //CAPACIDADE DE CARGA EM QUILOS
                              if (!dadosMDFe.reVeicReboque["capkg"].ToString().Trim().Equals(""))
                                  sw.WriteLine("<capKG>" + dadosMDFe.reVeicReboque["capkg"].ToString().Trim() + "</capKG>");

                              if (!dadosMDFe.reVeicReboque["capm3"].ToString().Trim().Equals(""))
                                  sw.WriteLine("<capM3>" + dadosMDFe.reVeicReboque["capm3"].ToString().Trim() + "</capM3>");

                              //PROPRIETARIO DO VEICULO
                              if (!dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim().Equals(""))
                              {
                                  sw.WriteLine("<prop>");

                                  // The owner is tested as CNPJ, then CPF. Unlike the traction
                                  // owner, IE here is filled from the ie column.
                                  if (Genericos.ValidaCNPJ(dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim()))
                                  {
                                      sw.WriteLine("<CNPJ>" + dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                                  }
                                  else if (Genericos.ValidaCPF(dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim()))
                                  {
                                      sw.WriteLine("<CPF>" + dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                                  }

                                  sw.WriteLine("<RNTRC>" + dadosMDFe.reVeicReboque["RNTRC"].ToString().Trim() + "</RNTRC>");
                                  sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(dadosMDFe.reVeicReboque["xNome"].ToString().Trim()) + "</xNome>");
                                  sw.WriteLine("<IE>" + dadosMDFe.reVeicReboque["ie"].ToString().Trim() + "</IE>");
                                  sw.WriteLine("<UF>" + dadosMDFe.reVeicReboque["UF"].ToString().Trim() + "</UF>");
                                  sw.WriteLine("<tpProp>" + dadosMDFe.reVeicReboque["tpProp"].ToString().Trim() + "</tpProp>");

                                  sw.WriteLine("</prop>");
                              }

                              // tpCar is padded to two characters, so 2 becomes 02.
                              sw.WriteLine("<tpCar>" + dadosMDFe.reVeicReboque["tpCar"].ToString().Trim().PadLeft(2, '0') + "</tpCar>");
                              sw.WriteLine("<UF>" + dadosMDFe.reVeicReboque["ufveic"].ToString().Trim() + "</UF>");

                              sw.WriteLine("</veicReboque>");

                          } while (dadosMDFe.reVeicReboque.Read());
                      }
                  }
                  else
                  {
                      // Same trailer output, starting from the current row with no initial Read.
                      do
                      {
                          sw.WriteLine("<veicReboque>");
                          //CODIGO INTERNO DO VEICULO
                          if (dadosMDFe.reVeicReboque["cInt"].ToString().Trim() != "")
                          {
                              sw.WriteLine("<cInt>" + dadosMDFe.reVeicReboque["cInt"].ToString().Trim() + "</cInt>");
                          }
                          //PLACA DO VEICULO
                          sw.WriteLine("<placa>" + dadosMDFe.reVeicReboque["placa"].ToString().Trim() + "</placa>");

                          if (!dadosMDFe.reVeicReboque["renavam"].ToString().Trim().Equals(""))
                              sw.WriteLine("<RENAVAM>" + dadosMDFe.reVeicReboque["renavam"].ToString().Trim() + "</RENAVAM>");

                          sw.WriteLine("<tara>" + dadosMDFe.reVeicReboque["tara"].ToString().Trim() + "</tara>");

                          //CAPACIDADE DE CARGA EM QUILOS
                          if (!dadosMDFe.reVeicReboque["capkg"].ToString().Trim().Equals(""))
                              sw.WriteLine("<capKG>" + dadosMDFe.reVeicReboque["capkg"].ToString().Trim() + "</capKG>");

                          if (!dadosMDFe.reVeicReboque["capm3"].ToString().Trim().Equals(""))
                              sw.WriteLine("<capM3>" + dadosMDFe.reVeicReboque["capm3"].ToString().Trim() + "</capM3>");

                          //PROPRIETARIO DO VEICULO
                          if (!dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim().Equals(""))
                          {
                              sw.WriteLine("<prop>");

                              if (Genericos.ValidaCNPJ(dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim()))
                              {
                                  sw.WriteLine("<CNPJ>" + dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                              }
                              else if (Genericos.ValidaCPF(dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim()))
                              {
                                  sw.WriteLine("<CPF>" + dadosMDFe.reVeicReboque["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                              }

                              sw.WriteLine("<RNTRC>" + dadosMDFe.reVeicReboque["RNTRC"].ToString().Trim() + "</RNTRC>");
                              sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(dadosMDFe.reVeicReboque["xNome"].ToString().Trim()) + "</xNome>");
                              sw.WriteLine("<IE>" + dadosMDFe.reVeicReboque["ie"].ToString().Trim() + "</IE>");
                              sw.WriteLine("<UF>" + dadosMDFe.reVeicReboque["UF"].ToString().Trim() + "</UF>");
                              sw.WriteLine("<tpProp>" + dadosMDFe.reVeicReboque["tpProp"].ToString().Trim() + "</tpProp>");

                              sw.WriteLine("</prop>");
                          }

                          sw.WriteLine("<tpCar>" + dadosMDFe.reVeicReboque["tpCar"].ToString().Trim().PadLeft(2, '0') + "</tpCar>");
                          sw.WriteLine("<UF>" + dadosMDFe.reVeicReboque["ufveic"].ToString().Trim() + "</UF>");

                          sw.WriteLine("</veicReboque>");

                      } while (dadosMDFe.reVeicReboque.Read());
                  }
               }

               //CODIGO AGENTE PORTO (Código do Porto de Origem)
               //Grupo de informações de preenchimento obrigatório 
               //para operações porta a porta com percurso Rodoviário/Aquaviário/Rodoviário 
               //ou para operações de transbordo.
               if (!dadosMDFe.reTracao["codAgPorto"].ToString().Trim().Equals(""))
                  sw.WriteLine("<codAgPorto>" + dadosMDFe.reTracao["codAgPorto"].ToString().Trim().PadLeft(16, '0') + "</codAgPorto>");

               // codAgPorto, just above, is read from the traction row, padded to 16 characters
               // and written only when present. The fragment closes here.
               sw.WriteLine("</rodo>");

               // Flushing moves the writer's buffered text into the stream so that the read-back
               // sees all of it.
               sw.Flush();

               StreamReader sr = new StreamReader(st, System.Text.Encoding.UTF8);
               // Writing left the stream positioned at its end, so it is rewound before ReadToEnd.
               st.Seek(0, SeekOrigin.Begin);
               psXml = sr.ReadToEnd();

               // The fragment is logged before any check, so the log holds it even when parsing or
               // validation fails.
               Genericos.GravaLog(" - xml infModal - rodo: ");
               Genericos.GravaLog(psXml);

               XmlDocument doc = new XmlDocument();
               try
               {
                   // Parsing first turns malformed text into a psErro message; otherwise the
                   // schema check would never be reached.
                   doc.LoadXml(psXml);
               }
               catch (Exception e)
               {
                   psErro = "Erro ao carregar rodo: \n" + e.Message;
                   Genericos.GravaLog(psErro);
                   return false;
               }

               try
               {
                   // ValidadorXml signals a schema failure by throwing, and the exception's
                   // message becomes psErro.
                   ValidadorXml.ValidaXML("http://www.portalfiscal.inf.br/mdfe", "mdfeModalRodoviario_v3.00.xsd", doc);
               }
               catch (Exception e)
               {
                   psErro = e.Message;
                   Genericos.GravaLog(psErro);
                   return false;
               }
            }
            catch (Exception e)
            {
               // Unexpected errors leave psErro as it was and are only logged. The partial
               // fragment is read back from the same stream so the log shows how far writing got.
               Genericos.GravaLog("Erro ValidaXmlRodo(): " + e.ToString());

               sw.Flush();

               StreamReader sr = new StreamReader(st, System.Text.Encoding.UTF8);
               st.Seek(0, SeekOrigin.Begin);
               psXml = sr.ReadToEnd();

               Genericos.GravaLog("xml gerado: \n" + psXml);

               return false;
            }

            return true;
        }

        /// <summary>
        /// On the non-bBancoInformix path this returns true whatever the reader holds, leaving the
        /// infDoc loop to depend on where ValidaDadosEnvio and earlier iterations left reNFe. On
        /// the bBancoInformix path it returns the reader's HasRows.
        /// </summary>
        private bool HasRowsDbDataReader(System.Data.Common.DbDataReader dbdata)
        {
           if (!dadosMDFe.bBancoInformix)
           {
              return true;
           }
           else
           {
              if (dbdata.HasRows)
              {
                 return true;
              }
              else
              {
                 return false;
              }
           }
        }

        // Whether each unit or seal reader of the non-Informix branch stands on a row: its first
        // use reads the first row, and each NF-e's loop leaves the row of the next NF-e current.
        private Dictionary<DbDataReader, bool> linhaAtual = new Dictionary<DbDataReader, bool>();

        /// <summary>
        /// Reads the first row of a reader the first time it is asked and remembers the result;
        /// later calls return the stored flag without reading again. The unit and seal loops store
        /// each Read result back into linhaAtual. A reader stopped on a row of a later NF-e
        /// therefore reports true and resumes on that row, while an exhausted reader reports false.
        /// Entries are keyed by reader instance, so the readers of a new DadosMDFe start without
        /// entries.
        /// </summary>
        private bool TemLinha(DbDataReader dbdata)
        {
            if (!linhaAtual.ContainsKey(dbdata))
                linhaAtual[dbdata] = dbdata.Read();
            return linhaAtual[dbdata];
        }
       
        /// <summary>
        /// Sends the manifest. Returns true when the answer was received and its XML and history
        /// stored; pnRec then holds the receipt number from infRec. Validation, schema, signing and
        /// storage failures return false with psErro set. Exceptions and send failures return false
        /// and are only logged. Signing success is judged by psErro being empty, and nothing before
        /// signing writes psErro on a successful path, so callers must pass psErro in as an empty
        /// string.
        /// </summary>
        public bool envia(ref string pnRec, ref string psErro)
        {
            Stream st = null;
            StreamWriter sw = null;
            // Holds the road fragment first, and later the whole message text read back for
            // parsing.
            string xmlRodo = "";

            try
            {
                // A fresh DadosMDFe is created on every call, so each send reads the database
                // again, and the components and instalments are cached anew.
                dadosMDFe = new DadosMDFe(idMDFe);
                listacomppag.Clear();
                listaparcelas.Clear();

                // Must run before any writing: it moves several readers onto their first row and
                // sets the flags that choose the blocks below. On failure nothing is written and
                // psErro holds the collected messages.
                if (!ValidaDadosEnvio(ref psErro))
                {
                    return false;
                }

                st = new MemoryStream(512000);
                sw = new StreamWriter(st, System.Text.Encoding.UTF8);

                // The message is written as text, one element per line, and is parsed into an
                // XmlDocument only at the end, for signing and validation.
                sw.WriteLine("<enviMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\">");

                // The batch id reuses the manifest's idMDFe column.
                sw.WriteLine("<idLote>" + dadosMDFe.reMdfe["idMDFe"].ToString() + "</idLote>");

                sw.WriteLine("<MDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\">");

                // The Id attribute, MDFe followed by the trimmed access key, is the reference
                // AssinaXML uses later to sign this element.
                sw.WriteLine("<infMDFe Id=\"MDFe" + dadosMDFe.reMdfe["ChaveAcesso"].ToString().Trim() + "\" versao=\"3.00\">");

                // Identificação
                sw.WriteLine("<ide>");

                //Código do estado emitente
                sw.WriteLine("<cUF>" + Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf) + "</cUF>");

                //Ambiente 1 - Produção 2 - Homologação
                sw.WriteLine("<tpAmb>" + dadosMDFe.reParam["tpAmb"].ToString().Trim() + "</tpAmb>");

                // tpEmit is written as stored; ValidaDadosEnvio used the same value to choose
                // between NF-e and CT-e keys.
                sw.WriteLine("<tpEmit>" + dadosMDFe.reMdfe["tpEmit"].ToString().Trim() + "</tpEmit>");

                //Modelo do Manifesto - 58
                sw.WriteLine("<mod>58</mod>");

                sw.WriteLine("<serie>" + dadosMDFe.reMdfe["serie"].ToString().Trim() + "</serie>");
                sw.WriteLine("<nMDF>" + dadosMDFe.reMdfe["numero"].ToString().Trim() + "</nMDF>");
                // cMDF is the idmdfe value padded to 8 digits, so 1234 becomes 00001234.
                sw.WriteLine("<cMDF>" + dadosMDFe.reMdfe["idmdfe"].ToString().Trim().PadLeft(8, '0') + "</cMDF>");
                // cDV is the character at index 43, the 44th, of the untrimmed access key. A key
                // shorter than 44 characters makes Substring throw into the outer handler, which
                // returns false.
                sw.WriteLine("<cDV>" + dadosMDFe.reMdfe["ChaveAcesso"].ToString().Substring(43, 1) + "</cDV>");

                //Tipo de Transporte - 1 - Rodoviario
                sw.WriteLine("<modal>" + dadosMDFe.reMdfe["modal"].ToString().Trim() + "</modal>");

                // The date and hour columns are combined by Genericos.ConverteDataHoradh, and the
                // text returned by Genericos.CalculaUTC is appended directly to form dhEmi.
                string sDhEmi = Genericos.ConverteDataHoradh(dadosMDFe.reMdfe["dEmi"].ToString(), dadosMDFe.reMdfe["hEmi"].ToString());
                sw.WriteLine("<dhEmi>" + sDhEmi + Genericos.CalculaUTC() + "</dhEmi>");

                //Forma de Emissão 1 - Normal
                sw.WriteLine("<tpEmis>" + dadosMDFe.reMdfe["tpEmis"].ToString() + "</tpEmis>");

                //Processo - 0=AplicativoProprio
                sw.WriteLine("<procEmi>0</procEmi>");

                //Versao Aplicativo
                sw.WriteLine("<verProc>3.0</verProc>");
                
                //UF Carregamento - UF de início da prestação do serviço de transporte
                sw.WriteLine("<UFIni>" + dadosMDFe.reMdfe["UFIni"].ToString() + "</UFIni>");

                //UF Destino - UF do fim da prestação do serviço de transporte
                sw.WriteLine("<UFFim>" + dadosMDFe.reMdfe["UFFim"].ToString() + "</UFFim>");

                //Rota - Informações do Município de Carregamento do MDF-e
                if (dadosMDFe.reMunCarrega.HasRows)
                {
                   if (!dadosMDFe.bBancoInformix)
                   {
                       // Each loading municipality row becomes one infMunCarrega; code and name
                       // are trimmed but not escaped.
                       if (dadosMDFe.reMunCarrega.Read())
                       {
                           do
                           {
                               sw.WriteLine("<infMunCarrega>");

                               sw.WriteLine("<cMunCarrega>" + dadosMDFe.reMunCarrega["cMunCarrega"].ToString().Trim() + "</cMunCarrega>");
                               sw.WriteLine("<xMunCarrega>" + dadosMDFe.reMunCarrega["xMunCarrega"].ToString().Trim() + "</xMunCarrega>");

                               sw.WriteLine("</infMunCarrega>");

                           } while (dadosMDFe.reMunCarrega.Read());
                       }
                   }
                   else
                   {
                       // Same loading municipality output, starting from the current row.
                       do
                       {
                           sw.WriteLine("<infMunCarrega>");

                           sw.WriteLine("<cMunCarrega>" + dadosMDFe.reMunCarrega["cMunCarrega"].ToString().Trim() + "</cMunCarrega>");
                           sw.WriteLine("<xMunCarrega>" + dadosMDFe.reMunCarrega["xMunCarrega"].ToString().Trim() + "</xMunCarrega>");

                           sw.WriteLine("</infMunCarrega>");

                       } while (dadosMDFe.reMunCarrega.Read());
                   }
                }

                //Informações do percurso do MDF-e
                if(dadosMDFe.rePercurso.HasRows)
                {
                   if (!dadosMDFe.bBancoInformix)
                   {
                       // Each route row becomes one infPercurso holding a single UFPer, in reader
                       // order.
                       if (dadosMDFe.rePercurso.Read())
                       {
                           do
                           {
                               sw.WriteLine("<infPercurso>");

                               sw.WriteLine("<UFPer>" + dadosMDFe.rePercurso["UFPer"].ToString() + "</UFPer>");

                               sw.WriteLine("</infPercurso>");

                           } while (dadosMDFe.rePercurso.Read());
                       }
                   }
                   else
                   {
                       do
                       {
                           sw.WriteLine("<infPercurso>");

                           sw.WriteLine("<UFPer>" + dadosMDFe.rePercurso["UFPer"].ToString() + "</UFPer>");

                           sw.WriteLine("</infPercurso>");

                       } while (dadosMDFe.rePercurso.Read());
                   }
                }

                //Indicador de MDF-e emitido no Canal Verde
                if (dadosMDFe.reMdfe["indcanalverde"].ToString().Trim() == "1")
                    sw.WriteLine("<indCanalVerde>" + dadosMDFe.reMdfe["indcanalverde"].ToString().Trim() + "</indCanalVerde>");
                //----------------------------------------

                sw.WriteLine("</ide>");
                //----------------------------------------

                //Identificação do Emitente - transportadora
                sw.WriteLine("<emit>");

                // Emitter data come from Genericos.dadosEmitente, not from the readers. The CNPJ
                // is padded to 14 digits and the free-text fields are escaped.
                sw.WriteLine("<CNPJ>" + Genericos.dadosEmitente.Cnpj.Trim().PadLeft(14, '0') + "</CNPJ>");
                sw.WriteLine("<IE>" + Genericos.dadosEmitente.InscricaoEstadual.Trim() + "</IE>");
                sw.WriteLine("<xNome>" + System.Security.SecurityElement.Escape(Genericos.dadosEmitente.RazaoSocial.Trim()) + "</xNome>");

                // xFant and, further down, email are optional and are left out when blank.
                if (Genericos.dadosEmitente.Fantasia.Trim() != "")
                    sw.WriteLine("<xFant>" + System.Security.SecurityElement.Escape(Genericos.dadosEmitente.Fantasia.Trim()) + "</xFant>");

                //Endereco Emitente - transportadora

                sw.WriteLine("<enderEmit>");

                sw.WriteLine("<xLgr>" + System.Security.SecurityElement.Escape(Genericos.dadosEmitente.Endereco.Trim()) + "</xLgr>");
                sw.WriteLine("<nro>" + System.Security.SecurityElement.Escape(Genericos.dadosEmitente.Numero.Trim()) + "</nro>");
                sw.WriteLine("<xBairro>" + System.Security.SecurityElement.Escape(Genericos.dadosEmitente.Bairro.Trim()) + "</xBairro>");
                // cMun and UF are written as they are, without trimming or escaping.
                sw.WriteLine("<cMun>" + Genericos.dadosEmitente.MunicipioCod + "</cMun>");
                sw.WriteLine("<xMun>" + System.Security.SecurityElement.Escape(Genericos.dadosEmitente.MunicipioDes.Trim()) + "</xMun>");
                sw.WriteLine("<UF>" + Genericos.dadosEmitente.Uf + "</UF>");

                if (Genericos.dadosEmitente.Email.Trim() != "")
                    sw.WriteLine("<email>" + System.Security.SecurityElement.Escape(Genericos.dadosEmitente.Email.Trim()) + "</email>");

                //----------------------------------------

                sw.WriteLine("</enderEmit>");

                sw.WriteLine("</emit>");
                //----------------------------------------
                if (bTemRodo == true)
                {
                    // infModal is opened here and closed only if ValidaXmlRodo succeeds; on
                    // failure envia returns at once, with psErro as ValidaXmlRodo left it.
                    sw.WriteLine("<infModal versaoModal=\"3.00\">");

                    if (!ValidaXmlRodo(ref xmlRodo, ref psErro))
                    {
                        return false;
                    }

                    // The fragment is inserted as text. Its own xmlns repeats the default
                    // namespace already in scope, so once parsed it stays in the MDF-e namespace.
                    sw.WriteLine(xmlRodo);

                    sw.WriteLine("</infModal>");
                }

                //Grupo de Informações dos CTe/NF-e e Seguradoras
                sw.WriteLine("<infDoc>");

                //Grupo de Informações dos Documentos CT-e/NF-e: informações dos documentos vinculados ao Manifesto
                //Informações dos Municípios de Descarregamento
                if (dadosMDFe.reMunDescarga.HasRows)
                {
                    // Each unloading municipality opens an infMunDescarga and takes its documents
                    // from reNFe, which is never rewound. The inner loop writes documents while
                    // their cMunDescarga equals the current municipality and stops on the first
                    // one that differs, leaving it current for the next municipality. Both readers
                    // must therefore list municipalities in the same order. Example:
                    // municipalities A, B and documents (A,k1), (A,k2), (B,k3). A gets k1 and k2
                    // and stops on k3; B writes k3, and Read then ends the reader.
                    if (!dadosMDFe.bBancoInformix && dadosMDFe.reMunDescarga.Read() || dadosMDFe.bBancoInformix)
                    {
                        do
                        {
                            sw.WriteLine("<infMunDescarga>");

                            sw.WriteLine("<cMunDescarga>" + dadosMDFe.reMunDescarga["cMunDescarga"].ToString().Trim() + "</cMunDescarga>");
                            sw.WriteLine("<xMunDescarga>" + dadosMDFe.reMunDescarga["xMunDescarga"].ToString().Trim() + "</xMunDescarga>");

                            //Grupo de Informações dos Documentos Fiscais(CT-e/NF-e) vinculados ao Manifesto
                            //NFe/CTe
                            //--------------------------------------------------------------------------
                            do
                            {
                                // HasRowsDbDataReader returns true on the non-bBancoInformix path,
                                // so there this test depends only on the two flags.
                                if ((bTemNFe || bTemCTe) && HasRowsDbDataReader(dadosMDFe.reNFe))
                                {

                                   // A mismatch breaks out without calling Read; that is what
                                   // keeps the row for the next municipality.
                                   if (dadosMDFe.reNFe["cMunDescarga"].ToString().Trim() == dadosMDFe.reMunDescarga["cMunDescarga"].ToString().Trim())
                                   {
                                      if (bTemNFe)
                                      {
                                          sw.WriteLine("<infNFe>");
                                          // Both kinds of key come from the chnfe column; only the
                                          // element names differ.
                                          sw.WriteLine("<chNFe>" + dadosMDFe.reNFe["chnfe"].ToString().Trim() + "</chNFe>");
                                      }
                                      else if (bTemCTe)
                                      {
                                          sw.WriteLine("<infCTe>");
                                          sw.WriteLine("<chCTe>" + dadosMDFe.reNFe["chnfe"].ToString().Trim() + "</chCTe>");
                                      }

                                      // indReentrega is written only when the column holds 1.
                                      if (dadosMDFe.reNFe["indreentrega"].ToString().Trim() == "1")
                                          sw.WriteLine("<indReentrega>" + dadosMDFe.reNFe["indreentrega"].ToString().Trim() + "</indReentrega>");


                                      // Transport units, their seals, load units and the load
                                      // units' seals come from four forward-only readers matched
                                      // to the current document by seq_nfe, so each must be
                                      // ordered like the documents. Through TemLinha and
                                      // linhaAtual, the row that stopped one document's loop is
                                      // the first one tried for the next document.
                                      if (!dadosMDFe.bBancoInformix)
                                      {
                                          if (dadosMDFe.reUnidTransp.HasRows)
                                          {
                                              if (TemLinha(dadosMDFe.reUnidTransp))
                                              {
                                                  do
                                                  {
                                                      // A unit belonging to another document ends this
                                                      // document's units with break, leaving that row
                                                      // current and its linhaAtual flag true.
                                                      if (dadosMDFe.reUnidTransp["seq_nfe"].ToString().Trim() == dadosMDFe.reNFe["seq_nfe"].ToString().Trim())
                                                      {
                                                          sw.WriteLine("<infUnidTransp>");

                                                          sw.WriteLine("<tpUnidTransp>" + dadosMDFe.reUnidTransp["tpunidtransp"].ToString().Trim() + "</tpUnidTransp>");
                                                          sw.WriteLine("<idUnidTransp>" + dadosMDFe.reUnidTransp["idunidtransp"].ToString().Trim() + "</idUnidTransp>");

                                                          //LACRES DO BALSA
                                                          if (dadosMDFe.reLacUnidTransp.HasRows)
                                                          {
                                                              if (TemLinha(dadosMDFe.reLacUnidTransp))
                                                              {
                                                                  do
                                                                  {
                                                                      // Seal rows are matched by seq_nfe alone, not by
                                                                      // unit, so the first transport unit of a document
                                                                      // writes every consecutive seal row of that
                                                                      // document.
                                                                      if (dadosMDFe.reLacUnidTransp["seq_nfe"].ToString().Trim() == dadosMDFe.reNFe["seq_nfe"].ToString().Trim())
                                                                      {
                                                                          sw.WriteLine("<lacUnidTransp>");
                                                                          sw.WriteLine("<nLacre>" + dadosMDFe.reLacUnidTransp["nlacre"].ToString().Trim() + "</nLacre>");
                                                                          sw.WriteLine("</lacUnidTransp>");
                                                                      }
                                                                      else
                                                                      {
                                                                          break;
                                                                      }

                                                                  } while (linhaAtual[dadosMDFe.reLacUnidTransp] = dadosMDFe.reLacUnidTransp.Read());
                                                              }
                                                          }
                                                          //--------------------------------------------------------------------------

                                                          //CONTAINERS
                                                          if (dadosMDFe.reUnidCarga.HasRows)
                                                          {
                                                              if (TemLinha(dadosMDFe.reUnidCarga))
                                                              {
                                                                  do
                                                                  {
                                                                      // Load units follow the same rule, and they too are
                                                                      // matched to the document rather than to the
                                                                      // transport unit.
                                                                      if (dadosMDFe.reUnidCarga["seq_nfe"].ToString().Trim() == dadosMDFe.reNFe["seq_nfe"].ToString().Trim())
                                                                      {
                                                                          sw.WriteLine("<infUnidCarga>");

                                                                          sw.WriteLine("<tpUnidCarga>" + dadosMDFe.reUnidCarga["tpunidcarga"].ToString().Trim() + "</tpUnidCarga>");
                                                                          sw.WriteLine("<idUnidCarga>" + dadosMDFe.reUnidCarga["idunidcarga"].ToString().Trim() + "</idUnidCarga>");

                                                                          //LACRES DO CONTAINER
                                                                          // Same forward-only rule as the transport unit's seals: written
                                                                          // while seq_nfe matches, the first foreign row kept for the next
                                                                          // document.
                                                                          if (dadosMDFe.reLacUnidCarga.HasRows)
                                                                          {
                                                                              if (TemLinha(dadosMDFe.reLacUnidCarga))
                                                                              {
                                                                                  do
                                                                                  {
                                                                                      if (dadosMDFe.reLacUnidCarga["seq_nfe"].ToString().Trim() == dadosMDFe.reNFe["seq_nfe"].ToString().Trim())
                                                                                      {
                                                                                          sw.WriteLine("<lacUnidCarga>");
                                                                                          sw.WriteLine("<nLacre>" + dadosMDFe.reLacUnidCarga["nlacre"].ToString().Trim() + "</nLacre>");
                                                                                          sw.WriteLine("</lacUnidCarga>");
                                                                                      }
                                                                                      else
                                                                                      {
                                                                                          break;
                                                                                      }

                                                                                  } while (linhaAtual[dadosMDFe.reLacUnidCarga] = dadosMDFe.reLacUnidCarga.Read());
                                                                              }
                                                                          }
                                                                          //--------------------------------------------------------------------------

                                                                          if (dadosMDFe.reUnidCarga["qtdrat"].ToString().Trim() != "")
                                                                          {
                                                                              // Under a comma-decimal culture such as pt-BR: 2,5
                                                                              // gives 2.5m; N3 turns it into 2,500, which converts
                                                                              // back to 2.500m with three decimals kept. ToString
                                                                              // then gives 2,500, written as 2.500. For 1234,5678,
                                                                              // N3 gives 1.234,568, the conversion drops the
                                                                              // grouping, and the result is written as 1234.568.
                                                                              decimal sqtdrat = System.Convert.ToDecimal(dadosMDFe.reUnidCarga["qtdrat"].ToString());
                                                                              sqtdrat = System.Convert.ToDecimal(sqtdrat.ToString("N3"));
                                                                              sw.WriteLine("<qtdRat>" + sqtdrat.ToString().Replace(",", ".") + "</qtdRat>");
                                                                          }

                                                                          sw.WriteLine("</infUnidCarga>");
                                                                      }
                                                                      else
                                                                      {
                                                                          break;
                                                                      }

                                                                  } while (linhaAtual[dadosMDFe.reUnidCarga] = dadosMDFe.reUnidCarga.Read());
                                                              }
                                                          }
                                                          //--------------------------------------------------------------------------

                                                          if (dadosMDFe.reUnidTransp["qtdrat"].ToString().Trim() != "")
                                                          {
                                                              // The transport unit's qtdRat gets the same
                                                              // three-decimal rounding and is written after all
                                                              // its load units.
                                                              decimal sqtdrat = System.Convert.ToDecimal(dadosMDFe.reUnidTransp["qtdrat"].ToString());
                                                              sqtdrat = System.Convert.ToDecimal(sqtdrat.ToString("N3"));
                                                              sw.WriteLine("<qtdRat>" + sqtdrat.ToString().Replace(",", ".") + "</qtdRat>");
                                                          }

                                                          sw.WriteLine("</infUnidTransp>");
                                                      }
                                                      else
                                                      {
                                                          break;
                                                      }

                                                  } while (linhaAtual[dadosMDFe.reUnidTransp] = dadosMDFe.reUnidTransp.Read());
                                              }
                                          }
                                      }
                                      else
                                      {
                                          // Same grouping without TemLinha: each reader is taken
                                          // to stand on a row whenever HasRows is true. Where the
                                          // previous document's loop ended, by its last Read or by
                                          // break, decides where the next document starts.
                                          if (dadosMDFe.reUnidTransp.HasRows)
                                          {
                                              do
                                              {
                                                  if (dadosMDFe.reUnidTransp["seq_nfe"].ToString().Trim() == dadosMDFe.reNFe["seq_nfe"].ToString().Trim())
                                                  {
                                                      sw.WriteLine("<infUnidTransp>");

                                                      sw.WriteLine("<tpUnidTransp>" + dadosMDFe.reUnidTransp["tpunidtransp"].ToString().Trim() + "</tpUnidTransp>");
                                                      sw.WriteLine("<idUnidTransp>" + dadosMDFe.reUnidTransp["idunidtransp"].ToString().Trim() + "</idUnidTransp>");

                                                      //LACRES DO BALSA
                                                      if (dadosMDFe.reLacUnidTransp.HasRows)
                                                      {
                                                          do
                                                          {
                                                              if (dadosMDFe.reLacUnidTransp["seq_nfe"].ToString().Trim() == dadosMDFe.reNFe["seq_nfe"].ToString().Trim())
                                                              {
                                                                  sw.WriteLine("<lacUnidTransp>");
                                                                  sw.WriteLine("<nLacre>" + dadosMDFe.reLacUnidTransp["nlacre"].ToString().Trim() + "</nLacre>");
                                                                  sw.WriteLine("</lacUnidTransp>");
                                                              }
                                                              else
                                                              {
                                                                  break;
                                                              }

                                                          } while (dadosMDFe.reLacUnidTransp.Read());
                                                      }
                                                      //--------------------------------------------------------------------------

                                                      //CONTAINERS
                                                      if (dadosMDFe.reUnidCarga.HasRows)
                                                      {
                                                          do
                                                          {
                                                              if (dadosMDFe.reUnidCarga["seq_nfe"].ToString().Trim() == dadosMDFe.reNFe["seq_nfe"].ToString().Trim())
                                                              {
                                                                  sw.WriteLine("<infUnidCarga>");

                                                                  sw.WriteLine("<tpUnidCarga>" + dadosMDFe.reUnidCarga["tpunidcarga"].ToString().Trim() + "</tpUnidCarga>");
                                                                  sw.WriteLine("<idUnidCarga>" + dadosMDFe.reUnidCarga["idunidcarga"].ToString().Trim() + "</idUnidCarga>");

                                                                  //LACRES DO CONTAINER
                                                                  if (dadosMDFe.reLacUnidCarga.HasRows)
                                                                  {
                                                                      do
                                                                      {
                                                                          if (dadosMDFe.reLacUnidCarga["seq_nfe"].ToString().Trim() == dadosMDFe.reNFe["seq_nfe"].ToString().Trim())
                                                                          {
                                                                              sw.WriteLine("<lacUnidCarga>");
                                                                              sw.WriteLine("<nLacre>" + dadosMDFe.reLacUnidCarga["nlacre"].ToString().Trim() + "</nLacre>");
                                                                              sw.WriteLine("</lacUnidCarga>");
                                                                          }
                                                                          else
                                                                          {
                                                                              break;
                                                                          }

                                                                      } while (dadosMDFe.reLacUnidCarga.Read());
                                                                  }
                                                                  //--------------------------------------------------------------------------

                                                                  if (dadosMDFe.reUnidCarga["qtdrat"].ToString().Trim() != "")
                                                                  {
                                                                      decimal sqtdrat = System.Convert.ToDecimal(dadosMDFe.reUnidCarga["qtdrat"].ToString());
                                                                      sqtdrat = System.Convert.ToDecimal(sqtdrat.ToString("N3"));
                                                                      sw.WriteLine("<qtdRat>" + sqtdrat.ToString().Replace(",", ".") + "</qtdRat>");
                                                                  }

                                                                  sw.WriteLine("</infUnidCarga>");
                                                              }
                                                              else
                                                              {
                                                                  break;
                                                              }

                                                          } while (dadosMDFe.reUnidCarga.Read());
                                                      }
                                                      //--------------------------------------------------------------------------

                                                      if (dadosMDFe.reUnidTransp["qtdrat"].ToString().Trim() != "")
                                                      {
                                                          decimal sqtdrat = System.Convert.ToDecimal(dadosMDFe.reUnidTransp["qtdrat"].ToString());
                                                          sqtdrat = System.Convert.ToDecimal(sqtdrat.ToString("N3"));
                                                          sw.WriteLine("<qtdRat>" + sqtdrat.ToString().Replace(",", ".") + "</qtdRat>");
                                                      }

                                                      sw.WriteLine("</infUnidTransp>");
                                                  }
                                                  else
                                                  {
                                                      break;
                                                  }

                                              } while (dadosMDFe.reUnidTransp.Read());
                                          }
                                      }

                                      // Closes whichever document element was opened above, using
                                      // the same flag.
                                      if (bTemNFe)
                                         sw.WriteLine("</infNFe>");
                                      else if (bTemCTe)
                                         sw.WriteLine("</infCTe>");
                                   }
                                   else
                                   {
                                      // A different municipality: the row stays current for the
                                      // next infMunDescarga.
                                      break;
                                   }
                                }
                                else
                                {
                                   // On the bBancoInformix path an empty reNFe ends the document
                                   // loop here.
                                   break;
                                }
                            } while (dadosMDFe.reNFe.Read());
                            //--------------------------------------------------------------------------

                            sw.WriteLine("</infMunDescarga>");

                        } while (dadosMDFe.reMunDescarga.Read());
                    }
                }
                
                sw.WriteLine("</infDoc>");

                //Seguro da Carga
                //--------------------------------------------------------------------------
                if (dadosMDFe.reSeguroCarga.HasRows)
                {
                    // Each insurance row becomes one seg holding the responsible party, the
                    // insurer, the policy number and the endorsement numbers.
                    if (!dadosMDFe.bBancoInformix && dadosMDFe.reSeguroCarga.Read() || dadosMDFe.bBancoInformix)
                    {
                        do
                        {
                            sw.WriteLine("<seg>");

                            sw.WriteLine("<infResp>");

                            sw.WriteLine("<respSeg>" + dadosMDFe.reSeguroCarga["respseg"].ToString().Trim() + "</respSeg>");

                            if (Genericos.ValidaCNPJ(dadosMDFe.reSeguroCarga["cpf_cnpj"].ToString().Trim()))
                            {
                                sw.WriteLine("<CNPJ>" + dadosMDFe.reSeguroCarga["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                            }
                            else if (Genericos.ValidaCPF(dadosMDFe.reSeguroCarga["cpf_cnpj"].ToString().Trim()))
                            {
                                sw.WriteLine("<CPF>" + dadosMDFe.reSeguroCarga["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                            }

                            sw.WriteLine("</infResp>");
                            sw.WriteLine("<infSeg>");

                            sw.WriteLine("<xSeg>" + System.Security.SecurityElement.Escape(dadosMDFe.reSeguroCarga["xseg"].ToString().Trim()) + "</xSeg>");
                            // The insurer's CNPJ is written as stored, with no padding or validity
                            // test.
                            sw.WriteLine("<CNPJ>" + dadosMDFe.reSeguroCarga["cnpj_seg"].ToString().Trim() + "</CNPJ>");

                            sw.WriteLine("</infSeg>");

                            sw.WriteLine("<nApol>" + dadosMDFe.reSeguroCarga["napol"].ToString().Trim() + "</nApol>");

                            // Endorsement rows are not matched to a policy. All of them are
                            // written under the seg in which reAverbSeg is first read, and the
                            // reader is not rewound for later policies.
                            if (dadosMDFe.reAverbSeg.HasRows)
                            {
                                if (!dadosMDFe.bBancoInformix && dadosMDFe.reAverbSeg.Read() || dadosMDFe.bBancoInformix)
                                {
                                    do
                                    {
                                        sw.WriteLine("<nAver>" + dadosMDFe.reAverbSeg["naver"].ToString().Trim() + "</nAver>");
                                    } while (dadosMDFe.reAverbSeg.Read());
                                }
                            }

                            sw.WriteLine("</seg>");

                        } while (dadosMDFe.reSeguroCarga.Read());
                    }
                }
                //--------------------------------------------------------------------------

                //Informações da Carga com Produto Predominante
                if (dadosMDFe.reProdPre.HasRows)
                {
                    // Each predominant-product row becomes one prodPred. cEAN comes from gtin and
                    // NCM from ncm, each only when present.
                    if (!dadosMDFe.bBancoInformix && dadosMDFe.reProdPre.Read() || dadosMDFe.bBancoInformix)
                    {
                        do
                        {
                            sw.WriteLine("<prodPred>");

                            //Tipo de Carga
                            sw.WriteLine("<tpCarga>" + dadosMDFe.reProdPre["tpcarga"].ToString().Trim() + "</tpCarga>");
                            sw.WriteLine("<xProd>" + System.Security.SecurityElement.Escape(dadosMDFe.reProdPre["xProd"].ToString().Trim()) + "</xProd>");

                            if (!dadosMDFe.reProdPre["gtin"].ToString().Trim().Equals(""))
                                sw.WriteLine("<cEAN>" + dadosMDFe.reProdPre["gtin"].ToString().Trim() + "</cEAN>");

                            if (!dadosMDFe.reProdPre["ncm"].ToString().Trim().Equals(""))
                                sw.WriteLine("<NCM>" + dadosMDFe.reProdPre["ncm"].ToString().Trim() + "</NCM>");

                            // infLotacao appears when at least one CEP or latitude is given for
                            // loading or unloading; a longitude alone does not trigger it. Once
                            // triggered, both location groups are written, even if one of them
                            // ends up empty.
                            if (!dadosMDFe.reProdPre["cep_carrega"].ToString().Trim().Equals("")
                                 || !dadosMDFe.reProdPre["lat_carrega"].ToString().Trim().Equals("")
                                 || !dadosMDFe.reProdPre["cep_desc"].ToString().Trim().Equals("")
                                 || !dadosMDFe.reProdPre["lat_desc"].ToString().Trim().Equals(""))
                            {
                                sw.WriteLine("<infLotacao>");

                                sw.WriteLine("<infLocalCarrega>");
                                if (!dadosMDFe.reProdPre["cep_carrega"].ToString().Trim().Equals(""))
                                    sw.WriteLine("<CEP>" + dadosMDFe.reProdPre["cep_carrega"].ToString().Trim() + "</CEP>");

                                if (!dadosMDFe.reProdPre["lat_carrega"].ToString().Trim().Equals(""))
                                    sw.WriteLine("<latitude>" + dadosMDFe.reProdPre["lat_carrega"].ToString().Trim() + "</latitude>");

                                if (!dadosMDFe.reProdPre["long_carrega"].ToString().Trim().Equals(""))
                                    sw.WriteLine("<longitude>" + dadosMDFe.reProdPre["long_carrega"].ToString().Trim() + "</longitude>");

                                sw.WriteLine("</infLocalCarrega>");

                                sw.WriteLine("<infLocalDescarrega>");
                                if (!dadosMDFe.reProdPre["cep_desc"].ToString().Trim().Equals(""))
                                    sw.WriteLine("<CEP>" + dadosMDFe.reProdPre["cep_desc"].ToString().Trim() + "</CEP>");

                                if (!dadosMDFe.reProdPre["lat_desc"].ToString().Trim().Equals(""))
                                    sw.WriteLine("<latitude>" + dadosMDFe.reProdPre["lat_desc"].ToString().Trim() + "</latitude>");

                                if (!dadosMDFe.reProdPre["long_desc"].ToString().Trim().Equals(""))
                                    sw.WriteLine("<longitude>" + dadosMDFe.reProdPre["long_desc"].ToString().Trim() + "</longitude>");

                                sw.WriteLine("</infLocalDescarrega>");

                                sw.WriteLine("</infLotacao>");
                            }

                            sw.WriteLine("</prodPred>");

                        } while (dadosMDFe.reProdPre.Read());
                    }
                }
                //--------------------------------------------------------------------------

                //Totalizadores
                sw.WriteLine("<tot>");

                //Quantidade total de CT-e ou NF-e vinculados

                if (bTemNFe)
                    sw.WriteLine("<qNFe>" + dadosMDFe.reMdfe["qnfe"].ToString().Trim() + "</qNFe>");
                else if (bTemCTe)
                    sw.WriteLine("<qCTe>" + dadosMDFe.reMdfe["qnfe"].ToString().Trim() + "</qCTe>");

                //--------------------------------------------------------------------------

                //Valor total da carga
                sw.WriteLine("<vCarga>" + Genericos.retSQLDecimal(dadosMDFe.reMdfe["vcarga"].ToString().Trim()) + "</vCarga>");

                // cUnid is padded to two characters, so 1 becomes 01. vCarga above is formatted
                // through retSQLDecimal.
                sw.WriteLine("<cUnid>" + dadosMDFe.reMdfe["cunid"].ToString().Trim().PadLeft(2, '0') + "</cUnid>");

                //Peso Bruto total da Carga em KG
                decimal decqCarga = System.Convert.ToDecimal(dadosMDFe.reMdfe["qcarga"]);
                // Under a comma-decimal culture, 1234.5 formats as 1.234,5000. Removing the dots
                // gives 1234,5000, and swapping the comma gives 1234.5000, the text written in
                // qCarga.
                string sqCarga = decqCarga.ToString("N4");
                sqCarga = sqCarga.Replace(".", "");
                sqCarga = sqCarga.Replace(",", ".");
                sw.WriteLine("<qCarga>" + sqCarga + "</qCarga>");
                //--------------------------------------------------------------------------

                sw.WriteLine("</tot>");

                if (dadosMDFe.reautXml.HasRows)
                {
                   // Each authorised row becomes one autXML, identified by CNPJ or CPF; a number
                   // that passes neither test leaves the element empty.
                   if (!dadosMDFe.bBancoInformix)
                   {
                       if (dadosMDFe.reautXml.Read())
                       {
                           do
                           {
                               sw.WriteLine("<autXML>");

                               if (Genericos.ValidaCNPJ(dadosMDFe.reautXml["cpf_cnpj"].ToString().Trim()))
                               {
                                   sw.WriteLine("<CNPJ>" + dadosMDFe.reautXml["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                               }
                               else if (Genericos.ValidaCPF(dadosMDFe.reautXml["cpf_cnpj"].ToString().Trim()))
                               {
                                   sw.WriteLine("<CPF>" + dadosMDFe.reautXml["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                               }

                               sw.WriteLine("</autXML>");
                           } while (dadosMDFe.reautXml.Read());
                       }
                   }
                   else
                   {
                       do
                       {
                           sw.WriteLine("<autXML>");

                           if (Genericos.ValidaCNPJ(dadosMDFe.reautXml["cpf_cnpj"].ToString().Trim()))
                           {
                               sw.WriteLine("<CNPJ>" + dadosMDFe.reautXml["cpf_cnpj"].ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                           }
                           else if (Genericos.ValidaCPF(dadosMDFe.reautXml["cpf_cnpj"].ToString().Trim()))
                           {
                               sw.WriteLine("<CPF>" + dadosMDFe.reautXml["cpf_cnpj"].ToString().Trim().PadLeft(11, '0') + "</CPF>");
                           }

                           sw.WriteLine("</autXML>");
                       } while (dadosMDFe.reautXml.Read());
                   }
                }

               //Informações adicionais (Fisco e Complementar) do MDF-e
               bool bTem = false;
               bool bTem1 = false;
               string infAdFisco = "";
               string infCpl = "";

               // bTem and bTem1 record whether each text reader stands on a row. infAdic is
               // written only if at least one does.
               if (dadosMDFe.reinfAdFisco.HasRows)
               {
                  if (!dadosMDFe.bBancoInformix)
                  {
                     if (dadosMDFe.reinfAdFisco.Read())
                        bTem = true;
                  }
                  else
                     bTem = true;
               }
               if (dadosMDFe.reinfCpl.HasRows)
               {
                  if (!dadosMDFe.bBancoInformix)
                  {
                      if (dadosMDFe.reinfCpl.Read())
                          bTem1 = true;
                  }
                  else
                      bTem1 = true;
               }

               if (bTem || bTem1)
               {
                  sw.WriteLine("<infAdic>");

                   // When ControleBanco reports Genericos.ORACLE, the text columns are cast to
                   // byte arrays and decoded with Genericos.GetString. Ordinal 1 is checked for
                   // DBNull before the cast, so a null text leaves the string empty.
                   if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                   {
                       if (bTem)
                       {
                           if (!dadosMDFe.reinfAdFisco.IsDBNull(1))
                           {
                               infAdFisco = Genericos.GetString((byte[])dadosMDFe.reinfAdFisco["mdfeinfAdFisco"]);
                           }
                       }
                       if (bTem1)
                       {
                           if (!dadosMDFe.reinfCpl.IsDBNull(1))
                           {
                               infCpl = Genericos.GetString((byte[])dadosMDFe.reinfCpl["mdfeinfCpl"]);
                           }
                       }
                   }
                   else
                   {
                       if (bTem)
                       {
                           infAdFisco = dadosMDFe.reinfAdFisco["mdfeinfAdFisco"].ToString();
                       }
                       if (bTem1)
                       {
                           infCpl = dadosMDFe.reinfCpl["mdfeinfCpl"].ToString();
                       }
                   }

                  // infAdFisco is written whenever its reader has a row, even when the text is
                  // empty. infCpl is written only when it is not blank.
                  if (bTem)
                     sw.WriteLine("<infAdFisco>" + System.Security.SecurityElement.Escape(infAdFisco.Trim()) + "</infAdFisco>");

                  if (bTem1 && infCpl.Trim() != "")
                     sw.WriteLine("<infCpl>" + System.Security.SecurityElement.Escape(infCpl.Trim()) + "</infCpl>");

                  sw.WriteLine("</infAdic>");
               }

                sw.WriteLine("</infMDFe>");

                sw.WriteLine("<infMDFeSupl>");
                // The QR code text from Genericos.QrCodMDFe, built from the access key and tpAmb,
                // is wrapped in CDATA, so characters such as & need no escaping.
                string chaveMdfe = Genericos.QrCodMDFe(dadosMDFe.reMdfe["ChaveAcesso"].ToString().Trim(), dadosMDFe.reParam["tpAmb"].ToString().Trim());
                sw.WriteLine("<qrCodMDFe><![CDATA[" + chaveMdfe + "]]></qrCodMDFe>");
                sw.WriteLine("</infMDFeSupl>");

                sw.WriteLine("</MDFe>");

                sw.WriteLine("</enviMDFe>");

                sw.Flush();

                // The same BOM-consuming read-back as in ValidaXmlRodo; xmlRodo now holds the
                // whole batch.
                StreamReader sr = new StreamReader(st, System.Text.Encoding.UTF8);
                st.Seek(0, SeekOrigin.Begin);
                xmlRodo = sr.ReadToEnd();

                Genericos.GravaLog(" - " + DateTime.Now.ToString() + " - xml Recepcao: \n");
                Genericos.GravaLog(xmlRodo);

                //Carregar o XML para ser assinado
                XmlDocument doc = new XmlDocument();

                try
                {
                    // A parse failure is only logged; no return follows, so signing goes on with
                    // the document as it stands.
                    doc.LoadXml(xmlRodo);
                }
                catch (Exception e)
                {
                    Genericos.GravaLog("Erro ao carregar xml: ");
                    Genericos.GravaLog(e.Message);
                }

                AssinadorXml axml = new AssinadorXml();

                EmissorMDFe.Entidades.Criptografia cri =
                    new EmissorMDFe.Entidades.Criptografia();

                // The certificate password is kept encrypted in the parameters and decrypted with
                // Criptografia.Desencripta.
                string senha = cri.Desencripta(dadosMDFe.reParam["senhacert"].ToString().Trim());
                string serie = dadosMDFe.reParam["seriecertificado"].ToString().Trim();

                X509Certificate2 certificado = null;

                // A seriecertificado without .pfx (compared in lower case) is passed alone to
                // CarregaCertificado. One with .pfx is taken as a file name inside a fixed
                // certificates folder and opened with the password.
                if (!serie.Trim().ToLower().Contains(".pfx"))
                    certificado = AssinadorXml.CarregaCertificado(serie);
                else
                    certificado = AssinadorXml.CarregaCertificado(@"C:\Beltaro Sistemas\MDFe\certificados\" + serie, senha);

                // Signs the infMDFe element through its Id attribute. Errors come back only
                // through psErro, which is why the empty-psErro precondition matters here.
                AssinadorXml.AssinaXML(certificado, "infMDFe", "Id", null, ref doc, ref psErro);
                if (psErro != "")
                {
                    return false;
                }

                Genericos.GravaLog("XML assinado: ");
                Genericos.GravaLog(doc.InnerXml);

                // The endpoint is the configured webservice base with
                // MDFerecepcao/MDFeRecepcao.asmx appended directly, so the base is expected to end
                // with a slash.
                String sURL = dadosMDFe.reParam["webservice"].ToString().Trim() + "MDFerecepcao/MDFeRecepcao.asmx";
                Genericos.GravaLog("URL: " + sURL);

                //Valida XML a ser enviado
                try
                {
                    // The signed batch is saved to enviMDFe.xml in the working directory before
                    // validation, so the file exists even when validation fails.
                    doc.Save("enviMDFe.xml");
                    ValidadorXml.ValidaXML("http://www.portalfiscal.inf.br/mdfe", "enviMDFe_v3.00.xsd", doc);
                }
                catch (Exception e)
                {
                    psErro = e.Message;
                    Genericos.GravaLog(psErro);
                    return false;
                }

                //Serviço a ser acessado
                MDFeRecepcao mRecep = new MDFeRecepcao();
                //URL - MDF-e
                mRecep.Url = sURL;
                //Certificado
                mRecep.ClientCertificates.Add((X509Certificate)certificado);

                //SOAP
                mRecep.mdfeCabecMsgValue = new Recepcao.mdfeCabecMsg();
                // The SOAP header carries the emitter's numeric state code and data version 3.00,
                // matching the batch's versao attribute.
                mRecep.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
                mRecep.mdfeCabecMsgValue.versaoDados = "3.00";

                //pega o XML do MDFe assinado
                XmlNode xRec = doc.FirstChild;

                // The signed XML is stored before sending, and nothing is sent if that fails.
                // xRec, taken above as doc.FirstChild, is the enviMDFe element, because the built
                // text has no XML declaration.
                if (!EmissorMDFe.Entidades.TmdfeXml.GravaXmlMdfe(idMDFe, doc.InnerXml))
                {
                    psErro = "Erro na gravação do XML de envio(MDFe)";
                    return false;
                }

                //Envia Manifesto
                XmlNode result = null;
                try
                {
                    Genericos.GravaLog("enviando...");
                    
                    //Consome o serviço com o xml(MDFe) assinado
                    result = mRecep.mdfeRecepcaoLote(xRec);

                    Genericos.GravaLog("resposta: ");
                    Genericos.GravaLog(result.OuterXml);
                }
                catch (Exception e)
                {
                    // Send failures leave psErro unchanged; the exception is logged only when
                    // Genericos.log is set.
                    if (Genericos.log != null)
                    {
                        Genericos.GravaLog("mdfeRecepcaoLote() ");
                        Genericos.GravaLog(e.ToString());
                    }
                    return false;
                }

                // The answer is stored before it is parsed, so the raw protocol is kept even if
                // reading its fields fails later.
                if (!EmissorMDFe.Entidades.TmdfeXml.GravaXmlProt(idMDFe, result.InnerXml))
                {
                    psErro = "Erro na gravação do XML de retorno(Prot)";
                    return false;
                }

                int idStatus = 0;
                // The new history entry's id comes back in idStatus and links every return field
                // recorded below.
                if (!EmissorMDFe.Entidades.TmdfeHistorico.GravaHistorico(idMDFe, 2, ref idStatus))
                {
                    psErro = "Erro na gravação do Histórico";
                    return false;
                }

                int cStat = 0;
                // Walks the response's direct children. When a child is named cStat, xMotivo,
                // chMDFe or dhRecbto, the text of each of its child nodes, normally a single text
                // node, is recorded as a return field under idStatus.
                foreach (XmlNode node in result)
                {
                    XmlNode aux = node.FirstChild;
                    while (aux != null)
                    {
                        if (node.LocalName.Equals("cStat"))
                        {
                            // cStat is parsed as an integer, and non-numeric text throws into the
                            // outer handler. It stays 0 when the response has none, and the last
                            // value parsed decides the manifest status at the end.
                            cStat = Int32.Parse(aux.InnerText);
                            if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe, idStatus,
                                Genericos.retSQLString("cStat"), Genericos.retSQLString(cStat.ToString())))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        if (node.LocalName.Equals("xMotivo"))
                        {
                            if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe, idStatus,
                                Genericos.retSQLString("xMotivo"), Genericos.retSQLString(aux.InnerText)))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        if (node.LocalName.Equals("chMDFe"))
                        {
                            if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe, idStatus,
                                Genericos.retSQLString("chMDFe"), Genericos.retSQLString(aux.InnerText)))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        if (node.LocalName.Equals("dhRecbto"))
                        {
                            if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe, idStatus,
                                Genericos.retSQLString("dhRecbto"), Genericos.retSQLString(aux.InnerText)))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }

                        aux = aux.NextSibling;
                    }
                }

                // The response is reloaded into doc, replacing the signed batch, so that infRec
                // can be found by name in any namespace.
                doc.LoadXml(result.OuterXml);
                XmlNodeList nodeList = doc.GetElementsByTagName("infRec", "*");

                // nodeList[0] is null when infRec is absent. The FirstChild access then throws
                // into the outer handler, so envia returns false after the history rows have
                // already been written.
                XmlNode planxml = nodeList[0];
                planxml = planxml.FirstChild;

                while (planxml != null)
                {
                    if (planxml.LocalName.Equals("nRec"))
                    {
                        if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe, idStatus,
                            Genericos.retSQLString("nRec"), Genericos.retSQLString(planxml.InnerText)))
                        {
                            psErro = "Erro na gravação do Histórico";
                            return false;
                        }

                        // The receipt number goes both to history and back to the caller through
                        // pnRec.
                        pnRec = planxml.InnerText;
                    }

                    planxml = planxml.NextSibling;
                }

                // The manifest status is set to the id that TmdfeStasef.RetornaidStatus returns
                // for the last cStat.
                EmissorMDFe.Entidades.Tmdfe.GravaStatus(idMDFe,
                    EmissorMDFe.Entidades.TmdfeStasef.RetornaidStatus(cStat));
            }
            catch (Exception e)
            {
                Genericos.GravaLog("Erro envia(): " + e.ToString());

                // The message built so far, if writing had begun, is read back and logged to help
                // diagnose the failure.
                if (sw != null)
                {
                    sw.Flush();

                    StreamReader sr = new StreamReader(st, System.Text.Encoding.UTF8);
                    st.Seek(0, SeekOrigin.Begin);
                    xmlRodo = sr.ReadToEnd();

                    Genericos.GravaLog("xml gerado: \n" + xmlRodo);
                }

                // Any exception ends in false; psErro keeps whatever text it had when the
                // exception was raised.
                return false;
            }

            return true;
        }
    }
}
