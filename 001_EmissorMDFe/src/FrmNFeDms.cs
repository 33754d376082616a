/*
 * Lets the user filter the emitter's NF-e records by series, number range and issue-date range,
 * shows the matches in the grid, and returns the chosen rows through the public listaNFe field.
 * Apply checks the dates, requires at least one filter, queries controledll.SelecionaNotasFiscais
 * with the emitter CNPJ and binds the result. Select copies the selected rows into new DadosNFe
 * objects, stores them in listaNFe and disposes the form. Fechar disposes without assigning, so
 * the caller then finds the empty list created at construction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using iTextSharp.text;

namespace EmissorMDFe
{
    public partial class FrmNFeDms : System.Windows.Forms.Form
    {
        ControleDLL controledll = new ControleDLL();
        /// <summary>
        /// Result read by the caller after the form is gone; it is replaced only when Select runs
        /// with one or more selected rows.
        /// </summary>
        public List<DadosNFe> listaNFe = new List<DadosNFe>();

        public FrmNFeDms()
        {
            InitializeComponent();
        }

        void BtnAplicaClick(object sender, EventArgs e)
        {
            // The mask keeps its "/" literals in Text even when nothing was typed, so they are
            // removed before the blank test; a blank date skips validation and is allowed.
            if (!this.dtDataEmissaoIni.Text.Replace("/", "").Trim().Equals(""))
            {
                if (!Genericos.DataValida(this.dtDataEmissaoIni.Text.Trim()))
                {
                    MessageBox.Show("Data Início inválida!\n", "Erro no campo Data", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    this.dtDataEmissaoIni.Focus();
                    return;
                }
            }
            if (!this.dtDataEmissaoFim.Text.Replace("/", "").Trim().Equals(""))
            {
                if (!Genericos.DataValida(this.dtDataEmissaoFim.Text.Trim()))
                {
                    MessageBox.Show("Data Final inválida!\n", "Erro no Campo Data", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    this.dtDataEmissaoFim.Focus();
                    return;
                }
            }

            string dataInicial = this.dtDataEmissaoIni.Text;
            string dataFinal = this.dtDataEmissaoFim.Text;

            // An untouched date mask reads back as this literal-only text; turning it into ""
            // makes the filter check and the query treat it as no date.
            if (dataInicial.Equals("  /  /")) dataInicial = "";
            if (dataFinal.Equals("  /  /")) dataFinal = "";

            // All five filter values blank means no query, and the grid keeps whatever it showed
            // before.
            if (this.txtSerieNFe.Text.Trim().Equals("") && this.txtNumeroIni.Text.Trim().Equals("") && this.txtNumeroFinal.Text.Trim().Equals("") && dataInicial.Trim().Equals("") && dataFinal.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento de pelo um campo do filtro !", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {

                // Zero is passed for a number bound the user left empty.
                int numIni = 0;
                int numFim = 0;

                if (!this.txtNumeroIni.Text.Trim().Equals(""))
                    numIni = Convert.ToInt32(this.txtNumeroIni.Text.Trim());
                if (!this.txtNumeroFinal.Text.Trim().Equals(""))
                    numFim = Convert.ToInt32(this.txtNumeroFinal.Text.Trim());


                List<DadosNFe> lDadosNFe = new List<DadosNFe>();

                Genericos.log.WriteLine("SelecionaNotasFiscais:CNPJ:" + Genericos.dadosEmitente.Cnpj + " Serie:" + this.txtSerieNFe.Text.Trim() + " NroIni:" + numIni + " NroFim:" + numFim + " dataIni:" + dataInicial + " dataFim:" + dataFinal);
                lDadosNFe = controledll.SelecionaNotasFiscais(Genericos.dadosEmitente.Cnpj, this.txtSerieNFe.Text.Trim(), numIni, numFim, dataInicial, dataFinal);
                // A null result leaves the previous binding untouched.
                if (lDadosNFe != null)
                {
                    this.dgvNFe.DataSource = lDadosNFe;
                    // Widths and headers are reapplied by position after binding; indexes 0 to 5
                    // assume the designer order ChaveAcesso, Serie, Numero, Emissao,
                    // CPFCNPJDestinatario, Valor.
                    this.dgvNFe.Columns[0].Width = 320;
                    this.dgvNFe.Columns[1].Width = 50;
                    this.dgvNFe.Columns[2].Width = 100;
                    this.dgvNFe.Columns[3].Width = 150;
                    this.dgvNFe.Columns[4].Width = 170;
                    this.dgvNFe.Columns[5].Width = 150;
                    this.dgvNFe.Columns[0].HeaderText = "Chave de Acesso";
                    this.dgvNFe.Columns[1].HeaderText = "Série";
                    this.dgvNFe.Columns[2].HeaderText = "Número";
                    this.dgvNFe.Columns[3].HeaderText = "Data Emissão";
                    this.dgvNFe.Columns[4].HeaderText = "CNPJ / CPF Destinatário";
                    this.dgvNFe.Columns[5].HeaderText = "Valor";
                }
            }
        }

        void BtLimpaClick(object sender, EventArgs e)
        {
            TextBox[] txtControles = { txtNumeroIni, txtNumeroFinal};
            foreach (TextBox txt in txtControles)
                txt.Clear();

            this.txtSerieNFe.Text = "";
            this.txtNumeroIni.Text = "";
            this.txtNumeroFinal.Text = "";
            // The masks are reset to the same empty text that Apply treats as no date, and
            // unbinding clears the grid.
            this.dtDataEmissaoIni.Text = "  /  /";
            this.dtDataEmissaoFim.Text = "  /  /";
            this.dgvNFe.DataSource = null;
        }

        void BtFecharClick(object sender, EventArgs e)
        {
            this.Dispose();
        }

        void BtSelecionaClick(object sender, EventArgs e)
        {
            // The count drives indexed access into SelectedRows; with no selection the click does
            // nothing and the form stays open.
            int linhasSelecionadas = this.dgvNFe.Rows.GetRowCount(DataGridViewElementStates.Selected);
            List<DadosNFe> lDadosNFe = new List<DadosNFe>();
             
            if (linhasSelecionadas > 0)
            {
                System.Text.StringBuilder sbSeriesNotas = new System.Text.StringBuilder();
                for (int i = 0; i < linhasSelecionadas; i++)
                {
                    DadosNFe linha = new DadosNFe();
                    // Serie and Numero are not copied; the key, date, destination document and
                    // value are, with indReentrega and seqnfe fixed at zero.
                    linha.ChaveAcesso = this.dgvNFe.SelectedRows[i].Cells["ChaveAcesso"].Value.ToString().Trim();
                    linha.Emissao = this.dgvNFe.SelectedRows[i].Cells["Emissao"].Value.ToString().Trim();
                    // The displayed CPF/CNPJ goes through Genericos.RetiraMascaraCPF_CNPJ_IE
                    // before it is stored.
                    linha.CPFCNPJDestinatario = Genericos.RetiraMascaraCPF_CNPJ_IE(this.dgvNFe.SelectedRows[i].Cells["CPFCNPJDestinatario"].Value.ToString().Trim());
                    // The grid text is parsed back with Convert.ToDecimal under the current
                    // culture.
                    linha.Valor = Convert.ToDecimal(this.dgvNFe.SelectedRows[i].Cells["Valor"].Value.ToString().Trim());
                    linha.indReentrega = 0;
                    linha.seqnfe = 0;
                    lDadosNFe.Add(linha);
                }
                // The previous list is replaced as a whole before the form is disposed, returning
                // control to the caller.
                listaNFe = lDadosNFe;
                this.Dispose();
            }
        }
    }
}
