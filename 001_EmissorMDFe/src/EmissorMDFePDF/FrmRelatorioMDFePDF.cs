/*
 * Builds a PDF manifest report for one record and opens it in the system viewer. GeraRelatorioPDF
 * first runs selecionaMDFe and selecionaCondutores, which leave their results in the static
 * readers reMdfe and reMdfeCondutor. It also reads the protocol number and receipt time through
 * TmdfeHistRetorno. It then lays the page out in two ways: a flow of tab-padded Paragraphs, plus
 * items placed at fixed page points through the writer's DirectContent (signature text, drivers,
 * QR code, barcode and logo). The readers and ListaCondutores are static, so the fill-then-read
 * order inside GeraRelatorioPDF must be kept, and concurrent calls would share them.
 */
#region

using EmissorMDFe;
using EmissorMDFe.Entidades;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;

#endregion

namespace EmissorMDFePDF
{
    /// <summary>
    /// Report generator whose state lives partly in static fields. Call GeraRelatorioPDF with a
    /// record id; the select methods and helpers exist to serve it.
    /// </summary>
    public class FrmRelatorioMDFePDF
    {
        /// <summary>
        /// Open reader over the single joined MDFE row, set by selecionaMDFe and read by
        /// GeraRelatorioPDF. It is static, so it survives between calls and is replaced on each
        /// successful query.
        /// </summary>
        public static DbDataReader reMdfe;
        /// <summary>
        /// Open reader over the driver rows (Cpf, Nome), set by selecionaCondutores and consumed
        /// once by the while loop in GeraRelatorioPDF.
        /// </summary>
        public static DbDataReader reMdfeCondutor;

        /// <summary>
        /// Filled from the ChaveAcesso column, then reused for the key text, the QR code content
        /// and the Code 128 barcode.
        /// </summary>
        private string chaveAcesso = "";
        private string sInfAdFisco = "";
        private string sInfcpl = "";
        private string obs = "";
        /// <summary>
        /// Static backing list behind ListaCondutores. GeraRelatorioPDF replaces it with a fresh
        /// list on each run that finds a row.
        /// </summary>
        private static List<TcCondutor> condutores;
        private TcCondutor listacondutores = new TcCondutor();

        /// <summary>
        /// Exposes the drivers loaded by the last report run. Because it is static, the list is
        /// visible to other code after GeraRelatorioPDF returns.
        /// </summary>
        public static List<TcCondutor> ListaCondutores
        {
            get { return FrmRelatorioMDFePDF.condutores; }
            set { FrmRelatorioMDFePDF.condutores = value; }
        }

        /// <summary>
        /// Produces pdfRelatorio.pdf for idMDFe and launches it. Nothing is opened, written or
        /// launched unless the MDFE query returns a row. Fields are read by name through reMdfe,
        /// except the two observation columns on Oracle, which are read by ordinal. Image failures
        /// (QR, barcode, logo) are logged, and the PDF is still produced without that image.
        /// </summary>
        public void GeraRelatorioPDF(int idMDFe)
        {
            selecionaMDFe(idMDFe);
            selecionaCondutores(idMDFe);
            // The last stored return values for this id supply the protocol and receipt time. In
            // contingency mode the protocol text is later overwritten.
            String nProtocolo = TmdfeHistRetorno.UltParam(idMDFe, "nProt").Trim();
            String dhRecbto = TmdfeHistRetorno.UltParam(idMDFe, "dhRecbto").Trim();

            // A4 is 595 x 842 points, with the origin at the bottom-left. Every SetTextMatrix and
            // SetAbsolutePosition call below uses that coordinate system, independent of the
            // 40-point side margins and 80-point bottom margin.
            Document myDocument = new Document(PageSize.A4);
            myDocument.SetMargins(40, 40, 40, 80);
            myDocument.AddCreationDate();

            // The file name is fixed, in the application base directory, and FileMode.Create
            // truncates it. Each run therefore overwrites the previous report.
            String file = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "pdfRelatorio.pdf");
            PdfWriter pw = PdfWriter.GetInstance(myDocument, new FileStream(file, FileMode.Create));

