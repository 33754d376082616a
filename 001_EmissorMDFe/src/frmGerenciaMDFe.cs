/*
 * Lists the current issuer's manifests from the local database and runs actions on the selected
 * one. CarregaLista builds a parameterised query from the filters and fills the grid, then calls
 * HabilitaAcoes, which turns buttons on or off from the hidden status column of the current row.
 * Each action reads the selection through IdSelecionado and Selecionado, calls the database, the
 * plug-in or the event and transmission classes, and ends by calling CarregaLista so statuses and
 * protocols stay current. Genericos.dadosEmitente must be set before the form is built, since the
 * constructor and every search read it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// Manifest management (Manifesto Eletrônico > Gerenciar MDF-e): the chosen issuer's manifests,
    /// filtered by status, form of issue, period and series/number, and the work done on the
    /// selected one: open it in the issue screen; delete and transmit while pending or rejected;
    /// cancel, close, include a driver and the payment event once authorised; print the DAMDFE,
    /// export its XML and show the service status. The list is read again after each action.
    /// </summary>
    public class frmGerenciaMDFe : Form
    {
        private ComboBox cbStatus;
        private ComboBox cbFormaEmissao;
        private TextBox txtDataInicial;
        private TextBox txtDataFinal;
        private TextBox txtSerie;
        private TextBox txtNumero;
        private DataGridView dgvMDFe;
        private TextBox txtJustificativa;
        private TextBox txtDataEncerramento;
        private ComboBox cbUFEncerramento;
        private ComboBox cbMunicipioEncerramento;
        private TextBox txtNomeCondutor;
        private TextBox txtCPFCondutor;
        private Button btPesquisar, btEditar, btExcluir, btTransmitir, btImprimir, btExportar,
            btPagamento, btStatusServico, btSair, btCancelar, btEncerrar, btIncluirCondutor;
        /// <summary>
        /// One plug-in instance is kept for the life of the form; it is used only to load the
        /// municipalities of the chosen UF.
        /// </summary>
        private ControleDLL controledll = new ControleDLL();

        public frmGerenciaMDFe()
        {
            InitializeComponent();
            // The combos are bound here, after InitializeComponent has created them; their
            // ValueMember ids are the values CarregaLista turns into filters.
            cbStatus.DataSource = Genericos.StatusLista(true);
            cbStatus.DisplayMember = "Descricao";
            cbStatus.ValueMember = "idStatus";
            cbFormaEmissao.DataSource = Genericos.FormaEmissaoLista(true);
            cbFormaEmissao.DisplayMember = "FormaEmissao";
            cbFormaEmissao.ValueMember = "Id";
            // The handler is attached before DataSource is set, so the first item selected by
            // binding already fills the municipality combo.
            cbUFEncerramento.SelectedIndexChanged += new EventHandler(this.CbUFEncerramentoSelectedIndexChanged);
            cbUFEncerramento.DataSource = Genericos.MesesLista(false);
            // SelectedItem is set only when the issuer's UF is among the items; otherwise the
            // binding's first item stays selected.
            if (cbUFEncerramento.Items.Contains(Genericos.dadosEmitente.Uf))
                cbUFEncerramento.SelectedItem = Genericos.dadosEmitente.Uf;
            txtDataEncerramento.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // The first search runs on Load, once the form and its bindings are in place.
            this.Load += new EventHandler(this.FrmGerenciaMDFeLoad);
        }

        /// <summary>
        /// Grid columns are added by name. IdSelecionado, StatusSelecionado and Selecionado read
        /// cells by those names, and idMDFe and idStatus are hidden but still read. The row arrays
        /// in CarregaLista must list their values in this column order. AcceptButton makes Enter
        /// run the search.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "Gerenciar MDF-e";
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 640);
            Color roxo = Color.FromArgb(90, 45, 145);

            Label titulo = new Label { Text = "GERENCIAR MDF-e", Location = new Point(12, 12), AutoSize = true, ForeColor = roxo,
                Font = new Font("Dosis", 11F, FontStyle.Bold) };
            this.Controls.Add(titulo);

            GroupBox gbFiltros = NovoGrupo("Filtros", new Rectangle(12, 40, 976, 56), AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            cbStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cbFormaEmissao = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            txtDataInicial = new TextBox { MaxLength = 10 };
            txtDataFinal = new TextBox { MaxLength = 10 };
            txtSerie = new TextBox { MaxLength = 3 };
            txtNumero = new TextBox { MaxLength = 9 };
            int x = 10;
            x = NovoCampo(gbFiltros, "Status", cbStatus, x, 22, 110);
            x = NovoCampo(gbFiltros, "Forma Emissão", cbFormaEmissao, x, 22, 100);
            x = NovoCampo(gbFiltros, "Período", txtDataInicial, x, 22, 80);
            x = NovoCampo(gbFiltros, "a", txtDataFinal, x, 22, 80);
            x = NovoCampo(gbFiltros, "Série", txtSerie, x, 22, 40);
            x = NovoCampo(gbFiltros, "Número", txtNumero, x, 22, 80);
            btPesquisar = NovoBotao(gbFiltros, "PESQUISAR", new Point(x + 10, 17), 100, this.BtPesquisarClick);
            this.AcceptButton = btPesquisar;

            dgvMDFe = Genericos.NovaGrade(new Point(12, 104), new Size(976, 300));
            dgvMDFe.MultiSelect = false;
            dgvMDFe.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            string[,] colunas = {
                { "idMDFe", "Id" }, { "Serie", "Série" }, { "Numero", "Número" }, { "ChaveAcesso", "Chave de Acesso" },
                { "DataEmissao", "Data Emissão" }, { "HoraEmissao", "Hora Emissão" }, { "Status", "Status" },
                { "Protocolo", "Protocolo" }, { "idStatus", "idStatus" } };
            for (int i = 0; i < colunas.GetLength(0); i++)
                dgvMDFe.Columns.Add(colunas[i, 0], colunas[i, 1]);
            dgvMDFe.Columns["idMDFe"].Visible = false;
            dgvMDFe.Columns["idStatus"].Visible = false;
            dgvMDFe.SelectionChanged += new EventHandler(this.DgvMDFeSelectionChanged);
            this.Controls.Add(dgvMDFe);

            GroupBox gbEventos = NovoGrupo("Eventos do MDF-e Autorizado", new Rectangle(12, 412, 976, 124), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            txtJustificativa = new TextBox { MaxLength = 255 };
            NovoCampo(gbEventos, "Justificativa", txtJustificativa, 10, 24, 560);
            btCancelar = NovoBotao(gbEventos, "CANCELAR MDF-e", new Point(760, 19), 150, this.BtCancelarClick);
            txtDataEncerramento = new TextBox { MaxLength = 10 };
            cbUFEncerramento = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cbMunicipioEncerramento = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            x = NovoCampo(gbEventos, "Data Encerramento", txtDataEncerramento, 10, 58, 80);
            x = NovoCampo(gbEventos, "UF", cbUFEncerramento, x, 58, 50);
            NovoCampo(gbEventos, "Município", cbMunicipioEncerramento, x, 58, 300);
            btEncerrar = NovoBotao(gbEventos, "ENCERRAR MDF-e", new Point(760, 53), 150, this.BtEncerrarClick);
            txtNomeCondutor = new TextBox { MaxLength = 60 };
            txtCPFCondutor = new TextBox { MaxLength = 14 };
            x = NovoCampo(gbEventos, "Nome Condutor", txtNomeCondutor, 10, 92, 330);
            NovoCampo(gbEventos, "CPF", txtCPFCondutor, x, 92, 110);
            btIncluirCondutor = NovoBotao(gbEventos, "INCLUIR CONDUTOR", new Point(760, 87), 150, this.BtIncluirCondutorClick);

            GroupBox gbAcoes = NovoGrupo("", new Rectangle(12, 544, 976, 52), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            btEditar = NovoBotao(gbAcoes, "EDITAR", new Point(10, 14), 90, this.BtEditarClick);
            btExcluir = NovoBotao(gbAcoes, "EXCLUIR", new Point(105, 14), 90, this.BtExcluirClick);
            btTransmitir = NovoBotao(gbAcoes, "TRANSMITIR", new Point(200, 14), 100, this.BtTransmitirClick);
            btPagamento = NovoBotao(gbAcoes, "PAGAMENTO", new Point(305, 14), 100, this.BtPagamentoClick);
            btImprimir = NovoBotao(gbAcoes, "IMPRIMIR DAMDFE", new Point(410, 14), 130, this.BtImprimirClick);
            btExportar = NovoBotao(gbAcoes, "EXPORTAR XML", new Point(545, 14), 120, this.BtExportarClick);
            btStatusServico = NovoBotao(gbAcoes, "STATUS SEFAZ", new Point(670, 14), 120, this.BtStatusServicoClick);
            btSair = NovoBotao(gbAcoes, "FECHAR", new Point(880, 14), 85, this.BtSairClick);
        }

        private GroupBox NovoGrupo(string texto, Rectangle area, AnchorStyles ancora)
        {
            GroupBox gb = new GroupBox { Text = texto, Bounds = area, Anchor = ancora, ForeColor = Color.FromArgb(90, 45, 145),
                Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold) };
            // Each group is added to the form here, so callers only place controls inside it.
            this.Controls.Add(gb);
            return gb;
        }

        /// <summary>
        /// Puts a label and its field on one line of the group; returns where the next label goes.
        /// </summary>
        private int NovoCampo(GroupBox grupo, string rotulo, Control campo, int x, int y, int largura)
        {
            Label lb = new Label { Text = rotulo, Location = new Point(x, y + 3), AutoSize = true };
            grupo.Controls.Add(lb);
            // The field starts just past the label's measured width in the group's font. At x = 10
            // with a label 60 pixels wide, the field sits at 72; at 110 wide, it puts the next
            // label at 72 + 110 + 12 = 194.
            int xCampo = x + TextRenderer.MeasureText(rotulo, grupo.Font).Width + 2;
            // Fields get a regular font and black text; otherwise they would take the group's bold
            // purple, as child controls inherit these from their container.
            campo.Font = new Font("Microsoft Sans Serif", 8.25F);
            campo.ForeColor = Color.Black;
            campo.Location = new Point(xCampo, y);
            campo.Width = largura;
            grupo.Controls.Add(campo);
            return xCampo + largura + 12;
        }

        private Button NovoBotao(GroupBox grupo, string texto, Point posicao, int largura, EventHandler clique)
        {
            Button bt = Genericos.NovoBotao(texto, posicao, new Size(largura, 28));
            // The click handler is wired here, so each caller passes its method together with the
            // button.
            bt.Click += clique;
            grupo.Controls.Add(bt);
            return bt;
        }

        private void FrmGerenciaMDFeLoad(object sender, EventArgs e)
        {
            CarregaLista();
        }

        /// <summary>
        /// Reads the issuer's manifests that pass the filters into the grid, keeping the selected
        /// manifest selected when it is still listed.
        /// </summary>
        private void CarregaLista()
        {
            // The id is read before the grid is cleared, because Clear loses the current row.
            int idSelecionado = IdSelecionado();
            // Each "?" is a positional parameter, so values must be added in the same order as the
            // conditions that hold them.
            string sql = "select idmdfe, serie, numero, chaveacesso, demi, hemi, idstatus from mdfe where cnpj = ?";
            List<object> valores = new List<object> { Genericos.dadosEmitente.Cnpj.Trim() };
            int valor;
            // A combo value of 0 or less adds no condition. For example, status 4 and series 1
            // give "... where cnpj = ? and idstatus = ? and serie = ? order by serie, numero" with
            // values [cnpj, 4, 1].
            if ((valor = Convert.ToInt32(cbStatus.SelectedValue)) > 0)
                sql += Condicao(valores, valor, " and idstatus = ?");
            if ((valor = Convert.ToInt32(cbFormaEmissao.SelectedValue)) > 0)
                sql += Condicao(valores, valor, " and tpemis = ?");
            // A blank or malformed date adds no condition; a valid one goes in as the integer from
            // Genericos.retSQLData and is compared with demi.
            if (Genericos.DataValida(txtDataInicial.Text.Trim()))
                sql += Condicao(valores, Convert.ToInt32(Genericos.retSQLData(txtDataInicial.Text.Trim())), " and demi >= ?");
            if (Genericos.DataValida(txtDataFinal.Text.Trim()))
                sql += Condicao(valores, Convert.ToInt32(Genericos.retSQLData(txtDataFinal.Text.Trim())), " and demi <= ?");
            // Series or number text that is not numeric is ignored rather than rejected.
            if (int.TryParse(txtSerie.Text.Trim(), out valor))
                sql += Condicao(valores, valor, " and serie = ?");
            if (int.TryParse(txtNumero.Text.Trim(), out valor))
                sql += Condicao(valores, valor, " and numero = ?");
            sql += " order by serie, numero";

            // Rows are collected first, so a failing query still reaches the Clear below, and the
            // grid shows whatever was read before the error.
            List<object[]> linhas = new List<object[]>();
            try
            {
                // Slots 6 and 7 (status text and protocol) stay empty here and are filled after
                // the reader is disposed. A null idstatus becomes 0, which disables every action
                // button.
                using (DbDataReader re = Ttabela.Comando(sql, valores.ToArray()).ExecuteReader())
                    while (re.Read())
                        linhas.Add(new object[] { Convert.ToInt32(re["idmdfe"]), re["serie"].ToString(), re["numero"].ToString(),
                            re["chaveacesso"].ToString().Trim(), Genericos.ConvertData(re["demi"].ToString()),
                            Genericos.ConverteHora(re["hemi"].ToString()), "", "",
                            re["idstatus"] is DBNull ? 0 : Convert.ToInt32(re["idstatus"]) });
            }
            catch (Exception ex)
            {
                Genericos.GravaLog("CarregaLista() SQL: " + sql + "\n" + ex.ToString());
                // After the message the grid is still cleared and refilled, so an error never
                // leaves the old list on screen.
                MessageBox.Show("Erro ao pesquisar os MDF-e!\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            dgvMDFe.Rows.Clear();
            foreach (object[] linha in linhas)
            {
                // Each row needs one status lookup and one protocol lookup; the protocol is
                // whatever TmdfeHistRetorno.UltParam returns for "nProt".
                linha[6] = TmdfeStatus.RetornaDescricaoStatus((int)linha[8]);
                linha[7] = TmdfeHistRetorno.UltParam((int)linha[0], "nProt").Trim();
                int i = dgvMDFe.Rows.Add(linha);
                if ((int)linha[0] == idSelecionado)
                    dgvMDFe.CurrentCell = dgvMDFe.Rows[i].Cells["Serie"];
            }
            // Mono sizes the columns by their headers alone when rows come back after a Clear.
            dgvMDFe.AutoResizeColumns();
            // This runs even when no row ends up selected, so the buttons always match the new
            // selection or its absence.
            HabilitaAcoes();
        }

        /// <summary>
        /// Keeps the filter's value for its "?" and returns its condition.
        /// </summary>
        private static string Condicao(List<object> valores, object valor, string condicao)
        {
            // The value and its condition are kept together, so a filter never adds one without
            // the other.
            valores.Add(valor);
            return condicao;
        }

        private int IdSelecionado()
        {
            // 0 stands for no selection; otherwise the cell holds the int that CarregaLista
            // stored.
            return dgvMDFe.CurrentRow == null ? 0 : Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value);
        }

        private int StatusSelecionado()
        {
            // This returns 0 when nothing is selected, which turns every action off in
            // HabilitaAcoes.
            return dgvMDFe.CurrentRow == null ? 0 : Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idStatus"].Value);
        }

        private string Selecionado(string coluna)
        {
            // This relies on a current row. The buttons that call it are enabled by HabilitaAcoes
            // only when a row with a status is current.
            return dgvMDFe.CurrentRow.Cells[coluna].Value.ToString();
        }

        private void DgvMDFeSelectionChanged(object sender, EventArgs e)
        {
            HabilitaAcoes();
        }

        /// <summary>
        /// Any manifest opens in the issue screen, which limits its own buttons by status; pending
        /// (1) and rejected (7) ones can be deleted and transmitted; the events apply to authorised
        /// ones (4).
        /// </summary>
        private void HabilitaAcoes()
        {
            int status = StatusSelecionado();
            bool editavel = status == 1 || status == 7;
            bool autorizado = status == 4;
            // Any status above 0 implies a current row, so editing needs nothing more than a
            // selection.
            btEditar.Enabled = status > 0;
            // With no row the status is 0, which leaves all of these off.
            btExcluir.Enabled = btTransmitir.Enabled = editavel;
            btCancelar.Enabled = btEncerrar.Enabled = btIncluirCondutor.Enabled = btPagamento.Enabled = autorizado;
            btImprimir.Enabled = btExportar.Enabled = status >= 3 && status <= 5;
        }

        private void BtPesquisarClick(object sender, EventArgs e)
        {
            // A blank date is allowed and means no limit; only non-blank text that fails
            // DataValida stops the search. Since && binds tighter than ||, each date is checked on
            // its own.
            if (!txtDataInicial.Text.Trim().Equals("") && !Genericos.DataValida(txtDataInicial.Text.Trim()) ||
                !txtDataFinal.Text.Trim().Equals("") && !Genericos.DataValida(txtDataFinal.Text.Trim()))
            {
                MessageBox.Show("Informe o período no formato dd/mm/aaaa!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            CarregaLista();
        }

        /// <summary>
        /// Closes this screen; the main window then opens the issue screen for the manifest's
        /// number, which that screen maps back to its id.
        /// </summary>
        private void BtEditarClick(object sender, EventArgs e)
        {
            frmPrincipal.FecharFormulariosFilhos(Selecionado("Numero"));
        }

        private void BtExcluirClick(object sender, EventArgs e)
        {
            int idMDFe = IdSelecionado();
            // The status is read again from the database, so a manifest whose status changed since
            // the list was read is still refused.
            string situacao = Tmdfe.retornaSituacao(idMDFe);
            if (!situacao.Equals("1") && !situacao.Equals("7"))
            {
                MessageBox.Show("Somente MDF-e Pendente ou Rejeitado pode ser excluído!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (MessageBox.Show("Confirma a exclusão do MDF-e " + Selecionado("Numero") + "?", "Exclusão de MDF-e",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!Tmdfe.excluirMDFe(idMDFe))
                    MessageBox.Show("Erro ao excluir o MDF-e, verificar o log!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The list is read again in every branch, including a refusal and a declined
            // confirmation.
            CarregaLista();
        }

        /// <summary>
        /// Sends the manifest and consults its receipt; enviaMDFe shows the answer.
        /// </summary>
        private void BtTransmitirClick(object sender, EventArgs e)
        {
            // enviaSefaz sets idStatus by reference, but this screen shows the new status only
            // through the reload below.
            int idStatus = 0;
            Cursor = Cursors.WaitCursor;
            try
            {
                new enviaMDFe(IdSelecionado()).enviaSefaz(ref idStatus);
            }
            finally
            {
                // The cursor is restored even when sending throws.
                Cursor = Cursors.Default;
            }
            CarregaLista();
        }

        private void BtCancelarClick(object sender, EventArgs e)
        {
            if (txtJustificativa.Text.Trim().Equals(""))
            {
                MessageBox.Show("Informe a justificativa do cancelamento!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtJustificativa.Focus();
                return;
            }
            EnviaEvento.DadosEvento evento = NovoEvento(Genericos.CANCELAMENTO);
            evento.xJust = txtJustificativa.Text.Trim();
            // The justification is cleared only when the event is registered, so after a failure
            // the same text is there to try again.
            if (EnviaEventoSefaz(evento, "Cancelamento"))
                txtJustificativa.Text = "";
        }

        private void BtEncerrarClick(object sender, EventArgs e)
        {
            // The municipality combo has no value when its UF's list failed to load, which blocks
            // the event here.
            if (!Genericos.DataValida(txtDataEncerramento.Text.Trim()) || cbMunicipioEncerramento.SelectedValue == null)
            {
                MessageBox.Show("Informe a data (dd/mm/aaaa), a UF e o município do encerramento!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            EnviaEvento.DadosEvento evento = NovoEvento(Genericos.ENCERRAMENTO);
            // The typed date is parsed with the current culture's rules and written back as
            // dd/MM/yyyy.
            evento.dtEnc = Convert.ToDateTime(txtDataEncerramento.Text.Trim()).ToString("dd/MM/yyyy");
            // The UF goes out as the code from CodigoIbgeUF, and the municipality as the
            // MunicipioCod bound as the combo's value.
            evento.cUF = Genericos.CodigoIbgeUF(cbUFEncerramento.SelectedItem.ToString());
            evento.cMun = Convert.ToInt32(cbMunicipioEncerramento.SelectedValue);
            EnviaEventoSefaz(evento, "Encerramento");
        }

        private void BtIncluirCondutorClick(object sender, EventArgs e)
        {
            // The mask is stripped first; the digit check then rejects any other characters before
            // ValidaCPF sees the value.
            string cpf = Genericos.RetiraMascaraCPF_CNPJ_IE(txtCPFCondutor.Text.Trim());
            if (txtNomeCondutor.Text.Trim().Equals("") || !cpf.All(char.IsDigit) || !Genericos.ValidaCPF(cpf))
            {
                MessageBox.Show("Informe o nome e um CPF válido do condutor!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCPFCondutor.Focus();
                return;
            }
            EnviaEvento.DadosEvento evento = NovoEvento(Genericos.INCLUSAO_CONDUTOR);
            evento.xNome = txtNomeCondutor.Text.Trim();
            evento.CPF = cpf;
            // Name and CPF are cleared only on success, so a rejected inclusion keeps them for
            // correction.
            if (EnviaEventoSefaz(evento, "Inclusão de Condutor"))
                txtNomeCondutor.Text = txtCPFCondutor.Text = "";
        }

        /// <summary>
        /// The event of the given type for the selected manifest, with its protocol and the next
        /// sequence number of that type.
        /// </summary>
        private EnviaEvento.DadosEvento NovoEvento(int tpEvento)
        {
            EnviaEvento.DadosEvento evento = new EnviaEvento.DadosEvento();
            evento.tpEvento = tpEvento;
            evento.idMDFe = IdSelecionado();
            evento.MdfCNPJEmissor = Genericos.dadosEmitente.Cnpj.Trim();
            evento.chMDFe = Selecionado("ChaveAcesso");
            // The protocol comes from the grid's Protocolo column, which was filled from the
            // return history when the list was read.
            evento.nProt = Selecionado("Protocolo");
            // The sequence is counted per manifest and event type, so a second driver inclusion
            // gets the number after the first.
            evento.EvenSeq = TmdfeEvento.BuscaProxNseqEvento(evento.idMDFe, tpEvento);
            // The event time is the local clock, formatted as text.
            evento.dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            return evento;
        }

        private bool EnviaEventoSefaz(EnviaEvento.DadosEvento evento, string descricao)
        {
            // enviaSefaz fills erro, and it is shown only when the event fails.
            string erro = "";
            bool ok;
            Cursor = Cursors.WaitCursor;
            try
            {
                ok = new EnviaEvento().enviaSefaz(evento, ref erro, null, null, null);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (ok)
                MessageBox.Show("Evento de " + descricao + " registrado com sucesso!", descricao, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Evento de " + descricao + " não registrado!\n\n" + erro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The list is reread after both success and failure. The result is returned so callers
            // clear their fields only on success.
            CarregaLista();
            return ok;
        }

        /// <summary>
        /// FrmEventoPag keeps its payments in static lists: they start empty for each manifest.
        /// The dialog is disposed here: Mono would otherwise finalize it later against its owner.
        /// </summary>
        private void BtPagamentoClick(object sender, EventArgs e)
        {
            FrmEventoPag.listaPagamentosFrete.Clear();
            FrmEventoPag.listaCompPag.Clear();
            FrmEventoPag.listaParcelaPag.Clear();
            using (FrmEventoPag pagamento = new FrmEventoPag(IdSelecionado(), Selecionado("Numero"), Selecionado("ChaveAcesso"), Selecionado("Serie")))
                pagamento.ShowDialog(this);
            // The list is reread after the dialog closes, so a payment event registered there
            // shows in the grid.
            CarregaLista();
        }

        /// <summary>
        /// The DAMDFE and the XML as the issue screen writes them.
        /// </summary>
        private void BtImprimirClick(object sender, EventArgs e)
        {
            frmEmiteMDFe.ImprimeDAMDFE(IdSelecionado());
        }

        private void BtExportarClick(object sender, EventArgs e)
        {
            frmEmiteMDFe.ExportaXml(IdSelecionado(), Selecionado("ChaveAcesso"));
        }

        private void BtStatusServicoClick(object sender, EventArgs e)
        {
            int cStat = 0;
            string xMotivo = "", dhRecbto = "", erro = "";
            Cursor = Cursors.WaitCursor;
            bool ok;
            try
            {
                // ConsultarStatus fills cStat, xMotivo and dhRecbto on success, or erro on
                // failure.
                ok = new ConsultarSatus().ConsultarStatus(ref cStat, ref xMotivo, ref dhRecbto, ref erro);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Only cStat 107 gets the information icon; any other code is shown as a warning.
            if (ok)
                MessageBox.Show("Status: " + cStat + " - " + xMotivo + "\nData/Hora: " + dhRecbto, "Status do Serviço SEFAZ",
                    MessageBoxButtons.OK, cStat == 107 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            else
                MessageBox.Show("Erro ao consultar o status do serviço!\n\n" + erro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void CbUFEncerramentoSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected UF text is what goes to the plug-in. Each municipality shows its
                // name, and its code is the value BtEncerrarClick sends.
                cbMunicipioEncerramento.DataSource = controledll.SelecionaMunicipiosUF(cbUFEncerramento.SelectedItem.ToString());
                cbMunicipioEncerramento.DisplayMember = "MunicipioDes";
                cbMunicipioEncerramento.ValueMember = "MunicipioCod";
            }
            catch (Exception ex)
            {
                // On failure the combo is emptied, so a municipality from another UF cannot stay
                // selected.
                cbMunicipioEncerramento.DataSource = null;
                Genericos.GravaLog("SelecionaMunicipiosUF(): " + ex.ToString());
            }
        }

        private void BtSairClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
