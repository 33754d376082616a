/*
 * Lets the user pick the issuer the rest of the program works for. A search asks the plug-in for
 * matching issuers and binds the returned list straight to the grid, whose columns fill from the
 * items' properties by name. The current row feeds both the detail label and the confirmation, and
 * double-clicking a row confirms it just as the CONFIRMA button does.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EmissorMDFe
{
    /// <summary>
    /// Issuer selection: searches the ERP's issuers through the plug-in by CNPJ and/or the start
    /// of the razão social (an empty field is no filter) and lists them; choosing one sets
    /// Genericos.dadosEmitente and closes, and frmPrincipal.frm_emitentes_Disposed then refreshes
    /// the header. Closing without a choice keeps the issuer there was.
    /// </summary>
    public class frmEmitentes : Form
    {
        private TextBox txtCNPJ;
        private TextBox txtRazaoSocial;
        private Button btPesquisa;
        private DataGridView dgvEmitentes;
        private Label lbDetalhe;
        private Button btConfirma;
        private Button btSair;

        public frmEmitentes(frmPrincipal principal)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = "Dados do Emitente";
            this.BackColor = Color.White;
            this.ClientSize = new Size(837, 516);
            this.ControlBox = false;
            this.ShowIcon = false;

            Label titulo = new Label { Text = "EMITENTE", Location = new Point(12, 26), Size = new Size(260, 19), Font = new Font("Dosis", 11F, FontStyle.Bold), ForeColor = Color.FromArgb(90, 45, 145) };
            this.Controls.Add(titulo);

            GroupBox gbPesquisa = new GroupBox { Text = "Pesquisa", Location = new Point(16, 50), Size = new Size(806, 48), Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold), ForeColor = Color.FromArgb(90, 45, 145), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            txtCNPJ = new TextBox { Location = new Point(60, 18), Size = new Size(130, 20), MaxLength = 14, TabIndex = 0, Font = new Font("Microsoft Sans Serif", 8.25F) };
            txtRazaoSocial = new TextBox { Location = new Point(290, 18), Size = new Size(380, 20), MaxLength = 60, TabIndex = 1, Font = new Font("Microsoft Sans Serif", 8.25F) };
            btPesquisa = NovoBotao("PESQUISAR", new Point(690, 14), 2);
            btPesquisa.Click += new EventHandler(this.BtPesquisaClick);
            gbPesquisa.Controls.Add(new Label { Text = "CNPJ", Location = new Point(10, 21), AutoSize = true, ForeColor = Color.FromArgb(90, 45, 145), Font = new Font("Microsoft Sans Serif", 8.25F) });
            gbPesquisa.Controls.Add(new Label { Text = "Razão Social", Location = new Point(205, 21), AutoSize = true, ForeColor = Color.FromArgb(90, 45, 145), Font = new Font("Microsoft Sans Serif", 8.25F) });
            gbPesquisa.Controls.Add(txtCNPJ);
            gbPesquisa.Controls.Add(txtRazaoSocial);
            gbPesquisa.Controls.Add(btPesquisa);
            this.Controls.Add(gbPesquisa);

            dgvEmitentes = Genericos.NovaGrade(new Point(16, 106), new Size(806, 290));
            dgvEmitentes.MultiSelect = false;
            dgvEmitentes.TabIndex = 3;
            dgvEmitentes.Columns.Add(NovaColuna("CNPJ", "Cnpj", "CNPJ", 130));
            dgvEmitentes.Columns.Add(NovaColuna("razaoSocial", "RazaoSocial", "Razão Social", 330));
            dgvEmitentes.Columns.Add(NovaColuna("fantasia", "Fantasia", "Fantasia", 150));
            dgvEmitentes.Columns.Add(NovaColuna("municipio", "MunicipioDes", "Município", 130));
            dgvEmitentes.Columns.Add(NovaColuna("uf", "Uf", "UF", 40));
            dgvEmitentes.SelectionChanged += new EventHandler(this.DgvEmitentesSelectionChanged);
            dgvEmitentes.CellDoubleClick += new DataGridViewCellEventHandler(this.DgvEmitentesCellDoubleClick);
            this.Controls.Add(dgvEmitentes);

            lbDetalhe = new Label { Location = new Point(16, 402), Size = new Size(806, 62), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, ForeColor = Color.FromArgb(90, 45, 145), Font = new Font("Microsoft Sans Serif", 8.25F) };
            this.Controls.Add(lbDetalhe);

            btConfirma = NovoBotao("CONFIRMA", new Point(322, 473), 4);
            btConfirma.Anchor = AnchorStyles.Bottom;
            btConfirma.Click += new EventHandler(this.BtConfirmaClick);
            btSair = NovoBotao("FECHAR", new Point(417, 473), 5);
            btSair.Anchor = AnchorStyles.Bottom;
            btSair.Click += new EventHandler(this.BtSairClick);
            this.Controls.Add(btConfirma);
            this.Controls.Add(btSair);
            this.AcceptButton = btPesquisa;
            this.CancelButton = btSair;
        }

        private Button NovoBotao(string texto, Point posicao, int tabIndex)
        {
            Button bt = Genericos.NovoBotao(texto, posicao, new Size(91, 28));
            bt.TabIndex = tabIndex;
            return bt;
        }

        private static DataGridViewTextBoxColumn NovaColuna(string nome, string propriedade, string titulo, int largura)
        {
            // DataPropertyName ties each column to the item property of that name once the grid is
            // bound to the returned list.
            return new DataGridViewTextBoxColumn { Name = nome, DataPropertyName = propriedade, HeaderText = titulo, Width = largura, ReadOnly = true };
        }

        private void BtPesquisaClick(object sender, EventArgs e)
        {
            ArrayList lista;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Both fields are trimmed first, so stray spaces are never sent as part of a
                // filter.
                lista = new ControleDLL().ObtemListaEmitente(txtCNPJ.Text.Trim(), txtRazaoSocial.Text.Trim());
            }
            catch (Exception ex)
            {
                // The plug-in has already shown its own message; its null answer fails to parse.
                Genericos.GravaLog("frmEmitentes: " + ex.ToString());
                lista = new ArrayList();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            lbDetalhe.Text = "";
            // The grid is rebound even after a failure, so earlier results never stay on screen
            // beside the new message.
            dgvEmitentes.DataSource = lista;
            if (lista.Count == 0)
                lbDetalhe.Text = "Nenhum emitente encontrado.";
        }

        private TcEmitentes EmitenteSelecionado()
        {
            // An empty grid has no current row, so callers get null and must check for it.
            if (dgvEmitentes.CurrentRow == null)
                return null;
            // The "as" cast gives null, not an exception, for an item that is not a TcEmitentes.
            return dgvEmitentes.CurrentRow.DataBoundItem as TcEmitentes;
        }

        private void DgvEmitentesSelectionChanged(object sender, EventArgs e)
        {
            TcEmitentes emitente = EmitenteSelecionado();
            if (emitente == null)
                return;
            // An empty Complemento drops its " - " separator, so the address line never shows two
            // dashes in a row.
            lbDetalhe.Text = "IE: " + emitente.InscricaoEstadual + "\n" +
                emitente.Endereco + (emitente.Complemento == "" ? "" : " - " + emitente.Complemento) + " - " + emitente.Bairro + " - " +
                emitente.MunicipioDes + "/" + emitente.Uf + " (IBGE " + emitente.MunicipioCod + ") - CEP " + emitente.Cep + "\n" +
                "Fone: " + emitente.Telefone + "   E-mail: " + emitente.Email;
        }

        private void DgvEmitentesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header never confirms a
            // choice.
            if (e.RowIndex >= 0)
                BtConfirmaClick(sender, e);
        }

        private void BtConfirmaClick(object sender, EventArgs e)
        {
            TcEmitentes emitente = EmitenteSelecionado();
            if (emitente == null)
            {
                MessageBox.Show("Selecione um emitente!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The static is set before Close, so it is already in place when the main window
            // reacts to this form's disposal.
            Genericos.dadosEmitente = emitente;
            this.Close();
        }

        private void BtSairClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
