/*
 * A modal dialog that loads the saved connection settings into its fields when shown and saves
 * them back when the user confirms. On confirm it first requires a host, then builds a
 * DadosConexao from the fields, passes it to ControleBanco.GravaDadosConexao and closes with
 * DialogResult.OK. The database type list comes from Genericos.TipoBDLista and is bound by Id, so
 * the stored type is the selected item's Id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EmissorMDFe
{
    /// <summary>
    /// Database connection settings (MDF-e.ini, section CONFIGURACAO): database type, ERP plug-in
    /// DLL, host, database, user and password. Opened from Sistema > Parâmetros > Banco de Dados
    /// and by ControleBanco.abreConexao while no host is set.
    /// </summary>
    public class frmParametros : Form
    {
        private ComboBox cbTipoBD;
        private TextBox txtDLL;
        private TextBox txtHost;
        private TextBox txtDatabase;
        private TextBox txtUsuario;
        private TextBox txtSenha;
        private Button btConfirma;
        private Button btCancela;

        public frmParametros()
        {
            InitializeComponent();
            // The list is bound here, before Load runs FrmParametrosLoad, so that the saved type
            // can then be selected by its Id.
            cbTipoBD.DataSource = Genericos.TipoBDLista();
            cbTipoBD.DisplayMember = "TipoBD";
            cbTipoBD.ValueMember = "Id";
            this.Load += new EventHandler(this.FrmParametrosLoad);
        }

        private void InitializeComponent()
        {
            this.Text = "Parâmetros de Banco de Dados";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 290);

            cbTipoBD = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            txtDLL = new TextBox();
            txtHost = new TextBox();
            txtDatabase = new TextBox();
            txtUsuario = new TextBox();
            txtSenha = new TextBox { PasswordChar = '*' };
            string[] rotulos = { "Banco de Dados", "DLL", "Host", "Database", "Usuário", "Senha" };
            Control[] campos = { cbTipoBD, txtDLL, txtHost, txtDatabase, txtUsuario, txtSenha };
            for (int i = 0; i < campos.Length; i++)
            {
                Label rotulo = new Label { Text = rotulos[i], Location = new Point(20, 23 + i * 35), AutoSize = true, ForeColor = Color.FromArgb(90, 45, 145) };
                campos[i].Location = new Point(130, 20 + i * 35);
                campos[i].Size = new Size(260, 21);
                campos[i].TabIndex = i;
                this.Controls.Add(rotulo);
                this.Controls.Add(campos[i]);
            }

            btConfirma = NovoBotao("Confirmar", new Point(200, 240), 6);
            btConfirma.Click += new EventHandler(this.BtConfirmaClick);
            btCancela = NovoBotao("Cancelar", new Point(300, 240), 7);
            btCancela.Click += new EventHandler(this.BtCancelaClick);
            this.AcceptButton = btConfirma;
            this.CancelButton = btCancela;
        }

        /// <summary>
        /// Tab indexes 6 and 7 place the buttons after the six fields, which take 0 to 5 in the
        /// loop.
        /// </summary>
        private Button NovoBotao(string texto, Point posicao, int tabIndex)
        {
            Button bt = Genericos.NovoBotao(texto, posicao, new Size(90, 30));
            bt.TabIndex = tabIndex;
            this.Controls.Add(bt);
            return bt;
        }

        private void FrmParametrosLoad(object sender, EventArgs e)
        {
            DadosConexao dados = ControleBanco.LeDadosConexao();
            // A stored type of 0 or less leaves the selection the binding made.
            if (dados.TipoBD > 0)
                cbTipoBD.SelectedValue = dados.TipoBD;
            txtDLL.Text = dados.DLL;
            txtHost.Text = dados.Host;
            txtDatabase.Text = dados.Database;
            txtUsuario.Text = dados.Usuario;
            txtSenha.Text = dados.Senha;
        }

        private void BtConfirmaClick(object sender, EventArgs e)
        {
            if (txtHost.Text.Trim().Equals(""))
            {
                MessageBox.Show("Informe o Host!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtHost.Focus();
                return;
            }
            DadosConexao dados = new DadosConexao();
            // If the list is empty, SelectedValue is null and Convert.ToInt32 turns it into 0.
            dados.TipoBD = Convert.ToInt32(cbTipoBD.SelectedValue);
            dados.DLL = txtDLL.Text.Trim();
            dados.Host = txtHost.Text.Trim();
            dados.Database = txtDatabase.Text.Trim();
            dados.Usuario = txtUsuario.Text.Trim();
            // Only the password is saved untrimmed, so any leading or trailing spaces stay part of
            // it.
            dados.Senha = txtSenha.Text;
            ControleBanco.GravaDadosConexao(dados);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtCancelaClick(object sender, EventArgs e)
        {
            // Nothing is saved, and a ShowDialog caller gets DialogResult.Cancel rather than OK.
            this.Close();
        }
    }
}
