/*
 * Builds a one-page A4 PDF for a single manifest record, saves it to a fixed file in the
 * application folder and opens it with the program associated with PDF files. GeraRelatorioPDF
 * first calls selecionaMDFe and selecionaCondutores, which leave open readers in static fields,
 * then fetches the protocol number and receipt time through TmdfeHistRetorno.UltParam. The page is
 * mostly a flow of paragraphs whose columns are lined up with runs of tab characters. Some items
 * are drawn at fixed page coordinates on top of that flow: the driver lines, the access key in one
 * branch, a QR code, a Code 128 barcode and the issuer logo. acertaParam normalizes field values
 * before printing, and the static readers and driver list are replaced by every generation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace EmissorMDFePDF
{
    public class FrmRelatorioMDFe
    {

        /// <summary>
        /// Reader over the manifest query, opened by selecionaMDFe and closed at the end of
        /// GeraRelatorioPDF. Being static, it is shared by every instance of this class.
        /// </summary>
        public static DbDataReader reMdfe;
        /// <summary>
        /// Reader over the driver rows, opened by selecionaCondutores. It is consumed completely in
        /// the driver loop and closed together with reMdfe.
        /// </summary>
        public static DbDataReader reMdfeCondutor;
        /// <summary>
        /// Trimmed access key of the current row. It feeds the masked key printed on the page, the
        /// QR code content and the barcode, so it is set before any of those are built.
        /// </summary>
        private string chaveAcesso = "";
        /// <summary>
        /// Additional tax-authority text read from the MDFEINFADFISCO join. Depending on the
        /// database type it is decoded from bytes or converted with ToString.
        /// </summary>
        private string sInfAdFisco = "";
        /// <summary>
        /// Complementary information read from the MDFEINFCPL join, obtained the same way as
        /// sInfAdFisco.
        /// </summary>
        private string sInfcpl = "";
        /// <summary>
        /// Text for the observation block: the tax-authority text and the complementary text joined
        /// by a space.
        /// </summary>
        private string obs = "";
        /// <summary>
        /// Holds the TcCondutor most recently built in the driver loop. A new object is created for
        /// each row, so entries already in the list are never overwritten.
        /// </summary>
        private TcCondutor listacondutores = new TcCondutor();

        //lista dos condutores do mdfe
        private static List<TcCondutor> _Lista;
        /// <summary>
        /// Static list of drivers, in reader order. It is replaced with a new list each time a
        /// manifest row is found; when no row is found it keeps whatever a previous generation
        /// left, which is null before the first one.
        /// </summary>
        public static List<TcCondutor> ListaCondutores
        {
            get { return _Lista; }
            set { _Lista = value; }
        }

        /// <summary>
        /// Runs both queries, then builds the page only if the manifest query returns a row. Only
        /// the first row is read, so if the left joins produce several rows (for example, more than
        /// one traction record), the extra rows are ignored. The driver coordinates and the
        /// placement of the access key depend on tpEmis, because the contingency text makes the
        /// protocol paragraph taller.
        /// </summary>
        public void GeraRelatorioPDF(int idMDFe)
        {
            selecionaMDFe(idMDFe);
            selecionaCondutores(idMDFe);

            // Both values come from the return history of this manifest. In contingency, nProt is
            // later replaced by a notice, but dhRecbto is still printed.
            string nProt = TmdfeHistRetorno.UltParam(idMDFe, "nProt").Trim();
            string dhRecbto = TmdfeHistRetorno.UltParam(idMDFe, "dhRecbto").Trim();

            iTextSharp.text.Document objTextSharpPDF = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);

            // The arguments are left, right, top and bottom, so the bottom margin (80) is twice
            // the others. The absolute positions used below are measured from the bottom-left
            // corner of the page and ignore these margins.
            objTextSharpPDF.SetMargins(40, 40, 40, 80);

            objTextSharpPDF.AddCreationDate();

            string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pdfRelatorio.pdf");
            // FileMode.Create creates or truncates the file before the manifest row is checked. If
            // no row comes back, the document is never opened and the method closes the file
            // without writing content or launching a viewer.
            FileStream arquivoPdf = new FileStream(filePath, FileMode.Create);
            // Binding the writer to the document must happen before Open. The writer's
            // DirectContent is the layer where the fixed-position text and the barcode are drawn
            // later.
            PdfWriter objPdfWriter = PdfWriter.GetInstance(objTextSharpPDF, arquivoPdf);

            if (reMdfe.Read())
            {

                // Read before the document is opened, because the key is needed by the paragraphs,
                // the QR code and the barcode further down.
                chaveAcesso = reMdfe["ChaveAcesso"].ToString().Trim();

                objTextSharpPDF.Open();

                Paragraph objParaNomeEmit = new Paragraph();
                objParaNomeEmit.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.BOLD);
                objParaNomeEmit.Alignment = Element.ALIGN_JUSTIFIED;
                // The leading tabs push the issuer lines to the right, clear of the 90x90 logo
                // placed later at (30, 725). Column placement throughout this method depends on
                // these tab runs inside the text.
                objParaNomeEmit.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t" + Genericos.dadosEmitente.RazaoSocial);
                objTextSharpPDF.Add(objParaNomeEmit);

                Paragraph objParaEnder = new Paragraph();
                objParaEnder.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objParaEnder.Alignment = Element.ALIGN_JUSTIFIED;
                objParaEnder.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" + Genericos.dadosEmitente.Endereco + " nº " + Genericos.dadosEmitente.Numero + " - " + Genericos.dadosEmitente.Bairro);
                objTextSharpPDF.Add(objParaEnder);

                Paragraph objParaMuni = new Paragraph();
                objParaMuni.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objParaMuni.Alignment = Element.ALIGN_JUSTIFIED;
                objParaMuni.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" + Genericos.dadosEmitente.MunicipioDes + " - " + Genericos.dadosEmitente.Uf + " CEP " + Genericos.dadosEmitente.Cep);
                objTextSharpPDF.Add(objParaMuni);

                Paragraph objParaCNPJ = new Paragraph();
                objParaCNPJ.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objParaCNPJ.Alignment = Element.ALIGN_JUSTIFIED;
                // RNTRC is trimmed and left-padded with zeros to eight characters before
                // acertaParam: "12345" becomes "00012345". An empty value becomes "00000000", so
                // acertaParam only trims here.
                objParaCNPJ.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCNPJ: " + Genericos.dadosEmitente.Cnpj + " IE: " + Genericos.dadosEmitente.InscricaoEstadual+ " RNTRC: " + acertaParam(reMdfe["RNTRC"].ToString().Trim().PadLeft(8, '0')));
                objTextSharpPDF.Add(objParaCNPJ);

                Paragraph obPara9 = new Paragraph();
                obPara9.Alignment = Element.ALIGN_LEFT;
                // A paragraph holding only a line break, used as vertical spacing. The same
                // pattern appears several times below.
                obPara9.Add("\r\n");
                objTextSharpPDF.Add(obPara9);

                Paragraph objPara10 = new Paragraph();
                objPara10.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD);
                objPara10.Alignment = Element.ALIGN_LEFT;
                objPara10.Add("DAMFE - Documento Auxiliar de Manifesto Eletrônico de Documentos");
                objTextSharpPDF.Add(objPara10);

                Paragraph objPara11 = new Paragraph();
                objPara11.Alignment = Element.ALIGN_LEFT;
                objPara11.Add("");
                objTextSharpPDF.Add(objPara11);

                Paragraph objPara12 = new Paragraph();
                objPara12.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objPara12.Alignment = Element.ALIGN_LEFT;
                objPara12.Add("Modelo\t\t\tSérie\t\t\tNúmero\t\t\tFL\t\t\tData e Hora de Emissão\t\t\tUF Carreg.\t\t\tUF Descarreg.");
                objTextSharpPDF.Add(objPara12);

                Paragraph objPara13 = new Paragraph();
                objPara13.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objPara13.Alignment = Element.ALIGN_LEFT;
                // The model is written as the literal 58 and the sheet as 1/1. Emission date and
                // time are formatted by Genericos helpers, and every database field goes through
                // acertaParam, so an empty field prints as a single space.
                objPara13.Add("58       \t" + acertaParam(reMdfe["Serie"].ToString()) + "\t\t\t     " + acertaParam(reMdfe["Numero"].ToString()) + "\t\t\t\t\t1/1\t \t" + Genericos.ConvertData(reMdfe["dEmi"].ToString()) + " " + Genericos.ConverteHora(reMdfe["hEmi"].ToString()) + "\t\t\t\t\t\t\t\t\t" + acertaParam(reMdfe["UFIni"].ToString()) + "\t\t\t\t\t\t\t\t\t\t\t\t" + acertaParam(reMdfe["UFFim"].ToString()));
                objTextSharpPDF.Add(objPara13);

                Paragraph obPara14 = new Paragraph();
                obPara14.Alignment = Element.ALIGN_LEFT;
                obPara14.Add("\r\n");
                objTextSharpPDF.Add(obPara14);

                Paragraph objPara15 = new Paragraph();
                objPara15.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD);
                objPara15.Alignment = Element.ALIGN_LEFT;
                objPara15.Add("Modelo Rodoviário de Carga\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCONTROLE DO FISCO");
                objTextSharpPDF.Add(objPara15);

                Paragraph objPara16 = new Paragraph();
                objPara16.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objPara16.Alignment = Element.ALIGN_LEFT;
                objPara16.Add("Qtd CTe\t\t\tQtd NFe\t\t\tPeso Total kg");
                objTextSharpPDF.Add(objPara16);

                Paragraph objPara17 = new Paragraph();
                objPara17.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objPara17.Alignment = Element.ALIGN_LEFT;
                objPara17.Add(acertaParam(reMdfe["qCTe"].ToString()) + "\t\t\t\t\t\t\t\t\t\t\t\t\t" + acertaParam(reMdfe["qNFe"].ToString()) + "\t\t\t\t\t\t\t\t\t" + acertaParam(reMdfe["qCarga"].ToString()));
                objTextSharpPDF.Add(objPara17);

                Paragraph obPara18 = new Paragraph();
                obPara18.Alignment = Element.ALIGN_LEFT;
                obPara18.Add("\r\n");
                objTextSharpPDF.Add(obPara18);

                Paragraph objPara19 = new Paragraph();
                objPara19.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD);
                objPara19.Alignment = Element.ALIGN_LEFT;
                objPara19.Add("Protocolo de Autorização\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tChave de Acesso");
                objTextSharpPDF.Add(objPara19);

                // A tpEmis value of "2" takes the contingency path: the protocol number is
                // replaced by a multi-line notice. The same comparison at the next block decides
                // how the protocol and the access key are laid out.
                if (reMdfe["tpEmis"].ToString().Trim() == "2")
                {
                    nProt = "EMISSÃO EM CONTINGÊNCIA.\n Obrigatória a autorização\n em 168 horas após esta emissão\n";
                }

                if (reMdfe["tpEmis"].ToString().Trim() == "2")
                {
                    Paragraph objPara20 = new Paragraph();
                    objPara20.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 8, iTextSharp.text.Font.BOLD);
                    objPara20.Alignment = Element.ALIGN_LEFT;
                    // In this branch the paragraph carries only the notice and the receipt time.
                    // The masked access key is drawn separately on the direct content at (305,
                    // 567) in Courier 8, so its position does not depend on how many lines the
                    // notice takes.
                    objPara20.Add(acertaParam(nProt) + "\n - " + Genericos.ConverteDataHoraAs(acertaParam(dhRecbto)));
                    objTextSharpPDF.Add(objPara20);

                    PdfContentByte cb = objPdfWriter.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 8);
                    cb.SetTextMatrix(305, 567);
                    cb.ShowText(acertaParam(Genericos.mascaraChaveAcesso(chaveAcesso)));
                    cb.EndText();
                }
                else
                {

                    Paragraph objPara20 = new Paragraph();
                    objPara20.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 8, iTextSharp.text.Font.BOLD);
                    objPara20.Alignment = Element.ALIGN_LEFT;
                    // In the normal path the protocol number, receipt time and masked access key
                    // share one paragraph line, separated by tabs.
                    objPara20.Add(acertaParam(nProt) + " - " + Genericos.ConverteDataHoraAs(acertaParam(dhRecbto)) + "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" + acertaParam(Genericos.mascaraChaveAcesso(chaveAcesso)));
                    objTextSharpPDF.Add(objPara20);
                }

                Paragraph objPara21 = new Paragraph();
                objPara21.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 8, iTextSharp.text.Font.BOLD);
                objPara21.Alignment = Element.ALIGN_LEFT;
                objPara21.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tConsulte em: https/dfe-portal.svrs.rs.gov.br/MDFE/Consulta");
                objTextSharpPDF.Add(objPara21);

                Paragraph objPara22 = new Paragraph();
                objPara22.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD);
                objPara22.Alignment = Element.ALIGN_LEFT;
                objPara22.Add("Veículo\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCondutor");
                objTextSharpPDF.Add(objPara22);

                Paragraph objPara23 = new Paragraph();
                objPara23.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objPara23.Alignment = Element.ALIGN_LEFT;
                objPara23.Add("Placa\t\t\t\t\t\tRNTC\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCPF\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tNome");
                objTextSharpPDF.Add(objPara23);

                Paragraph objPara24 = new Paragraph();
                objPara24.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD);
                objPara24.Alignment = Element.ALIGN_LEFT;
                objPara24.Add("____________________________________\t\t\t\t\t\t\t\t\t\t\t\t\t___________________________________");
                objTextSharpPDF.Add(objPara24);

                Paragraph objPara25 = new Paragraph();
                objPara25.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objPara25.Alignment = Element.ALIGN_LEFT;
                // Unlike the header, this line skips acertaParam. When the left join finds no
                // MDFERODO row, RNTRC is DBNull, whose ToString gives an empty string, so
                // "00000000" is printed. A missing plate prints as nothing.
                objPara25.Add(reMdfe["Placa"].ToString() + "\t\t\t\t" + reMdfe["RNTRC"].ToString().Trim().PadLeft(8, '0'));
                objTextSharpPDF.Add(objPara25);

                listacondutores = new TcCondutor();

                ListaCondutores = new List<TcCondutor>();

                // Collects every driver row. Cpf and Nome are trimmed; Nome comes from a left
                // join, so a driver without a registry entry gets an empty name rather than being
                // dropped.
                while (reMdfeCondutor.Read())
                {
                    listacondutores = new TcCondutor();
                    listacondutores.Cpf = reMdfeCondutor["Cpf"].ToString().Trim();
                    listacondutores.Nome = reMdfeCondutor["Nome"].ToString().Trim();

                    ListaCondutores.Add(listacondutores);
                }
                // Drivers are drawn at x = 305, under the "Condutor" heading, one line per driver,
                // 10 points apart. In the normal path the first line is at y = 483, then 473, 463
                // and so on, down to 433 for the sixth driver.
                if (reMdfe["tpEmis"].ToString().Trim() != "2")
                {
                    if (ListaCondutores.Count > 0)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 483);
                        // Each line shows the CPF formatted by Genericos.mascaraCPF followed by
                        // the name. Only list indexes 0 to 5 are drawn, so a seventh or later
                        // driver does not appear on the page.
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[0].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[0].Nome + "\r\n");
                        cb.EndText();

                    }
                    if (ListaCondutores.Count > 1)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 473);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[1].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[1].Nome + "\r\n");
                        cb.EndText();
                    }
                    if (ListaCondutores.Count > 2)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 463);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[2].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[2].Nome + "\r\n");
                        cb.EndText();
                    }
                    if (ListaCondutores.Count > 3)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 453);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[3].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[3].Nome + "\r\n");
                        cb.EndText();
                    }
                    if (ListaCondutores.Count > 4)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 443);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[4].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[4].Nome + "\r\n");
                        cb.EndText();
                    }
                    if (ListaCondutores.Count > 5)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 433);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[5].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[5].Nome + "\r\n");
                        cb.EndText();
                    }

                }
                else
                {
                    // The contingency path uses the same six slots, starting at y = 435 instead of
                    // 483 (48 points lower) and stepping down to 385. This follows the heading,
                    // which sits lower because the protocol paragraph above it is taller.
                    if (ListaCondutores.Count > 0)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 435);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[0].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[0].Nome + "\r\n");
                        cb.EndText();

                    }
                    if (ListaCondutores.Count > 1)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 425);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[1].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[1].Nome + "\r\n");
                        cb.EndText();
                    }
                    if (ListaCondutores.Count > 2)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 415);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[2].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[2].Nome + "\r\n");
                        cb.EndText();
                    }
                    if (ListaCondutores.Count > 3)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 405);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[3].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[3].Nome + "\r\n");
                        cb.EndText();
                    }
                    if (ListaCondutores.Count > 4)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 395);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[4].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[4].Nome + "\r\n");
                        cb.EndText();
                    }
                    if (ListaCondutores.Count > 5)
                    {
                        PdfContentByte cb = objPdfWriter.DirectContent;
                        cb.BeginText();
                        cb.SetFontAndSize(BaseFont.CreateFont("Courier", "Cp1252", false), 9);
                        cb.SetTextMatrix(305, 385);
                        cb.ShowText(Genericos.mascaraCPF(ListaCondutores[5].Cpf.ToString().Trim()) + "\t\t\t\t" + ListaCondutores[5].Nome + "\r\n");
                        cb.EndText();
                    }

                }

                // Two blank paragraphs keep the flow below the driver lines, because the
                // direct-content text drawn above does not advance the paragraph position.
                Paragraph obPara27 = new Paragraph();
                obPara27.Alignment = Element.ALIGN_LEFT;
                obPara27.Add("\r\n");
                objTextSharpPDF.Add(obPara27);

                Paragraph obPara28 = new Paragraph();
                obPara28.Alignment = Element.ALIGN_LEFT;
                obPara28.Add("\r\n");
                objTextSharpPDF.Add(obPara28);

                Paragraph objPara29 = new Paragraph();
                objPara29.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD);
                objPara29.Alignment = Element.ALIGN_LEFT;
                objPara29.Add("Vale Pedágio");
                objTextSharpPDF.Add(objPara29);

                Paragraph objPara30 = new Paragraph();
                objPara30.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD);
                objPara30.Alignment = Element.ALIGN_LEFT;
                objPara30.Add("Responsável CNPJ\t\t\t\tFornecedor CNPJ\t\t\t\tNº Comprovante");
                objTextSharpPDF.Add(objPara30);

                Paragraph obPara31 = new Paragraph();
                obPara31.Alignment = Element.ALIGN_LEFT;
                obPara31.Add("\r\n");
                objTextSharpPDF.Add(obPara31);

                Paragraph obPara32 = new Paragraph();
                obPara32.Alignment = Element.ALIGN_LEFT;
                obPara32.Add("\r\n");
                objTextSharpPDF.Add(obPara32);

                Paragraph obPara33 = new Paragraph();
                obPara33.Alignment = Element.ALIGN_LEFT;
                obPara33.Add("\r\n");
                objTextSharpPDF.Add(obPara33);

                Paragraph objPara34 = new Paragraph();
                objPara34.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD);
                objPara34.Alignment = Element.ALIGN_LEFT;
                objPara34.Add("Observação");
                objTextSharpPDF.Add(objPara34);

                Paragraph objPara35 = new Paragraph();
                objPara35.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9, iTextSharp.text.Font.BOLD);
                objPara35.Alignment = Element.ALIGN_LEFT;
                objPara35.Add("___________________________________________________________________________");
                objTextSharpPDF.Add(objPara35);

                // For Oracle the two text columns are read as byte arrays and converted with
                // Genericos.GetString. For other databases ToString is used directly. A DBNull
                // value gives an empty string from ToString, so the Oracle branch skips the cast
                // for missing rows.
                if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                {
                    if (reMdfe["mdfeinfcpl"] != null && !reMdfe["mdfeinfcpl"].ToString().Trim().Equals(""))
                    {
                        sInfcpl = Genericos.GetString((byte[])reMdfe["mdfeinfcpl"]);
                    }
                    if (reMdfe["mdfeinfAdFisco"] != null && !reMdfe["mdfeinfAdFisco"].ToString().Trim().Equals(""))
                    {
                        sInfAdFisco = Genericos.GetString((byte[])reMdfe["mdfeinfAdFisco"]);
                    }
                }
                else
                {
                    sInfcpl = reMdfe["mdfeinfcpl"].ToString();
                    sInfAdFisco = reMdfe["mdfeinfAdFisco"].ToString();
                }
                

                // acertaParam turns an empty part into a single space. When both parts are empty,
                // obs is therefore three spaces, and "ABC" with an empty complement gives "ABC  ".
                obs = acertaParam(sInfAdFisco) +" "+ acertaParam(sInfcpl);

                Paragraph objPara36 = new Paragraph();
                objPara36.Font = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 9);
                objPara36.Alignment = Element.ALIGN_LEFT;
                objPara36.Add(obs);
                objTextSharpPDF.Add(objPara36);

                try
                {
                    // The QR content is built by Genericos.QrCodMDFe from the key and tpAmb (tpAmb
                    // comes from the MDFEPARAM join on cnpj). The code is 100x100 and placed near
                    // the top right at (450, 715). Each image has its own try block, so a failure
                    // is logged and the PDF is still produced without that image.
                    BarcodeQRCode objbarCodQR = new BarcodeQRCode(Genericos.QrCodMDFe(chaveAcesso, reMdfe["tpAmb"].ToString().Trim()), 100, 100, null);

                    Image objimgQr = objbarCodQR.GetImage();

                    objimgQr.SetAbsolutePosition(450, 715);

                    objTextSharpPDF.Add(objimgQr);
                }
                catch (Exception exc)
                {
                    Genericos.GravaLog("Erro ao Gerar Imagem do qrCodeMDFe: " + exc.ToString());
                }

                try
                {
                    PdfContentByte cb = objPdfWriter.DirectContent;
                    // The barcode encodes the raw access key and is positioned at (305, 605),
                    // above the access key column.
                    Image imgCodeBarras = GetBarcode128(cb, chaveAcesso, false, 9);
                    imgCodeBarras.SetAbsolutePosition(305, 605);
                    objTextSharpPDF.Add(imgCodeBarras);
                }
                catch (Exception exc)
                {
                    Genericos.GravaLog("Erro ao Gerar Imagem do Código de Barras: " + exc.ToString());
                }

                try
                {
                    Image imgLogo = null;

                    // Looks for a bitmap named after the issuer's CNPJ in PASTA_LOGO and falls
                    // back to logo.bmp. If the fallback is also missing, GetInstance throws and
                    // the error is only logged.
                    if (File.Exists(Genericos.PASTA_LOGO + Genericos.dadosEmitente.Cnpj + ".bmp"))
                    {

                            imgLogo = Image.GetInstance(Genericos.PASTA_LOGO + Genericos.dadosEmitente.Cnpj + ".bmp");

                    }
                    else
                    {
                        imgLogo = Image.GetInstance(Genericos.PASTA_LOGO + "logo.bmp");
                    }

                    // Scaled to exactly 90x90 regardless of the source aspect ratio, and placed at
                    // the top left so it sits beside the tab-indented issuer lines.
                    imgLogo.ScaleAbsolute(90, 90);
                    imgLogo.SetAbsolutePosition(30, 725);
                    objTextSharpPDF.Add(imgLogo);
                }
                catch (Exception exc2)
                {
                    Genericos.GravaLog("Erro ao Gerar Imagem da Logo: " + exc2.ToString());
                }

                PdfPTable table = new PdfPTable(3);

                table.AddCell("Linha");

                // Closing the document flushes the file stream but leaves it open; both are closed
                // before the viewer is started, so the next generation can create the file again.
                objTextSharpPDF.Close();
                arquivoPdf.Close();

                // Opens the file through the shell, using whichever application is associated with
                // .pdf files.
                Process.Start(filePath);
            }
            else
            {
                arquivoPdf.Close();
            }
            // Both readers are closed on both paths. Because they are static, they would otherwise
            // stay open until the next generation replaced them.
            reMdfe.Close();
            reMdfeCondutor.Close();
        }

        /// <summary>
        /// Wraps Barcode128 with the given code, extended flag and code type. The image is built
        /// against the supplied content byte, so it must come from the same writer whose document
        /// the image is added to. Passing null for both colors leaves the library defaults.
        /// </summary>
        public static iTextSharp.text.Image GetBarcode128(PdfContentByte pdfContentByte, String code, Boolean extended, int codeType)
        {
            Barcode128 barcode = new Barcode128() { Code = code, Extended = extended, CodeType = codeType };
            iTextSharp.text.Image barcodeImage = barcode.CreateImageWithBarcode(pdfContentByte, null, null);

            return barcodeImage;
        }
        /// <summary>
        /// Three outcomes: null stays null, an empty or whitespace-only value becomes a single
        /// space, and anything else is trimmed. For example, "  12 " becomes "12" and "   " becomes
        /// " ".
        /// </summary>
        private static string acertaParam(string param)
        {
            if (param != null)
            {
                if (param.Trim().Equals(""))
                {
                   return " ";
                }
                else
                {
                    return param.Trim();
                }

            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Selects CPF and name for every driver of the manifest. The left join keeps drivers that
        /// have no entry in MDFECONDUTORCAD, with a null name. If execution fails, the error is
        /// logged and reMdfeCondutor keeps its previous value, which is null before the first call.
        /// </summary>
        private static void selecionaCondutores(int idmdfe)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            cmd.CommandText = "select a.CPF AS Cpf, b.XNOME as Nome from MDFECONDUTOR a left join MDFECONDUTORCAD b on (b.cpf = a.cpf) where a.idmdfe = " + idmdfe;

            try
            {
                reMdfeCondutor = cmd.ExecuteReader();
            }
            catch (Exception Err)
            {
                Genericos.GravaLog(Err.ToString());
            }
        }

        /// <summary>
        /// Joins the manifest with its traction, road, complementary-info, tax-info and parameter
        /// tables, all as left joins, so the manifest row is returned even when those rows are
        /// missing. The parameter row is matched by cnpj, not by manifest id. The reader stays open
        /// for GeraRelatorioPDF to consume.
        /// </summary>
        private static void selecionaMDFe(int idmdfe)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            string sSQL = "Select a.ChaveAcesso, a.cnpj, a.Serie, a.Numero, a.dEmi, a.hEmi, a.Modal, a.UFIni, a.UFFim, a.qCTe, a.qNFe, a.vCarga, a.cUnid, a.qCarga, a.tpEmis, b.Placa, c.RNTRC, e.mdfeinfcpl, f.mdfeinfAdFisco, p.tpAmb from MDFE a " +
            "  left join MDFETRACAO b on" +
            "    (b.idMDFe = a.idMDFe) " +
            "  left join MDFERODO c on" +
            "    (c.idMDFe = a.idMDFe) " +
            "  left join MDFEINFCPL e on" +
            "    (e.idMDFe = a.idMDFe) " +
            "  left join MDFEINFADFISCO f on" +
            "    (f.idMDFe = a.idMDFe) " +
            "  left join MDFEPARAM p on" +
            "    (a.cnpj = p.cnpj) " +
            "where a.idMDFe = " + idmdfe;

            cmd.CommandText = sSQL;

            try
            {
                reMdfe = cmd.ExecuteReader();
            }
            catch (Exception Err)
            {
                
                Genericos.GravaLog(Err.ToString());
                // The full query is logged after the error, so a failing statement can be
                // inspected together with the exception.
                Genericos.GravaLog("SQL:" + sSQL);
            }
        }

    }

}
