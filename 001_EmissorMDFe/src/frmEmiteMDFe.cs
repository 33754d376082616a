/*
 * Edits one transport manifest on a tabbed form. Load binds the lookup combos and fills the issuer
 * tab, then either starts a new manifest or maps the given number to an id and loads it. Routes,
 * drivers, trailers, CIOT, contractors, vouchers, seals and authorised documents live only in
 * grids. Documents with their units and seals, insurance with endorsements, and freight payments
 * live in lists keyed by sequence numbers, which the grids partly show. Child windows open
 * modelessly, one of each kind, and are merged in their Disposed handlers; nearly every edit calls
 * DesabilitarTransmitir.
 */
#pragma warning disable 114
#define DEBUG
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Microsoft.Win32;
using System.Drawing.Imaging;

using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms.VisualStyles;
namespace EmissorMDFe
{
    public partial class frmEmiteMDFe : Form
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form. Each constructor
        /// overwrites it, Load reads it to choose between a new and a loaded manifest, and the
        /// payment windows receive it.
        /// </summary>
        private static string numeroMDFeParmetro = "";

        /// <summary>
        /// 0 until the manifest is saved for the first time. The dialogs opened from here get it
        /// and tag the units, seals and endorsements they return with it.
        /// </summary>
        private int idMDFe = 0;
        /// <summary>
        /// Supplies the series list for the issuer's CNPJ and the municipality list for a UF.
        /// </summary>
        private ControleDLL controledll = new ControleDLL();

        #region Documentos, unidades e pagamentos em memória

        /// <summary>
        /// Every document of the manifest (NF-e or CT-e, by tpEmit); the grids show only those of
        /// the municipality chosen above them. seqnfe ties a document to its units and seals.
        /// </summary>
        private List<Lista_NFe> listaNFe = new List<Lista_NFe>();
        /// <summary>
        /// Units and their seals carry seq_nfe, the seqnfe of their document. ExcluiDocumento
        /// removes them together with the document, and MostraDocumentos counts units per document.
        /// </summary>
        private List<TcUnidadeTransporte.UnidTransp> listaUnidTransp = new List<TcUnidadeTransporte.UnidTransp>();
        private List<TcUnidadeTransporte.LacresTransp> listaLacreUnidTransp = new List<TcUnidadeTransporte.LacresTransp>();
        private List<TcUnidadeCarga.UnidCarga> listaUnidCarga = new List<TcUnidadeCarga.UnidCarga>();
        private List<TcUnidadeCarga.LacresCarga> listaLacreUnidCarga = new List<TcUnidadeCarga.LacresCarga>();
        /// <summary>
        /// Insurance entries and endorsements are linked by seq_seguro, the value in
        /// dgvSeguroCarga's seq_seguro column. When an insurance is replaced or removed, its
        /// endorsements go with it.
        /// </summary>
        private List<TcSeguroCarga.SeguroCarga> listaSeguroCarga = new List<TcSeguroCarga.SeguroCarga>();
        private List<TcSeguroCarga.AverbacaoSeguro> listaAverbacoes = new List<TcSeguroCarga.AverbacaoSeguro>();
        /// <summary>
        /// Payments are matched by seq_pagamentos against the Seq_Pag column of dgvPagamentosFrete.
        /// Instalments and components of a payment are removed through FrmPagamentosFrete's Excluir
        /// methods, given its sequence.
        /// </summary>
        private List<TmdfePagamentosFrete.PagamentosFrete> listaPagamentosFrete = new List<TmdfePagamentosFrete.PagamentosFrete>();
        private List<TmdfeParcelaFrete.ParcelaFrete> listaParcelaPag = new List<TmdfeParcelaFrete.ParcelaFrete>();
        private List<TmdfeCompPag.CompPagamento> listaCompPag = new List<TmdfeCompPag.CompPagamento>();

        #endregion

        #region Passagem Form

        /// <summary>
        /// Each field is non-null while its window is open. The opening handlers test for null, so
        /// at most one window of each kind exists, and each Disposed handler sets its field back to
        /// null after merging.
        /// </summary>
        public FrmNFeDms frm_FrmNFeDms = null;
        public FrmNFeManutencao frm_FrmNFeManutencao = null;
        public FrmSeguroCarga frm_FrmSeguroCarga = null;
        public FrmValePedagio frm_FrmValePedagio = null;
        public FrmPagamentosFrete frm_FrmPagamentosFrete = null;
        // The municipality a document window was opened for, and whether it holds an NF-e.
        private int iMunDocumento = 0;
        private bool bDocumentoNFe = true;

        #endregion

        /// <summary>
        /// numeroMDFe is "" for a new manifest, or the number (mdfe.numero) of one of the chosen
        /// issuer's manifests, which Load maps to its id.
        /// </summary>
        public frmEmiteMDFe(string numeroMDFe)
        {
            InitializeComponent();
            foreach (Button bt in new[] { btSalvar, btTransmitir, btConsultaProtocolo, btImprimeMdfe, btExportar })
                Genericos.CinzaDesabilitado(bt);
            numeroMDFeParmetro = numeroMDFe;
        }

