using System;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// The issue screen's bottom buttons once the manifest is saved (transmit, consult, print,
    /// export) and its Histórico and Eventos tabs.
    /// </summary>
    public partial class frmEmiteMDFe
    {
        private void BtTransmitirClick(object sender, EventArgs e)
        {
            int idStatus = 0;
            Cursor = Cursors.WaitCursor;
            try
            {
                // enviaMDFe shows its own messages and stores the status, the history and the XML.
                new enviaMDFe(idMDFe).enviaSefaz(ref idStatus);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro no envio do MDF-e!\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            Cursor = Cursors.Default;
            AtualizaSituacao();
        }

        private void BtConsultaProtocoloClick(object sender, EventArgs e)
        {
            // An empty receipt number makes mdfeRetRecepcao consult the last one stored.
            string nRec = "", msg = "";
            int idStatus = 0;
            try
            {
                if (new mdfeRetRecepcao(idMDFe).Envia(ref nRec, ref idStatus, ref msg))
                    MessageBox.Show(msg, "Consulta SEFAZ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show("Erro na consulta do protocolo!\n\n" + msg, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro na consulta do protocolo!\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            AtualizaSituacao();
        }

        // btImprimeMdfe: the DAMDFE.
        private void BtImprimeMdfeClick(object sender, EventArgs e)
        {
            ImprimeDAMDFE(idMDFe);
        }

        /// <summary>
        /// Writes the manifest's DAMDFE and opens it; the management screen prints through here
        /// too.
        /// </summary>
        public static void ImprimeDAMDFE(int idMDFe)
        {
            try
            {
                new EmissorMDFePDF.FrmRelatorioMDFe().GeraRelatorioPDF(idMDFe);
            }
            catch (Win32Exception ex)
            {
                // The PDF is written before it is opened; off Windows opening it needs xdg-open.
                MessageBox.Show("O DAMDFE foi gravado (pdfRelatorio.pdf, na pasta do programa), mas não pôde ser aberto.\n\n" + ex.Message,
                    "DAMDFE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao gerar o DAMDFE!\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void BtExportarClick(object sender, EventArgs e)
        {
            ExportaXml(idMDFe, txtChaveAcesso.Text.Trim());
        }

        /// <summary>
        /// Asks where to save the manifest's XML and writes it there; the management screen
        /// exports through here too.
        /// </summary>
        public static void ExportaXml(int idMDFe, string chaveAcesso)
        {
            SaveFileDialog sfdXml = new SaveFileDialog();
            sfdXml.Filter = "Arquivo XML (*.xml)|*.xml";
            sfdXml.FileName = chaveAcesso + "-mdfe.xml";
            if (sfdXml.ShowDialog() != DialogResult.OK)
                return;
            string erro = "";
            try
            {
                if (GravaXmlExportado(idMDFe, sfdXml.FileName, ref erro))
                    MessageBox.Show("XML exportado em " + sfdXml.FileName, "Exportar XML", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show(erro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao exportar o XML!\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The status stored for the manifest, the buttons it allows and its history.
        /// </summary>
        private void AtualizaSituacao()
        {
            int idStatus = 0;
            int.TryParse(Tmdfe.retornaSituacao(idMDFe), out idStatus);
            cbStatus.SelectedValue = idStatus;
            HabilitaBotoes(idStatus);
            CarregaHistorico();
        }

        /// <summary>
        /// The Histórico tab: one row per send or consultation, newest first; the fields of the
        /// selected one in dgvRetornoSefaz.
        /// </summary>
        private void CarregaHistorico()
        {
            dgvHistorico.Rows.Clear();
            DbDataReader re = TmdfeHistorico.RetornaHistoricos(idMDFe);
            while (re != null && re.Read())
                dgvHistorico.Rows.Add(Genericos.ConvertData(re["dhistorico"].ToString()), Genericos.ConverteHora(re["hhistorico"].ToString()),
                    TmdfeStatus.RetornaDescricaoStatus(Convert.ToInt32(re["idstatus"])), re["idmdfe"], re["idhistorico"]);
            if (re != null)
                re.Close();
            // The first row became current while it was being added, before its cells held values.
            DgvHistoricoSelectionChanged(dgvHistorico, EventArgs.Empty);
        }

        /// <summary>
        /// Closing the screen clears the grids' selection (Mono), after their columns are gone.
        /// </summary>
        private void DgvHistoricoSelectionChanged(object sender, EventArgs e)
        {
            if (Disposing)
                return;
            dgvRetornoSefaz.Rows.Clear();
            if (dgvHistorico.CurrentRow == null)
                return;
            MostraRetorno(dgvRetornoSefaz, TmdfeHistRetorno.RetornaHistRetornos(idMDFe, Convert.ToInt32(dgvHistorico.CurrentRow.Cells["idHistorico"].Value)));
        }

        /// <summary>
        /// The fields the tax authority returned (paramcod, paravalor) into a Campo/Valor grid.
        /// </summary>
        private static void MostraRetorno(DataGridView grade, DbDataReader re)
        {
            while (re != null && re.Read())
                grade.Rows.Add(re["paramcod"].ToString().Trim(), re["paravalor"].ToString().Trim());
            if (re != null)
                re.Close();
        }

        /// <summary>
        /// The Eventos tab: the manifest's events, newest first; the fields returned for the
        /// selected one in dgvRetornoEvento.
        /// </summary>
        private void CarregaEventos()
        {
            dgvEvento.Rows.Clear();
            DbDataReader re = TmdfeEvento.RetornaEventos(idMDFe);
            while (re != null && re.Read())
                dgvEvento.Rows.Add(Genericos.ConvertData(re["devento"].ToString()), Genericos.ConverteHora(re["hevento"].ToString()),
                    Genericos.DescricaoEvento(Convert.ToInt32(re["tpevento"])), TmdfeStatus.RetornaDescricaoStatus(Convert.ToInt32(re["idstatus"])),
                    re["nseqevento"], re["idevento"], re["idmdfe"]);
            if (re != null)
                re.Close();
            DgvEventoSelectionChanged(dgvEvento, EventArgs.Empty);
        }

        private void DgvEventoSelectionChanged(object sender, EventArgs e)
        {
            if (Disposing)
                return;
            dgvRetornoEvento.Rows.Clear();
            if (dgvEvento.CurrentRow == null)
                return;
            MostraRetorno(dgvRetornoEvento, TmdfeEvRetorno.RetornaEvRetornos(Convert.ToInt32(dgvEvento.CurrentRow.Cells["idevento"].Value)));
        }

        /// <summary>
        /// Writes the manifest's XML to arquivo: the mdfeProc (the signed MDFe and its protMDFe)
        /// once authorised, the signed MDFe alone before that. False with erro when nothing was
        /// sent yet.
        /// </summary>
        public static bool GravaXmlExportado(int idMDFe, string arquivo, ref string erro)
        {
            const string ns = "http://www.portalfiscal.inf.br/mdfe";
            string xmlMdfe = "";
            string xmlProt = "";
            if (!TmdfeXml.RetornaXmlMdfeProc(idMDFe, ref xmlMdfe, ref xmlProt) || xmlMdfe == "")
            {
                erro = "O MDF-e ainda não foi transmitido: não há XML para exportar.";
                return false;
            }
            XmlDocument envio = new XmlDocument();
            envio.PreserveWhitespace = true;
            envio.LoadXml(xmlMdfe);
            XmlNode mdfe = envio.GetElementsByTagName("MDFe", ns)[0];

            XmlDocument saida = new XmlDocument();
            saida.PreserveWhitespace = true;
            XmlNode prot = null;
            // The protocol is stored whole (retConsReciMDFe) only when the manifest is authorised.
            if (xmlProt.Contains("<protMDFe"))
            {
                XmlDocument retorno = new XmlDocument();
                retorno.PreserveWhitespace = true;
                retorno.LoadXml(xmlProt);
                prot = retorno.GetElementsByTagName("protMDFe", ns)[0];
            }
            if (prot == null)
                saida.AppendChild(saida.ImportNode(mdfe, true));
            else
            {
                XmlElement proc = saida.CreateElement("mdfeProc", ns);
                proc.SetAttribute("versao", "3.00");
                proc.AppendChild(saida.ImportNode(mdfe, true));
                proc.AppendChild(saida.ImportNode(prot, true));
                saida.AppendChild(proc);
            }
            File.WriteAllText(arquivo, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + saida.OuterXml, new UTF8Encoding(false));
            return true;
        }
    }
}