            // Only the first row is used. With the left joins, several MDFETRACAO or MDFEPARAM
            // matches would produce more rows, but only the first is printed.
            if (reMdfe.Read())
            {
                // Read before Open so the key is ready for both the text branches and the images
                // added later.
                chaveAcesso = reMdfe["ChaveAcesso"].ToString().Trim();
                myDocument.Open();
                Paragraph p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 12, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_JUSTIFIED;
                // Runs of tab characters stand in for horizontal positioning, because iText
                // paragraphs have no column layout. The header lines are indented this way to the
                // right of the area where the logo is drawn.
                p.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t" + Genericos.dadosEmitente.RazaoSocial);
                myDocument.Add(p);

                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_JUSTIFIED;
                p.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" + Genericos.dadosEmitente.Endereco + " nº " +
                      Genericos.dadosEmitente.Numero + " - " + Genericos.dadosEmitente.Bairro);
                myDocument.Add(p);

                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_JUSTIFIED;
                p.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" + Genericos.dadosEmitente.MunicipioDes + " - " +
                      Genericos.dadosEmitente.Uf + " CEP " + Genericos.dadosEmitente.Cep);
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_JUSTIFIED;
                // RNTRC is zero-padded to 8 digits before trimming. For example, "1234" becomes
                // "00001234", and an empty value becomes "00000000" rather than the single space
                // acertaParam would give.
                p.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCNPJ: " + Genericos.dadosEmitente.Cnpj + " IE: " +
                      Genericos.dadosEmitente.InscricaoEstadual + " RNTRC: " +
                      acertaParam(reMdfe["RNTRC"].ToString().Trim().PadLeft(8, '0')));
                myDocument.Add(p);
                Paragraph p1 = new Paragraph();
                p1.Alignment = Element.ALIGN_LEFT;
                p1.Add("\r\n");
                myDocument.Add(p1);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("DAMFE - Documento Auxiliar de Manifesto Eletrônico de Documentos");
                myDocument.Add(p);
                p = new Paragraph();
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add(
                    "Modelo\t\t\tSérie\t\t\tNúmero\t\t\tFL\t\t\tData e Hora de Emissão\t\t\tUF Carreg.\t\t\tUF Descarreg.");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_LEFT;
                // Model "58" and sheet "1/1" are literal values. The tab counts in this line are
                // tuned to sit under the headings of the label line above, so changing a heading's
                // length shifts the values out of alignment.
                p.Add("58       \t" + acertaParam(reMdfe["Serie"].ToString()) + "\t\t\t     " +
                      acertaParam(reMdfe["Numero"].ToString()) + "\t\t\t\t\t1/1\t \t" +
                      Genericos.ConvertData(reMdfe["dEmi"].ToString()) + " " +
                      Genericos.ConverteHora(reMdfe["hEmi"].ToString()) + "\t\t\t\t\t\t\t\t\t" +
                      acertaParam(reMdfe["UFIni"].ToString()) + "\t\t\t\t\t\t\t\t\t\t\t\t" +
                      acertaParam(reMdfe["UFFim"].ToString()));
                myDocument.Add(p);
                p1 = new Paragraph();
                p1.Alignment = Element.ALIGN_LEFT;
                p1.Add("\r\n");
                myDocument.Add(p1);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add(
                    "Modelo Rodoviário de Carga\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCONTROLE DO FISCO");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("Qtd CTe\t\t\tQtd NFe\t\t\tPeso Total kg");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_LEFT;
                // Quantities are printed as the database returns them, with no number formatting.
                // For example, qCarga keeps whatever decimal separator its ToString produces.
                p.Add(acertaParam(reMdfe["qCTe"].ToString()) + "\t\t\t\t\t\t\t\t\t\t\t\t\t" +
                      acertaParam(reMdfe["qNFe"].ToString()) + "\t\t\t\t\t\t\t\t\t" +
                      acertaParam(reMdfe["qCarga"].ToString()));
                myDocument.Add(p);
                p = new Paragraph();
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("\r\n");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add(
                    "Protocolo de Autorização\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tChave de Acesso");
                myDocument.Add(p);

                // tpEmis "2" (contingency) replaces the protocol with a three-line notice. That
                // taller block is why the key and driver rows below move to different fixed
                // positions.
                if (reMdfe["tpEmis"].ToString().Trim() == "2")
                {
                    nProtocolo = "EMISSÃO EM CONTINGÊNCIA.\n Obrigatória a autorização\n em 168 horas após esta emissão\n";
                }

                // In contingency mode the key cannot share a line with the multi-line protocol. It
                // is drawn directly at (305, 567) in 8-point Courier instead.
                if (reMdfe["tpEmis"].ToString().Trim() == "2")
                {
                    p = new Paragraph();
                    p.Font = new Font(Font.NORMAL, 8, iTextSharp.text.Font.BOLD);
                    p.Alignment = Element.ALIGN_LEFT;
                    p.Add(acertaParam(nProtocolo) + "\n - " +
                          Genericos.ConverteDataHoraAs(acertaParam(dhRecbto)));
                    myDocument.Add(p);

                    // DirectContent draws on the current page independently of the paragraph flow,
                    // so this text does not push later paragraphs down. Its position is only
                    // correct while the paragraphs above keep their current height.
                    PdfContentByte cb = pw.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 8);
                    // x=305 is the same left edge used for the barcode and driver text, placing
                    // the key in the right-hand column.
                    cb.SetTextMatrix(305, 567);
                    cb.ShowText(
                        acertaParam(Genericos.mascaraChaveAcesso(chaveAcesso)));
                    cb.EndText();
                }
                else
                {
                    // In normal mode protocol, receipt time and masked key fit on one line, with
                    // tabs pushing the key toward the right column.
                    p = new Paragraph();
                    p.Font = new Font(Font.NORMAL, 8, iTextSharp.text.Font.BOLD);
                    p.Alignment = Element.ALIGN_LEFT;
                    p.Add(acertaParam(nProtocolo) + " - " +
                          Genericos.ConverteDataHoraAs(acertaParam(dhRecbto)) +
                          "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" +
                          acertaParam(Genericos.mascaraChaveAcesso(chaveAcesso)));
                    myDocument.Add(p);
                }


                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 8, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add(
                    "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tConsulte em: https/dfe-portal.svrs.rs.gov.br/MDFE/Consulta");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add(
                    "Veículo\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCondutor");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add(
                    "Placa\t\t\t\t\t\tRNTC\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCPF\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tNome");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("____________________________________\t\t\t\t\t\t\t\t\t\t\t\t\t___________________________________");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_LEFT;
                // Placa is printed raw, without acertaParam, so a missing vehicle row prints
                // nothing before the tabs.
                p.Add(reMdfe["Placa"] + "\t\t\t\t" +
                      reMdfe["RNTRC"].ToString().Trim().PadLeft(8, '0'));
                myDocument.Add(p);


                TcCondutor lista = new TcCondutor();
                // A new list is assigned on each run, so drivers from an earlier report never
                // carry over into this one.
                ListaCondutores = new List<TcCondutor>();

                // Nome comes from a left join, so a CPF with no cadastro row gives a DBNull whose
                // ToString is an empty string.
                while (reMdfeCondutor.Read())
                {
                    lista = new TcCondutor();
                    lista.Cpf = reMdfeCondutor["Cpf"].ToString().Trim();
                    lista.Nome = reMdfeCondutor["Nome"].ToString().Trim();
                    ListaCondutores.Add(lista);
                }

                // Drivers are drawn at absolute positions rather than as paragraphs so they sit in
                // the right column beside the vehicle data. Only indices 0 to 5 are drawn; any
                // seventh or later driver is loaded into the list but not printed.
                if (reMdfe["tpEmis"].ToString().Trim() != "2")
                {
                    if (ListaCondutores.Count > 0)
                    {
                        // First driver at y=483, each later one 10 points lower: 473, 463, 453,
                        // 443 and 433 for the sixth. Mask and name are separated by tabs inside
                        // ShowText.
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 483);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[0].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[0].Nome + "\r\n");
                        cb.EndText();
                    }
                    if (ListaCondutores.Count > 1)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 473);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[1].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[1].Nome + "\r\n");
                        cb.EndText();
                    }

                    if (ListaCondutores.Count > 2)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 463);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[2].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[2].Nome + "\r\n");
                        cb.EndText();
                    }

                    if (ListaCondutores.Count > 3)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 453);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[3].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[3].Nome + "\r\n");
                        cb.EndText();
                    }

                    if (ListaCondutores.Count > 4)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 443);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[4].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[4].Nome + "\r\n");
                        cb.EndText();
                    }

                    if (ListaCondutores.Count > 5)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 433);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[5].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[5].Nome + "\r\n");
                        cb.EndText();
                    }
                }
                else
                {
                    // The contingency layout starts 48 points lower (y=435, then 425 down to 385)
                    // to clear the taller protocol block and the key drawn at y=567.
                    if (ListaCondutores.Count > 0)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 435);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[0].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[0].Nome + "\r\n");
                        cb.EndText();
                    }

                    if (ListaCondutores.Count > 1)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 425);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[1].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[1].Nome + "\r\n");
                        cb.EndText();
                    }

                    if (ListaCondutores.Count > 2)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 415);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[2].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[2].Nome + "\r\n");
                        cb.EndText();
                    }

                    if (ListaCondutores.Count > 3)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 405);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[3].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[3].Nome + "\r\n");
                        cb.EndText();
                    }

                    if (ListaCondutores.Count > 4)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 395);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[4].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[4].Nome + "\r\n");
                        cb.EndText();
                    }

                    if (ListaCondutores.Count > 5)
                    {
                        PdfContentByte cb = pw.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 385);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[5].Cpf.ToString().Trim()) +
                                    "\t\t\t\t" +
                                    ListaCondutores[5].Nome + "\r\n");
                        cb.EndText();
                    }
                }

                p = new Paragraph();
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("\r\n");
                myDocument.Add(p);

                p = new Paragraph();
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("\r\n");
                myDocument.Add(p);


                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("Vale Pedágio");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add(
                    "Responsável CNPJ\t\t\t\tFornecedor CNPJ\t\t\t\tNº Comprovante");
                myDocument.Add(p);
                p = new Paragraph();
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("\r\n");
                myDocument.Add(p);
                p = new Paragraph();
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("\r\n");
                myDocument.Add(p);
                p = new Paragraph();
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("\r\n");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add("Observação");
                myDocument.Add(p);
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9, iTextSharp.text.Font.BOLD);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add(
                    "___________________________________________________________________________");
                myDocument.Add(p);

                // The observation columns are read as raw bytes when the configured database is
                // Oracle and decoded by Genericos.GetString. Other databases return them through
                // ToString.
                if (ControleBanco.LeDadosConexao().TipoBD == (int) ControleBanco.tipoBanco.Oracle)
                {
                    // Ordinals 17 and 18 are mdfeinfcpl and mdfeinfAdFisco in the select list of
                    // selecionaMDFe, counting from ChaveAcesso at 0. Reordering that list requires
                    // updating these numbers. A null column leaves the field with its current
                    // value, which starts as "".
                    if (!reMdfe.IsDBNull(17)) sInfcpl = Genericos.GetString((byte[]) reMdfe["mdfeinfcpl"]);
                    if (!reMdfe.IsDBNull(18)) sInfAdFisco = Genericos.GetString((byte[]) reMdfe["mdfeinfAdFisco"]);
                }
                else
                {
                    // For non-Oracle databases, DBNull.ToString gives an empty string, so a
                    // missing row needs no separate check here.
                    sInfcpl = reMdfe["mdfeinfcpl"].ToString();
                    sInfAdFisco = reMdfe["mdfeinfAdFisco"].ToString();
                }

                // Fiscal information comes first, then complementary information. If both are
                // empty, acertaParam turns each into a single space, giving a line of three
                // spaces.
                obs = (acertaParam(sInfAdFisco)) + " " + (acertaParam(sInfcpl));
                p = new Paragraph();
                p.Font = new Font(Font.NORMAL, 9);
                p.Alignment = Element.ALIGN_LEFT;
                p.Add(obs);
                myDocument.Add(p);

                //Gera QR Code
                try
                {
                    // The QR content is built by Genericos.QrCodMDFe from the key and the tpAmb of
                    // the MDFEPARAM row matched by CNPJ. The 100 x 100 argument is the requested
                    // module size; null hints keep the library defaults.
                    iTextSharp.text.pdf.BarcodeQRCode qrCode = new iTextSharp.text.pdf.BarcodeQRCode(Genericos.QrCodMDFe(
                        chaveAcesso,
                        reMdfe["tpAmb"].ToString().Trim()), 100, 100, null);
                    iTextSharp.text.Image img = qrCode.GetImage();
                    // (450, 715) places the QR code in the top-right corner, level with the
                    // header.
                    img.SetAbsolutePosition(450, 715);
                    myDocument.Add(img);
                }
                catch (Exception ex)
                {
                    Genericos.GravaLog("Erro ao Gerar Imagem do qrCodeMDFe: " + ex.ToString());
                }

                //Gera Código de barras

                try
                {
                    // The barcode encodes the raw chaveAcesso, not the masked form. It is placed
                    // at (305, 605), just above where the contingency key text is drawn at y=567.
                    PdfContentByte cb = pw.DirectContent;
                    iTextSharp.text.Image image128 = GetBarcode128(cb, chaveAcesso, false, Barcode128.CODE128);
                    image128.SetAbsolutePosition(305, 605);
                    myDocument.Add(image128);
                }
                catch (Exception ex)
                {
                    Genericos.GravaLog("Erro ao Gerar Imagem do Código de Barras: " + ex.ToString());
                }

                //Gera Logo da Empresa
                try
                {
                    iTextSharp.text.Image logoEmpresa = null;
                    // A logo file named after the issuer's CNPJ takes precedence; otherwise the
                    // shared logo.bmp in the same folder is used. If neither exists, GetInstance
                    // throws, the error is logged, and the page has no logo.
                    if (File.Exists(Genericos.PASTA_LOGO + Genericos.dadosEmitente.Cnpj + ".bmp"))
                    {
                        logoEmpresa = iTextSharp.text.Image.GetInstance(Genericos.PASTA_LOGO +
                                                                        Genericos.dadosEmitente.Cnpj + ".bmp");
                    }
                    else
                    {
                        logoEmpresa = iTextSharp.text.Image.GetInstance(Genericos.PASTA_LOGO + "logo.bmp");
                    }

                    // The image is forced to 90 x 90 points whatever its aspect ratio, then
                    // anchored at (30, 725) in the top-left corner.
                    logoEmpresa.ScaleAbsolute(90, 90);
                    logoEmpresa.SetAbsolutePosition(30, 725);
                    myDocument.Add(logoEmpresa);
                }
                catch (Exception ex)
                {
                    Genericos.GravaLog("Erro ao Gerar Imagem da Logo: " + ex.ToString());
                }

                PdfPTable tabela = new PdfPTable(3);
                tabela.AddCell("Linha");

                // Close flushes all content and finishes the file. It must come before
                // Process.Start, or the viewer would open an incomplete PDF.
                myDocument.Close();
                // Passing a file path to Process.Start opens it with the shell's associated PDF
                // application.
                Process.Start(file);
            }
        }

        /// <summary>
        /// Builds a Code 128 image from code as an iText Image ready for absolute positioning.
        /// pdfContentByte must belong to the same writer as the document the image is added to.
        /// </summary>
        public static Image GetBarcode128(PdfContentByte pdfContentByte, string code, bool extended, int codeType)
        {
            // Extended and CodeType are passed through unchanged. GeraRelatorioPDF uses plain
            // CODE128 with Extended set to false.
            Barcode128 code128 = new Barcode128 {Code = code, Extended = extended, CodeType = codeType};

            return code128.CreateImageWithBarcode(pdfContentByte, null, null);
        }

        /// <summary>
        /// Normalizes values before printing so layout strings never collapse.
        /// </summary>
        private static string acertaParam(string param)
        {
            if (param == null)
                return null;
            // Null stays null. Blank or whitespace-only input becomes one space, so a column
            // separated by tabs still has a placeholder. Anything else is trimmed; for example, "
            // SP " becomes "SP".
            return param.Trim().Equals("") ? " " : param.Trim();
        }

        /// <summary>
        /// Loads the drivers for idmdfe into reMdfeCondutor. On failure the exception is logged and
        /// not rethrown, so the static reader keeps whatever it held before.
        /// </summary>
        private static void selecionaCondutores(int idmdfe)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            // The left join keeps drivers that have a CPF in MDFECONDUTOR but no registration in
            // MDFECONDUTORCAD. The id is an int appended to the SQL text.
            cmd.CommandText =
                "select a.CPF AS Cpf, b.XNOME as Nome from MDFECONDUTOR a left join MDFECONDUTORCAD b on (b.cpf = a.cpf) where a.idmdfe = " +
                idmdfe + "";
            try
            {
                // ExecuteReader leaves the reader open on the shared connection from
                // ControleBanco. GeraRelatorioPDF reads it later, after the MDFE reader is already
                // open.
                reMdfeCondutor = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                Genericos.GravaLog(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the single record, together with its vehicle, RNTRC, observation and environment
        /// data, into reMdfe. Failures are logged with the SQL text and not rethrown.
        /// </summary>
        private static void selecionaMDFe(int idmdfe)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            // Every related table is left-joined, so a record missing vehicle, RNTRC, observations
            // or parameters still returns a row with nulls. The column order here fixes the
            // ordinals 17 and 18 used for the Oracle observation reads.
            string sql =
                "Select a.ChaveAcesso, a.cnpj, a.Serie, a.Numero, a.dEmi, a.hEmi, a.Modal, a.UFIni, a.UFFim, a.qCTe, a.qNFe, a.vCarga, a.cUnid, a.qCarga, a.tpEmis, b.Placa, c.RNTRC, e.mdfeinfcpl, f.mdfeinfAdFisco, p.tpAmb " +
                "from MDFE a " +
                "  left join MDFETRACAO b on  " +
                "    (b.idMDFe = a.idMDFe) " +
                "  left join MDFERODO c on  " +
                "    (c.idMDFe = a.idMDFe) " +
                "  left join MDFEINFCPL e on  " +
                "    (e.idMDFe = a.idMDFe) " +
                "  left join MDFEINFADFISCO f on  " +
                "    (f.idMDFe = a.idMDFe) " +
                "  left join MDFEPARAM p on  " +
                "    (a.cnpj = p.cnpj) " +
                "where a.idMDFe = " + idmdfe + "";
            cmd.CommandText = sql;
            try
            {
                // On success the static reMdfe is replaced. GeraRelatorioPDF then calls Read on it
                // once to reach the row.
                reMdfe = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                Genericos.GravaLog(ex.ToString());
                Genericos.GravaLog("SQL:" + sql);
            }
        }
    }
}