        private void FrmEmiteMDFe_Load(object sender, EventArgs e)
        {
            string cnpj = Genericos.dadosEmitente.Cnpj ?? "";

            ComboBox[] ufs = { cbUF, cbUfCarregamento, cbUfDescarregamento, cbUfPercurso, cbUfProprietario, cbUfVeiculoTracao, cbUfEmitente };
            foreach (ComboBox cb in ufs)
                cb.DataSource = Genericos.MesesLista(false);
            // Binding a non-empty list selects its first item, which is how a new manifest ends up
            // on the first series.
            Preenche(cbSerieMDFe, controledll.SelecionaSerie(cnpj), "Descricao", "Codigo");
            Preenche(cbTipoEmitente, Genericos.TipoEmitenteLista(), "TipoEmitente", "Id");
            Preenche(cbFormaEmissao, Genericos.FormaEmissaoLista(false), "FormaEmissao", "Id");
            Preenche(cbStatus, Genericos.StatusLista(false), "Descricao", "idStatus");
            Preenche(cbTipoProprietário, Genericos.TipoProprietarioLista(), "TipoProprietario", "Id");
            Preenche(cbTipoRodado, Genericos.TipoRodadoLista(), "descricao", "tpRod");
            Preenche(cbTipoCarreceria, Genericos.TipoCarroceriaLista(), "descricao", "tpCar");
            Preenche(cbTipoCarga, Genericos.TipoCargaLista(), "TipoCarga", "Id");
            Preenche(cbCodMedida, Genericos.UnidadeMedidaLista(), "UnidadeMedida", "Id");
            cbPais.DataSource = Genericos.PaisesLista();
            // Left without a choice so the route UF box starts empty and BtIncluirUfClick asks for
            // a UF.
            cbUfPercurso.SelectedIndex = -1;
            // The loading municipalities are those of the loading UF.
            cbUfCarregamento.SelectedIndexChanged += CbUfCarregamentoSelectedIndexChanged;

            // Issuer tab, from the issuer chosen in the application.
            TcEmitentes emitente = Genericos.dadosEmitente;
            tbCnpj.Text = emitente.Cnpj;
            tbInscEstadual.Text = emitente.InscricaoEstadual;
            tbRazaoSocial.Text = emitente.RazaoSocial;
            tbNomeFantasia.Text = emitente.Fantasia;
            tbLogradouro.Text = emitente.Endereco;
            tbNumeroLogradouro.Text = emitente.Numero;
            tbComplemento.Text = emitente.Complemento;
            tbBairro.Text = emitente.Bairro;
            tbCep.Text = emitente.Cep;
            tbTelefone.Text = emitente.Telefone;
            tbEmail.Text = emitente.Email;
            // Seleciona matches the UF text exactly. A UF missing from the list leaves both combos
            // without a selection.
            Seleciona(cbUF, emitente.Uf);
            Seleciona(cbUfEmitente, emitente.Uf);
            if (!string.IsNullOrEmpty(emitente.Uf))
            {
                Preenche(cbMunEndEmitente, controledll.SelecionaMunicipiosUF(emitente.Uf), "MunicipioDes", "MunicipioCod");
                // MunicipioCod is text here. When it does not parse as an int, the combo keeps the
                // first municipality the binding selected.
                int iMunicipio;
                if (int.TryParse(emitente.MunicipioCod, out iMunicipio))
                    cbMunEndEmitente.SelectedValue = iMunicipio;
            }

            if (numeroMDFeParmetro.Equals(""))
                NovoMDFe();
            else
            {
                // A number that is not an integer makes Convert.ToInt32 throw here, before any
                // lookup.
                idMDFe = Tmdfe.retornaIdMdfe(cnpj, "", 0, Convert.ToInt32(numeroMDFeParmetro));
                CarregaMDFe();
            }
        }

        /// <summary>
        /// A new manifest: the next number of the first series, issued now, pending; its issuer
        /// carries its own goods, listed by the NF-e it chooses from the ERP.
        /// </summary>
        private void NovoMDFe()
        {
            idMDFe = 0;
            // With no series for the issuer, nothing is selected and the number stays blank.
            if (cbSerieMDFe.SelectedValue != null)
                txtNumero.Text = Tmdfe.proxNumeroMDFe(Genericos.dadosEmitente.Cnpj, cbSerieMDFe.SelectedValue.ToString());
            // Date and time go into separate controls as text, formatted dd/MM/yyyy and HH:mm:ss.
            dtEmissaoMDFe.Text = DateTime.Now.ToString("dd/MM/yyyy");
            mkbHoraMDFe.Text = DateTime.Now.ToString("HH:mm:ss");
            cbTipoEmitente.SelectedValue = 2;
            cbFormaEmissao.SelectedValue = 1;
            cbStatus.SelectedValue = 1;
            // Bound lists start on their first item; these start empty.
            ComboBox[] vazios = { cbTipoTransportador, cbUfDescarregamento, cbUfProprietario, cbUfVeiculoTracao, cbTipoProprietário, cbTipoRodado, cbTipoCarreceria, cbTipoCarga };
            foreach (ComboBox cb in vazios)
                cb.SelectedIndex = -1;
            Seleciona(cbUfCarregamento, Genericos.dadosEmitente.Uf);
            // With status 0, HabilitaBotoes leaves only Salvar enabled, since idMDFe is 0 and none
            // of the other status tests pass.
            HabilitaBotoes(0);
        }

        private static void Preenche(ComboBox cb, object lista, string display, string valor)
        {
            // While DataSource is set and before ValueMember is, a SelectedIndexChanged handler
            // can see SelectedValue as the whole item rather than its value member. This is why
            // the handlers here test SelectedValue is int before using it.
            cb.DataSource = lista;
            cb.DisplayMember = display;
            cb.ValueMember = valor;
        }

        private static void Seleciona(ComboBox cb, string texto)
        {
            // FindStringExact gives -1 when no item's text matches, so an unknown or null text
            // clears the selection instead of keeping the old one.
            cb.SelectedIndex = cb.FindStringExact(texto ?? "");
        }

        /// <summary>
        /// Transmit only for a saved manifest that is pending or rejected; save while it can still
        /// change; consult once sent; print and export once it has a protocol.
        /// </summary>
        private void HabilitaBotoes(int idStatus)
        {
            // For a saved pending manifest (status 1, idMDFe above 0), Salvar and Transmitir are
            // on and the rest are off. Status 2 turns on only Consultar, and statuses 3 to 5 turn
            // on only Imprimir and Exportar.
            btSalvar.Enabled = idStatus == 0 || idStatus == 1 || idStatus == 7;
            btTransmitir.Enabled = idMDFe > 0 && (idStatus == 1 || idStatus == 7);
            btConsultaProtocolo.Enabled = idStatus == 2;
            btImprimeMdfe.Enabled = idStatus >= 3 && idStatus <= 5;
            btExportar.Enabled = btImprimeMdfe.Enabled;
        }

        /// <summary>
        /// Any change after saving must be saved again before it is sent.
        /// </summary>
        private void DesabilitarTransmitir(object sender, EventArgs e)
        {
            btTransmitir.Enabled = false;
        }

        private void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl+C and Ctrl+V arrive as control characters 3 and 22 and pass through. Only key
            // presses are filtered, so pasted text reaches the box unchecked.
            if (e.KeyChar == (char)3) return; //CTRL + C
            if (e.KeyChar == (char)22) return; //CTRL + V
            // Backspace (8) is the only other non-digit allowed; setting Handled drops the key.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
                e.Handled = true;
        }

        private void TbKeyPress(object sender, KeyPressEventArgs e)
        {
            SoNumeroKeyPress(sender, e);
        }

        private void TxtNumeroTextChanged(object sender, EventArgs e)
        {
            // txtNumeroMDFe mirrors the number, so every change to it, including the one NovoMDFe
            // makes, also disables Transmitir.
            txtNumeroMDFe.Text = txtNumero.Text;
            DesabilitarTransmitir(sender, e);
        }

        private void CbTipoTransportadorSelectedIndexChanged(object sender, EventArgs e)
        {
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>
        /// tpEmit 1 (transport service provider) lists CT-e; the others list NF-e, as the batch
        /// writer reads it.
        /// </summary>
        private void CbTipoEmitenteSelectedIndexChanged(object sender, EventArgs e)
        {
            // The is int test covers the moment during binding when SelectedValue is not yet a
            // code. Disabling a tab leaves its documents in listaNFe; it only changes which grid
            // can be used.
            bool bCTe = cbTipoEmitente.SelectedValue is int && (int)cbTipoEmitente.SelectedValue == 1;
            tbpCTe.Enabled = bCTe;
            tbpNfe.Enabled = !bCTe;
            DesabilitarTransmitir(sender, e);
        }

        private void TbcPrincipalSelected(object sender, TabControlEventArgs e)
        {
            // Each of these tabs rebuilds its content every time it is selected, so changes made
            // on other tabs or in child windows appear when the tab is opened.
            if (e.TabPage == tbpInfDocumentos)
                PreencheUfDescarregamento();
            else if (e.TabPage == tbpTotalizadores)
                AtualizaTotais();
            else if (e.TabPage == tbHistorico)
                CarregaHistorico();
            else if (e.TabPage == tbEventos)
                CarregaEventos();
        }

        private void AtualizaTotais()
        {
            // Counts and sums every document in listaNFe, NF-e and CT-e alike, whichever
            // municipality grid shows it. N2 groups thousands by the current culture; for example,
            // 1500.5 and 200 show as 1,700.50 under en-US.
            txtTotalNFe.Text = listaNFe.Count.ToString();
            txtVlrTotalMercdTransp.Text = listaNFe.Sum(r => r.Valor).ToString("N2");
        }

        #region Percurso e carregamento

        private void BtIncluirUfClick(object sender, EventArgs e)
        {
            string uf = cbUfPercurso.Text.Trim();
            if (uf.Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbPercurso.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The limit is checked before the duplicate scan, so a full grid reports the limit
            // even for a repeated UF.
            if (dgvUfs.RowCount >= 25)
            {
                MessageBox.Show("Permitido no máximo 25 UF's de percurso!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The duplicate test compares the first column's text with the trimmed UF.
            foreach (DataGridViewRow linha in dgvUfs.Rows)
                if (linha.Cells[0].Value.ToString() == uf)
                {
                    MessageBox.Show("Já existe a UF '" + uf + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            // The second column takes the UF's code from Genericos.CodigoIbgeUF.
            dgvUfs.Rows.Add(uf, Genericos.CodigoIbgeUF(uf));
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>
        /// Removes the grid's current row; the manifest must be saved again.
        /// </summary>
        private void ExcluiLinhaAtual(DataGridView dgv)
        {
            // With no current row nothing is removed, but Transmitir is still disabled.
            if (dgv.CurrentRow != null)
                dgv.Rows.Remove(dgv.CurrentRow);
            DesabilitarTransmitir(dgv, EventArgs.Empty);
        }

        private void BtExcluirUfClick(object sender, EventArgs e)
        {
            ExcluiLinhaAtual(dgvUfs);
        }

        private void CbUfCarregamentoSelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinding drops the previous municipality choice. Rows already in dgvMunicipio keep
            // the UF text they were added with.
            Preenche(cbMunicipio, controledll.SelecionaMunicipiosUF(cbUfCarregamento.Text), "MunicipioDes", "MunicipioCod");
        }

        private void BtIncluirMunicipioClick(object sender, EventArgs e)
        {
            MunicipioIBGE municipio = MunicipioNovo(cbMunicipio, lbMunicipio, dgvMunicipio, "MunicipioCod", 50, "Permitido no máximo 50 municípios de carregamento!");
            if (municipio == null)
                return;
            // Row order is name, UF, code. Duplicates are judged by the MunicipioCod column alone,
            // so the same code cannot be added twice under any UF.
            dgvMunicipio.Rows.Add(municipio.MunicipioDes, cbUfCarregamento.Text, municipio.MunicipioCod);
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>
        /// The municipality chosen in cb for the grid; null (after a message) when none is chosen,
        /// the grid is full or already holds it.
        /// </summary>
        private static MunicipioIBGE MunicipioNovo(ComboBox cb, Label rotulo, DataGridView dgv, string coluna, int maximo, string mensagemMaximo)
        {
            // SelectedItem is read as MunicipioIBGE, so no selection, or any other item type,
            // counts as nothing chosen.
            MunicipioIBGE municipio = cb.SelectedItem as MunicipioIBGE;
            if (municipio == null)
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + rotulo.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (dgv.RowCount >= maximo)
            {
                MessageBox.Show(mensagemMaximo, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // Codes are compared as trimmed text, so an int 1234567 matches a cell holding the
            // text 1234567.
            if (TemCodigo(dgv, coluna, municipio.MunicipioCod))
            {
                MessageBox.Show("Já existe o município '" + municipio.MunicipioDes + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return municipio;
        }

        private void BtExcluirMunicipioClick(object sender, EventArgs e)
        {
            ExcluiLinhaAtual(dgvMunicipio);
        }

        private static bool TemCodigo(DataGridView dgv, string coluna, object valor)
        {
            // Cells holding null are skipped, and the first matching row ends the scan.
            foreach (DataGridViewRow linha in dgv.Rows)
                if (linha.Cells[coluna].Value != null && linha.Cells[coluna].Value.ToString().Trim() == valor.ToString().Trim())
                    return true;
            return false;
        }

        #endregion

        #region Veículo, proprietário e condutores

        /// <summary>
        /// The owner's fields are only for an owner other than the issuer.
        /// </summary>
        private void CkbProprietarioClick(object sender, EventArgs e)
        {
            Control[] campos = { txtIEProprietario, txtNomeProprietario, cbUfProprietario, cbTipoProprietário, rbCnpjProprietario, rbCpfProprietario, txtCnpjCpfProprietario, txtRntrcProprietario };
            foreach (Control campo in campos)
            {
                campo.Enabled = ckbProprietario.Checked;
                // Unchecking clears each field by its kind: a combo to no selection, a radio to
                // unchecked, anything else to empty text. No owner data from before is left
                // behind.
                if (!ckbProprietario.Checked)
                {
                    if (campo is ComboBox) ((ComboBox)campo).SelectedIndex = -1;
                    else if (campo is RadioButton) ((RadioButton)campo).Checked = false;
                    else campo.Text = "";
                }
            }
            DesabilitarTransmitir(sender, e);
        }

        private void BtIncluirCondutorClick(object sender, EventArgs e)
        {
            string cpf = txtCpfCondutor.Text.Trim();
            // The CPF is kept as typed, only trimmed, so the duplicate check below compares that
            // same text.
            if (!Genericos.ValidaCPF(cpf))
            {
                MessageBox.Show("CPF '" + cpf + "', inválido!", "Erro no Preenchimento do CPF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCpfCondutor.Focus();
                return;
            }
            if (txtNomeCondutor.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbNomeCondutor.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNomeCondutor.Focus();
                return;
            }
            // Checks run in order: validity, name, the limit of 10, then duplicates. The first
            // failure stops with its own message.
            if (dgvCondutores.RowCount >= 10)
            {
                MessageBox.Show("Permitido no máximo 10 condutores!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (TemCodigo(dgvCondutores, "Cpf", cpf))
            {
                MessageBox.Show("Já existe o condutor de CPF '" + cpf + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Row order is CPF, then name. Both inputs are cleared for the next driver.
            dgvCondutores.Rows.Add(cpf, txtNomeCondutor.Text.Trim());
            txtCpfCondutor.Clear();
            txtNomeCondutor.Clear();
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirCondutorClick(object sender, EventArgs e)
        {
            ExcluiLinhaAtual(dgvCondutores);
        }

        /// <summary>
        /// The trailers are typed straight into their grid: a new row is opened for editing.
        /// </summary>
        private void BtIncluirReboqueClick(object sender, EventArgs e)
        {
            if (dgvReboque.RowCount >= 3)
            {
                MessageBox.Show("Permitido no máximo 3 reboques!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The row is added first, so its Seq cell is still null when ProximaSeq scans and is
            // skipped.
            int linha = dgvReboque.Rows.Add();
            dgvReboque.Rows[linha].Cells["Seq"].Value = ProximaSeq(dgvReboque, "Seq");
            dgvReboque.Rows[linha].Cells["Propriedade"].Value = "Próprio";
            // Focus moves to the CodInterno cell of the new row, and BeginEdit(true) opens it with
            // its text selected.
            dgvReboque.CurrentCell = dgvReboque.Rows[linha].Cells["CodInterno"];
            dgvReboque.BeginEdit(true);
            DesabilitarTransmitir(sender, e);
        }

        private void BtEditarReboqueClick(object sender, EventArgs e)
        {
            // With no current cell, only Transmitir is disabled.
            if (dgvReboque.CurrentCell != null)
                dgvReboque.BeginEdit(true);
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirReboqueClick(object sender, EventArgs e)
        {
            ExcluiLinhaAtual(dgvReboque);
        }

        /// <summary>
        /// The highest sequence in the grid plus one, or 1 for an empty grid.
        /// </summary>
        internal static int ProximaSeq(DataGridView dgv, string coluna)
        {
            // Gaps are not filled: rows with sequences 1 and 3 give 4, and an empty grid gives 1.
            // A cell that is not a number makes Convert.ToInt32 throw.
            int seq = 0;
            foreach (DataGridViewRow linha in dgv.Rows)
                if (linha.Cells[coluna].Value != null)
                    seq = Math.Max(seq, Convert.ToInt32(linha.Cells[coluna].Value.ToString()));
            return seq + 1;
        }

        #endregion

        #region CIOT, contratantes, vale-pedágio

        /// <summary>
        /// Each CPF/CNPJ pair of radios shows the masked box of its choice and clears the other,
        /// as FrmSeguroCarga does.
        /// </summary>
        private void RbCpfCnpjClick(object sender, EventArgs e)
        {
            // The mktCPFAutorizXML pair is the fallback for every sender other than the CIOT and
            // contractor radios.
            MaskedTextBox cpf = mktCPFAutorizXML, cnpj = mktCNPJAutorizXML;
            if (sender == rbCPFCIOT || sender == rbCNPJCIOT)
            {
                cpf = mktCPF_CIOT;
                cnpj = mktCNPJ_CIOT;
            }
            else if (sender == rbCPFContr || sender == rbCNPJContr)
            {
                cpf = mktCPF_Contr;
                cnpj = mktCNPJ_Contr;
            }
            // A CPF radio empties and hides the CNPJ box, and a CNPJ radio does the reverse. For
            // example, clicking rbCNPJContr clears mktCPF_Contr and shows mktCNPJ_Contr.
            bool bCpf = sender == rbCPFCIOT || sender == rbCPFContr || sender == rbCpf;
            (bCpf ? cnpj : cpf).Clear();
            cpf.Visible = bCpf;
            cnpj.Visible = !bCpf;
        }

        /// <summary>
        /// The CPF or CNPJ typed in the box of the checked radio, without its mask; "" when it
        /// is empty; null (after a message) when it does not validate.
        /// </summary>
        private static string Documento(RadioButton rbCpf, MaskedTextBox cpf, MaskedTextBox cnpj)
        {
            // Only the box of the checked radio is read; the hidden one is ignored even when it
            // holds text.
            string doc = Genericos.RetiraMascaraCPF_CNPJ_IE((rbCpf.Checked ? cpf : cnpj).Text).Trim();
            if (doc.Equals(""))
                return doc;
            if (rbCpf.Checked && !Genericos.ValidaCPF(doc))
            {
                MessageBox.Show("CPF '" + doc + "', inválido!", "Erro no Preenchimento do CPF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (!rbCpf.Checked && !Genericos.ValidaCNPJ(doc))
            {
                MessageBox.Show("CNPJ '" + doc + "', inválido!", "Erro no Preenchimento do CNPJ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return doc;
        }

        private void BtIncluirCIOTClick(object sender, EventArgs e)
        {
            // The CIOT number is checked before the document, so an empty CIOT is reported first.
            // Here the document is required, unlike for contractors.
            if (txtCIOT2.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbCIOT.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string doc = Documento(rbCPFCIOT, mktCPF_CIOT, mktCNPJ_CIOT);
            if (doc == null)
                return;
            if (doc.Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + rbCPFCIOT.Text + " ou " + rbCNPJCIOT.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Columns are CIOT, document, sequence. The sequence is the highest in the Seq_CIOT
            // column plus one.
            dgvCIOT.Rows.Add(txtCIOT2.Text.Trim(), doc, ProximaSeq(dgvCIOT, "Seq_CIOT"));
            txtCIOT2.Clear();
            mktCPF_CIOT.Clear();
            mktCNPJ_CIOT.Clear();
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirCIOTClick(object sender, EventArgs e)
        {
            ExcluiLinhaAtual(dgvCIOT);
        }

        private void BtIncluirContrClick(object sender, EventArgs e)
        {
            string doc = Documento(rbCPFContr, mktCPF_Contr, mktCNPJ_Contr);
            if (doc == null)
                return;
            // An empty document is accepted when a foreign id is given; the row then holds that id
            // and no CPF or CNPJ.
            if (doc.Equals("") && txtIdEstrangeiro.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo CPF_CNPJ ou ID Estrangeiro!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Column order is document, sequence, name, foreign id.
            dgvContratante.Rows.Add(doc, ProximaSeq(dgvContratante, "Seq_Contratante"), txtNomeContratante.Text.Trim(), txtIdEstrangeiro.Text.Trim());
            mktCPF_Contr.Clear();
            mktCNPJ_Contr.Clear();
            txtNomeContratante.Clear();
            txtIdEstrangeiro.Clear();
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirContrClick(object sender, EventArgs e)
        {
            ExcluiLinhaAtual(dgvContratante);
        }

        private void BtIncluirValeClick(object sender, EventArgs e)
        {
            if (frm_FrmValePedagio == null)
            {
                // The new voucher's sequence is fixed when the window opens, taken from the
                // Seq_Vale column.
                frm_FrmValePedagio = new FrmValePedagio(ProximaSeq(dgvValePedagio, "Seq_Vale"));
                frm_FrmValePedagio.Disposed += frm_FrmValePedagio_Disposed;
                frm_FrmValePedagio.Show();
            }
        }

        private void BtEditarValeClick(object sender, EventArgs e)
        {
            if (frm_FrmValePedagio == null && dgvValePedagio.CurrentRow != null)
            {
                DataGridViewCellCollection c = dgvValePedagio.CurrentRow.Cells;
                // The window gets the current row's values and its sequence, so its result
                // replaces this row when it returns.
                frm_FrmValePedagio = new FrmValePedagio(c["CNPJFornec"].Value.ToString(), c["NumComprov"].Value.ToString(),
                    c["ValorVale"].Value.ToString(), c["CPF_CNPJ_Pag"].Value.ToString(), Convert.ToInt32(c["Seq_Vale"].Value));
                frm_FrmValePedagio.Disposed += frm_FrmValePedagio_Disposed;
                frm_FrmValePedagio.Show();
            }
        }

        private void BtExcluirValeClick(object sender, EventArgs e)
        {
            ExcluiLinhaAtual(dgvValePedagio);
        }

        /// <summary>
        /// A confirmed voucher replaces the row of its sequence, or is added.
        /// </summary>
        public void frm_FrmValePedagio_Disposed(object sender, EventArgs e)
        {
            // Runs however the window is closed. A window that returns no vouchers changes nothing
            // and leaves Transmitir as it was.
            foreach (Tmdfe.DadosVale vale in frm_FrmValePedagio.listaVales)
            {
                DataGridViewRow linha = Linha(dgvValePedagio, "Seq_Vale", vale.seqVale);
                if (linha == null)
                    linha = dgvValePedagio.Rows[dgvValePedagio.Rows.Add()];
                // SetValues fills cells by column position, so this argument order must follow the
                // grid's columns, not the order in which the edit handler reads them.
                linha.SetValues(vale.cnpjFornec, vale.cpfcnpjPag, vale.numCompr, vale.valorVale, vale.seqVale);
                DesabilitarTransmitir(sender, e);
            }
            frm_FrmValePedagio = null;
        }

        private static DataGridViewRow Linha(DataGridView dgv, string coluna, int seq)
        {
            // Cell values go through Convert.ToInt32. The first row holding seq wins, and null
            // cells are skipped.
            foreach (DataGridViewRow linha in dgv.Rows)
                if (linha.Cells[coluna].Value != null && Convert.ToInt32(linha.Cells[coluna].Value) == seq)
                    return linha;
            return null;
        }

        #endregion

        #region Pagamentos do frete

        private void GroupBox18Enter(object sender, EventArgs e)
        {
        }

        private void BtIncluirInfPagClick(object sender, EventArgs e)
        {
            if (frm_FrmPagamentosFrete == null)
            {
                // The instalment and component lists go by reference: the payment window adds to
                // and removes from them directly.
                frm_FrmPagamentosFrete = new FrmPagamentosFrete(ProximaSeq(dgvPagamentosFrete, "Seq_Pag"), null, numeroMDFeParmetro,
                    listaParcelaPag, listaCompPag, 0);
                frm_FrmPagamentosFrete.Disposed += frm_FrmPagamentosFrete_Disposed;
                frm_FrmPagamentosFrete.Show();
            }
        }

        private void BtEditarInfPagClick(object sender, EventArgs e)
        {
            if (frm_FrmPagamentosFrete == null && dgvPagamentosFrete.CurrentRow != null)
            {
                int seq = Convert.ToInt32(dgvPagamentosFrete.CurrentRow.Cells["Seq_Pag"].Value);
                // When listaPagamentosFrete has no payment of that sequence, Find gives null and
                // the window opens as it does for a new payment.
                frm_FrmPagamentosFrete = new FrmPagamentosFrete(seq, listaPagamentosFrete.Find(r => r.seq_pagamentos == seq),
                    numeroMDFeParmetro, listaParcelaPag, listaCompPag, 0);
                frm_FrmPagamentosFrete.Disposed += frm_FrmPagamentosFrete_Disposed;
                frm_FrmPagamentosFrete.Show();
            }
        }

        /// <summary>
        /// Removes the payment with its instalments and components.
        /// </summary>
        private void BtExcluirInfPagClick(object sender, EventArgs e)
        {
            if (dgvPagamentosFrete.CurrentRow != null)
            {
                int seq = Convert.ToInt32(dgvPagamentosFrete.CurrentRow.Cells["Seq_Pag"].Value);
                listaPagamentosFrete.RemoveAll(r => r.seq_pagamentos == seq);
                // The Excluir methods return the lists to keep, and a null result is replaced by a
                // new empty list. Because the fields are reassigned, payment windows opened later
                // share the new lists.
                listaParcelaPag = FrmPagamentosFrete.ExcluirParcelaPagamento(seq, listaParcelaPag) ?? new List<TmdfeParcelaFrete.ParcelaFrete>();
                listaCompPag = FrmPagamentosFrete.ExcluirCompPagamento(seq, listaCompPag) ?? new List<TmdfeCompPag.CompPagamento>();
                dgvPagamentosFrete.Rows.Remove(dgvPagamentosFrete.CurrentRow);
            }
            DesabilitarTransmitir(sender, e);
        }

        public void frm_FrmPagamentosFrete_Disposed(object sender, EventArgs e)
        {
            foreach (TmdfePagamentosFrete.PagamentosFrete pag in frm_FrmPagamentosFrete.listaPagamentosFrete)
            {
                // Remove-then-add keeps one entry per sequence. An edited payment moves to the end
                // of the list, while its grid row stays in place.
                listaPagamentosFrete.RemoveAll(r => r.seq_pagamentos == pag.seq_pagamentos);
                listaPagamentosFrete.Add(pag);
                MostraPagamento(pag);
                DesabilitarTransmitir(sender, e);
            }
            frm_FrmPagamentosFrete = null;
        }

        private void MostraPagamento(TmdfePagamentosFrete.PagamentosFrete pag)
        {
            // An existing row with the same Seq_Pag is updated in place; otherwise a row is
            // appended. Values go by column position, so the order must match the grid's columns.
            DataGridViewRow linha = Linha(dgvPagamentosFrete, "Seq_Pag", pag.seq_pagamentos);
            if (linha == null)
                linha = dgvPagamentosFrete.Rows[dgvPagamentosFrete.Rows.Add()];
            linha.SetValues(pag.cpf_cnpj, pag.nome_resp, pag.id_estran, pag.valor_contrato, pag.ind_forma_pag_desc,
                pag.numero_banco, pag.ag_banco, pag.cnpj_inst, pag.seq_pagamentos);
        }

        #endregion

        #region Municípios de descarregamento e documentos

        /// <summary>
        /// The unloading municipalities are those of the unloading UF chosen on the Dados tab.
        /// </summary>
        private void PreencheUfDescarregamento()
        {
            string uf = cbUfDescarregamento.Text;
            // lbAviso shows while no unloading UF is chosen.
            lbAviso.Visible = uf.Equals("");
            // The combo is rebound only when the UF has changed, so revisiting the tab keeps the
            // chosen municipality. Rebinding to a one-UF list selects that UF, and the change
            // handler then loads its municipalities.
            if (!uf.Equals(cbUfMunDescarregamento.Text))
                cbUfMunDescarregamento.DataSource = uf.Equals("") ? new ArrayList() : new ArrayList { uf };
        }

        private void CbUfMunDescarregamentoSelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while no UF is listed, so an empty combo triggers no lookup.
            if (!cbUfMunDescarregamento.Text.Equals(""))
                Preenche(cbMunDeDescarregamento, controledll.SelecionaMunicipiosUF(cbUfMunDescarregamento.Text), "MunicipioDes", "MunicipioCod");
        }

        private void BtIncluirMunDeDescarregamentoClick(object sender, EventArgs e)
        {
            MunicipioIBGE municipio = MunicipioNovo(cbMunDeDescarregamento, lbMunDescarregamento, dgvMunDeDescarregamento, "MunicipioCodi", 100,
                "Permitido no máximo 100 municípios de descarregamento!");
            if (municipio == null)
                return;
            // Row order is UF, name, code. The code column MunicipioCodi is what documents refer
            // to through cMunDescarga.
            dgvMunDeDescarregamento.Rows.Add(cbUfMunDescarregamento.Text, municipio.MunicipioDes, municipio.MunicipioCod);
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>
        /// Removing a municipality removes its documents, with their units and seals.
        /// </summary>
        private void BtExcluirMunDeDescarregamentoClick(object sender, EventArgs e)
        {
            if (dgvMunDeDescarregamento.CurrentRow != null)
            {
                int cMun = Convert.ToInt32(dgvMunDeDescarregamento.CurrentRow.Cells["MunicipioCodi"].Value);
                // FindAll returns a separate list, so ExcluiDocumento can remove from listaNFe
                // while this loop runs.
                foreach (Lista_NFe doc in listaNFe.FindAll(r => r.cMunDescarga == cMun))
                    ExcluiDocumento(doc.seqnfe);
                dgvMunDeDescarregamento.Rows.Remove(dgvMunDeDescarregamento.CurrentRow);
            }
            DesabilitarTransmitir(sender, e);
        }

        private void ExcluiDocumento(int seq)
        {
            // For seq 3, this drops document 3 and every unit and seal with seq_nfe 3, leaving the
            // entries of other documents alone.
            listaNFe.RemoveAll(r => r.seqnfe == seq);
            listaUnidTransp.RemoveAll(r => r.seq_nfe == seq);
            listaLacreUnidTransp.RemoveAll(r => r.seq_nfe == seq);
            listaUnidCarga.RemoveAll(r => r.seq_nfe == seq);
            listaLacreUnidCarga.RemoveAll(r => r.seq_nfe == seq);
        }

        private void TbpNfeEnter(object sender, EventArgs e)
        {
            PreencheUfDocumentos(cbUfNFe);
        }

        private void TbpCTeEnter(object sender, EventArgs e)
        {
            PreencheUfDocumentos(cbUFCTe);
        }

        /// <summary>
        /// The UFs of the unloading municipalities, to choose whose documents are listed.
        /// </summary>
        private void PreencheUfDocumentos(ComboBox cbUf)
        {
            ArrayList ufs = new ArrayList();
            // ArrayList.Contains compares by Equals, so each UF text is listed once, in grid
            // order.
            foreach (DataGridViewRow linha in dgvMunDeDescarregamento.Rows)
                if (!ufs.Contains(linha.Cells["UFDes"].Value))
                    ufs.Add(linha.Cells["UFDes"].Value);
            string atual = cbUf.Text;
            cbUf.DataSource = ufs;
            Seleciona(cbUf, atual);
            // If the previous UF is gone, choosing the first one raises the combo's change event,
            // which refreshes the municipalities. Otherwise the index may not change and no event
            // would fire, so they are refreshed directly.
            if (cbUf.SelectedIndex < 0 && ufs.Count > 0)
                cbUf.SelectedIndex = 0;
            else
                PreencheMunDocumentos(cbUf, cbUf == cbUfNFe ? cbMunNFe : cbMunCTe);
        }

        private void CbUfNFeSelectedIndexChanged(object sender, EventArgs e)
        {
            PreencheMunDocumentos(cbUfNFe, cbMunNFe);
        }

        private void CbUFCTeSelectedIndexChanged(object sender, EventArgs e)
        {
            PreencheMunDocumentos(cbUFCTe, cbMunCTe);
        }

        private void PreencheMunDocumentos(ComboBox cbUf, ComboBox cbMun)
        {
            List<MunicipioUF> municipios = new List<MunicipioUF>();
            // Only grid rows of the chosen UF become municipalities, with names and codes taken
            // from the MunicipioDesc and MunicipioCodi cells.
            foreach (DataGridViewRow linha in dgvMunDeDescarregamento.Rows)
                if (linha.Cells["UFDes"].Value.ToString() == cbUf.Text)
                    municipios.Add(new MunicipioUF { UF = cbUf.Text, MunicipioDes = linha.Cells["MunicipioDesc"].Value.ToString(), MunicipioCod = Convert.ToInt32(linha.Cells["MunicipioCodi"].Value) });
            // After rebinding, the previous municipality is chosen again by its code, as long as
            // it is still listed.
            object atual = cbMun.SelectedValue;
            Preenche(cbMun, municipios, "MunicipioDes", "MunicipioCod");
            if (atual != null)
                cbMun.SelectedValue = atual;
            MostraDocumentos();
        }

        private void CbMunNFeSelectedIndexChanged(object sender, EventArgs e)
        {
            MostraDocumentos();
        }

        private void CbMunCTeSelectedIndexChanged(object sender, EventArgs e)
        {
            MostraDocumentos();
        }

        /// <summary>
        /// Shows in each grid the documents of the municipality chosen above it.
        /// </summary>
        private void MostraDocumentos()
        {
            dgvNFes.Rows.Clear();
            dgvCTes.Rows.Clear();
            foreach (Lista_NFe doc in listaNFe)
            {
                // qtdUnidTransp is recounted from listaUnidTransp on every refresh, so the grids
                // show the current number of units.
                doc.qtdUnidTransp = listaUnidTransp.Count(r => r.seq_nfe == doc.seqnfe);
                // A document goes into every grid whose combo holds its municipality. With the
                // same municipality chosen on both tabs, it appears in both grids.
                if (cbMunNFe.SelectedValue is int && (int)cbMunNFe.SelectedValue == doc.cMunDescarga)
                    dgvNFes.Rows.Add(doc.ChaveAcesso, doc.Emissao, doc.CPFCNPJDestinatario, doc.Valor, doc.indReentrega, doc.qtdUnidTransp, doc.seqnfe);
                if (cbMunCTe.SelectedValue is int && (int)cbMunCTe.SelectedValue == doc.cMunDescarga)
                    dgvCTes.Rows.Add(doc.ChaveAcesso, doc.Valor, doc.indReentrega, doc.qtdUnidTransp, doc.seqnfe);
            }
        }

        private bool EhNFe(object sender)
        {
            // Only the CT-e tab's controls count as CT-e; any other sender, including dgvNFes, is
            // taken as NF-e.
            return !(sender == btIncluirCTe || sender == BtEditarCTe || sender == BtExcluirCTe || sender == dgvCTes);
        }

        /// <summary>
        /// The municipality chosen for the documents of the sender's tab, or 0 (after a message).
        /// </summary>
        private int MunicipioDocumentos(bool bNFe)
        {
            object cMun = (bNFe ? cbMunNFe : cbMunCTe).SelectedValue;
            if (cMun is int)
                return (int)cMun;
            MessageBox.Show("Selecione o Município de Descarregamento dos documentos!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Callers treat 0 as no choice and stop.
            return 0;
        }

        private int ProximaSeqNFe()
        {
            // Highest seqnfe plus one, so sequences 1, 2 and 5 give 6. After the document with the
            // highest sequence is removed, that number is handed out again; its units and seals
            // were removed along with it.
            return listaNFe.Count == 0 ? 1 : listaNFe.Max(r => r.seqnfe) + 1;
        }

        private void BtSelNFeDMSClick(object sender, EventArgs e)
        {
            if (frm_FrmNFeDms == null)
            {
                // The municipality is taken when the window opens and used for every invoice the
                // window returns.
                iMunDocumento = MunicipioDocumentos(true);
                if (iMunDocumento == 0)
                    return;
                frm_FrmNFeDms = new FrmNFeDms();
                frm_FrmNFeDms.Disposed += frm_FrmNFeDms_Disposed;
                frm_FrmNFeDms.Show();
            }
        }

        /// <summary>
        /// The invoices picked in the ERP join the municipality the window was opened for; a key
        /// already listed is skipped.
        /// </summary>
        public void frm_FrmNFeDms_Disposed(object sender, EventArgs e)
        {
            foreach (DadosNFe nf in frm_FrmNFeDms.listaNFe)
            {
                if (listaNFe.Exists(r => r.ChaveAcesso == nf.ChaveAcesso))
                    continue;
                // Once the municipality reaches 2000 documents, the loop stops and the window's
                // remaining invoices are dropped without a message.
                if (listaNFe.Count(r => r.cMunDescarga == iMunDocumento) >= 2000)
                    break;
                // ProximaSeqNFe runs after each Add, so invoices picked together get consecutive
                // sequences. They start with no units.
                listaNFe.Add(new Lista_NFe { cMunDescarga = iMunDocumento, ChaveAcesso = nf.ChaveAcesso, Emissao = nf.Emissao,
                    CPFCNPJDestinatario = nf.CPFCNPJDestinatario, Valor = nf.Valor, indReentrega = nf.indReentrega, seqnfe = ProximaSeqNFe() });
                DesabilitarTransmitir(sender, e);
            }
            frm_FrmNFeDms = null;
            MostraDocumentos();
        }

        private void BtIncluirNFeClick(object sender, EventArgs e)
        {
            if (frm_FrmNFeManutencao == null)
            {
                // The sender's tab decides the kind of document and which municipality combo is
                // read.
                bDocumentoNFe = EhNFe(sender);
                iMunDocumento = MunicipioDocumentos(bDocumentoNFe);
                if (iMunDocumento == 0)
                    return;
                // A new document's sequence is reserved when the window opens. The Disposed
                // handler finds no entry with that sequence and adds one.
                frm_FrmNFeManutencao = new FrmNFeManutencao(idMDFe, ProximaSeqNFe(), bDocumentoNFe);
                frm_FrmNFeManutencao.Disposed += frm_FrmNFeManutencao_Disposed;
                frm_FrmNFeManutencao.Show();
            }
        }

        /// <summary>
        /// An existing document is edited with this screen's unit and seal lists, which the
        /// window changes in place.
        /// </summary>
        private void BtEditarNFeClick(object sender, EventArgs e)
        {
            bDocumentoNFe = EhNFe(sender);
            DataGridView dgv = bDocumentoNFe ? dgvNFes : dgvCTes;
            if (frm_FrmNFeManutencao == null && dgv.CurrentRow != null)
            {
                // The two grids name their sequence column differently: seqnfe and seqnfeCTe.
                int seq = Convert.ToInt32(dgv.CurrentRow.Cells[bDocumentoNFe ? "seqnfe" : "seqnfeCTe"].Value);
                Lista_NFe doc = listaNFe.Find(r => r.seqnfe == seq);
                frm_FrmNFeManutencao = new FrmNFeManutencao(bDocumentoNFe, doc.ChaveAcesso, doc.Emissao, doc.CPFCNPJDestinatario,
                    doc.Valor.ToString(), doc.indReentrega, idMDFe, seq, true, listaUnidTransp, listaLacreUnidTransp, listaUnidCarga, listaLacreUnidCarga);
                frm_FrmNFeManutencao.Disposed += frm_FrmNFeManutencao_Disposed;
                frm_FrmNFeManutencao.Show();
            }
        }

        private void BtExcluirNFeClick(object sender, EventArgs e)
        {
            bool bNFe = EhNFe(sender);
            DataGridView dgv = bNFe ? dgvNFes : dgvCTes;
            if (dgv.CurrentRow != null)
            {
                // Removes the document with its units and seals, then redraws both grids.
                ExcluiDocumento(Convert.ToInt32(dgv.CurrentRow.Cells[bNFe ? "seqnfe" : "seqnfeCTe"].Value));
                MostraDocumentos();
            }
            DesabilitarTransmitir(sender, e);
        }

        private void DgvNFesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is the sender, so EhNFe picks the same tab the buttons would.
            BtEditarNFeClick(sender, e);
        }

        private void DgvCTesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BtEditarNFeClick(sender, e);
        }

        /// <summary>
        /// A confirmed document replaces the one of its sequence, or joins the municipality the
        /// window was opened for together with the units and seals the window gathered.
        /// </summary>
        public void frm_FrmNFeManutencao_Disposed(object sender, EventArgs e)
        {
            foreach (DadosNFe nf in frm_FrmNFeManutencao.listaNFe)
            {
                Lista_NFe doc = listaNFe.Find(r => r.seqnfe == nf.seqnfe);
                if (doc == null)
                {
                    // A new document takes the municipality the window was opened for; an edited
                    // one keeps its own.
                    doc = new Lista_NFe { seqnfe = nf.seqnfe, cMunDescarga = iMunDocumento };
                    listaNFe.Add(doc);
                    // Units and seals are appended only for a new document. When editing, the
                    // window was handed this screen's own lists and has already changed them.
                    listaUnidTransp.AddRange(frm_FrmNFeManutencao.listaUnidTransp);
                    listaLacreUnidTransp.AddRange(frm_FrmNFeManutencao.listaLacreUnidTranspMan);
                    listaUnidCarga.AddRange(frm_FrmNFeManutencao.listaUnidCarga);
                    listaLacreUnidCarga.AddRange(frm_FrmNFeManutencao.listaLacreUnidCarga);
                }
                doc.ChaveAcesso = nf.ChaveAcesso;
                doc.Emissao = nf.Emissao;
                doc.CPFCNPJDestinatario = nf.CPFCNPJDestinatario;
                doc.Valor = nf.Valor;
                doc.indReentrega = nf.indReentrega;
                DesabilitarTransmitir(sender, e);
            }
            frm_FrmNFeManutencao = null;
            MostraDocumentos();
        }

        #endregion

        #region Seguro da carga

        private void BtIncluirSeguroClick(object sender, EventArgs e)
        {
            if (frm_FrmSeguroCarga == null)
            {
                // The window gets the shared endorsement list and the next seq_seguro from the
                // grid.
                frm_FrmSeguroCarga = new FrmSeguroCarga(idMDFe, ProximaSeq(dgvSeguroCarga, "seq_seguro"), listaAverbacoes);
                frm_FrmSeguroCarga.Disposed += frm_FrmSeguroCarga_Disposed;
                frm_FrmSeguroCarga.Show();
            }
        }

        private void BtEditarSeguroClick(object sender, EventArgs e)
        {
            if (frm_FrmSeguroCarga == null && dgvSeguroCarga.CurrentRow != null)
            {
                int seq = Convert.ToInt32(dgvSeguroCarga.CurrentRow.Cells["seq_seguro"].Value);
                // The values come from listaSeguroCarga, not from the grid row, matched by the
                // row's seq_seguro.
                TcSeguroCarga.SeguroCarga seguro = listaSeguroCarga.Find(r => r.seq_seguro == seq);
                frm_FrmSeguroCarga = new FrmSeguroCarga(idMDFe, seq, seguro.resp_seguro_des, seguro.cpf_cnpj_resp, seguro.xseg,
                    seguro.cnpj_seguradora, seguro.nApol, listaAverbacoes);
                frm_FrmSeguroCarga.Disposed += frm_FrmSeguroCarga_Disposed;
                frm_FrmSeguroCarga.Show();
            }
        }

        private void DgvSeguroCargaCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BtEditarSeguroClick(sender, e);
        }

        private void BtExcluirSeguroClick(object sender, EventArgs e)
        {
            if (dgvSeguroCarga.CurrentRow != null)
            {
                int seq = Convert.ToInt32(dgvSeguroCarga.CurrentRow.Cells["seq_seguro"].Value);
                // The endorsements of the removed insurance go with it, matched by seq_seguro.
                listaSeguroCarga.RemoveAll(r => r.seq_seguro == seq);
                listaAverbacoes.RemoveAll(r => r.seq_seguro == seq);
                dgvSeguroCarga.Rows.Remove(dgvSeguroCarga.CurrentRow);
            }
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>
        /// The window returns the insurance and only its own endorsements, which replace those of
        /// its sequence.
        /// </summary>
        public void frm_FrmSeguroCarga_Disposed(object sender, EventArgs e)
        {
            // When bFechouSeguroCarga is set, nothing is merged and Transmitir is left as it was.
            if (!frm_FrmSeguroCarga.bFechouSeguroCarga)
            {
                foreach (TcSeguroCarga.SeguroCarga seguro in frm_FrmSeguroCarga.listaSeguroCarga)
                {
                    listaSeguroCarga.RemoveAll(r => r.seq_seguro == seguro.seq_seguro);
                    listaSeguroCarga.Add(seguro);
                    // The endorsements of this sequence are removed before the window's are added;
                    // in the other order, the new ones would be removed as well.
                    listaAverbacoes.RemoveAll(r => r.seq_seguro == seguro.seq_seguro);
                    listaAverbacoes.AddRange(frm_FrmSeguroCarga.listaAverbacoes);
                    MostraSeguro(seguro);
                }
                DesabilitarTransmitir(sender, e);
            }
            frm_FrmSeguroCarga = null;
        }

        private void MostraSeguro(TcSeguroCarga.SeguroCarga seguro)
        {
            // Updates the row with the same seq_seguro or appends one. Values go by column
            // position, so the order must match the grid's columns.
            DataGridViewRow linha = Linha(dgvSeguroCarga, "seq_seguro", seguro.seq_seguro);
            if (linha == null)
                linha = dgvSeguroCarga.Rows[dgvSeguroCarga.Rows.Add()];
            linha.SetValues(seguro.resp_seguro_des, seguro.cpf_cnpj_resp, seguro.xseg, seguro.cnpj_seguradora, seguro.nApol, seguro.seq_seguro);
        }

        #endregion

        #region Produto predominante, lacres, autorizados

        private void BtLimpaCamposProdPreClick(object sender, EventArgs e)
        {
            cbTipoCarga.SelectedIndex = -1;
            TextBox[] campos = { txtDescricaoProd, txtGtin, txtNCM, txtCEPCarrega, txtLatitude, txtLongitude, txtCEPDescarrega, txtLatitudeDes, txtLongitudeDes };
            foreach (TextBox campo in campos)
                campo.Clear();
        }

        private void BtIncluirLacreClick(object sender, EventArgs e)
        {
            string lacre = txtNroLacre.Text.Trim();
            if (lacre.Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbLacres.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Seals are unique by the text of the nLacre column, and no upper limit is applied
            // here.
            if (TemCodigo(dgvLacre, "nLacre", lacre))
            {
                MessageBox.Show("Já existe o lacre '" + lacre + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dgvLacre.Rows.Add(lacre);
            txtNroLacre.Clear();
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirLacreClick(object sender, EventArgs e)
        {
            ExcluiLinhaAtual(dgvLacre);
        }

        private void BtIncluirAutDownXMLClick(object sender, EventArgs e)
        {
            string doc = Documento(rbCpf, mktCPFAutorizXML, mktCNPJAutorizXML);
            // An invalid document has already shown its message; an empty one is ignored without
            // any message.
            if (doc == null || doc.Equals(""))
                return;
            // Duplicates are found by comparing the unmasked text with the cpf_cnpj column.
            if (TemCodigo(dgvNroDocumento, "cpf_cnpj", doc))
            {
                MessageBox.Show("Já existe o documento '" + doc + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dgvNroDocumento.Rows.Add(doc);
            mktCPFAutorizXML.Clear();
            mktCNPJAutorizXML.Clear();
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirAutDownXMLClick(object sender, EventArgs e)
        {
            ExcluiLinhaAtual(dgvNroDocumento);
        }

        #endregion

        private void BtSairClick(object sender, EventArgs e)
        {
            Close();
        }

        private void GroupBox12Enter(object sender, EventArgs e)
        {
        }

        private void TbRazaoSocialTextChanged(object sender, EventArgs e)
        {
        }

        private void Button3Click(object sender, EventArgs e)
        {
        }

        private void TextBox1TextChanged(object sender, EventArgs e)
        {
        }

        private void BtConfirmaClick(object sender, EventArgs e)
        {
        }
    }
}
