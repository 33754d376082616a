/*
 * Serves as the main MDI window of the manifest emitter. On load it shows the version, opens the
 * log and the database connection, and checks the database version. It then enables or disables
 * the manifest menu items, depending on whether Genericos.dadosEmitente holds a CNPJ. The emit,
 * manage and emitter actions close every MDI child and then open one child maximized; a field per
 * child stays non-null until that child's Disposed handler clears it, so repeated clicks open no
 * second copy. The static abreEmiteMDFe and numeroMDFeParm let FecharFormulariosFilhos ask for the
 * emission form to reopen for a given manifest once the management form is disposed.
 */
namespace EmissorMDFe
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmPrincipal : Form
    {
        /// <summary>
        /// Set to true by FecharFormulariosFilhos when it receives a non-empty number; read and
        /// reset to false by frm_gerenciaMDFe_Disposed.
        /// </summary>
        public static bool abreEmiteMDFe
        {
            get => abreEmiteMDFeValor;
            set => abreEmiteMDFeValor = value;
        }
        /// <summary>
        /// Number passed to the new frmEmiteMDFe when abreEmiteMDFe is true; reset to an empty
        /// string after the management form is disposed.
        /// </summary>
        public static string numeroMDFeParm
        {
            get => numeroMDFeParmValor;
            set => numeroMDFeParmValor = value;
        }
        private ControleDLL controledll = new ControleDLL();
        private Label lblVersao;
        private Label label4;
        private Panel panel1;
        private Label blCertificadoVencimento;
        private Label lbCertificadoVencimento;
        private PictureBox pictureBox1;
        private ToolStripMenuItem consultarMDFeToolStripMenuItem;
        private ToolStripMenuItem geraisToolStripMenuItem;
        private ToolStripMenuItem bancoDeDadosToolStripMenuItem;
        private Label lbRazaoSocial;
        private Label lbNroCNPJ;
        private Label lbNroIE;
        private ToolStripMenuItem testaConexaoToolStripMenuItem;
        private ToolStripMenuItem gerenciarMDFeToolStripMenuItem;
        private Label label1;
        private Label label2;
        private Label label3;
        private ToolStripMenuItem tsmAjuda;
        private ToolStripMenuItem parâmetrosToolStripMenuItem;
        private ToolStripMenuItem sistemaToolStripMenuItem;
        private ToolStripMenuItem dadosEmitenteToolStripMenuItem;
        private ToolStripMenuItem emitenteToolStripMenuItem;
        private ToolStripMenuItem sairToolStripMenuItem;
        private ToolStripMenuItem emitirMDFeToolStripMenuItem;
        private ToolStripMenuItem manifestoEltetrônicoToolStripMenuItem;
        /// <summary>
        /// The click handlers treat a null field as "not open"; frm_emiteMDFe, frm_emitentes and
        /// frm_gerenciaMDFe are set back to null by their Disposed handlers.
        /// </summary>
        public frmEmiteMDFe frm_emiteMDFe = null;
        public frmEmitentes frm_emitentes = null;
        public frmParametros frm_parametros = null;
        public frmGerenciaMDFe frm_gerenciaMDFe = null;
        public FrmMensagemHint frm_mensagemhint = null;
        /// <summary>
        /// Set by FrmPrincipalLoad before connecting; when DefineEmitente finds no CNPJ, it opens
        /// the emitter screen if this is true and then clears it.
        /// </summary>
        private bool chamaFrmEmitentes = false;
        private static bool abreEmiteMDFeValor;
        private static string numeroMDFeParmValor;
        private System.ComponentModel.IContainer components = null;

        public frmPrincipal()
        {
            this.InitializeComponent();
            // This closes the connection whenever the form is disposed, including the direct
            // Dispose call in FrmPrincipalLoad, which raises no FormClosed event.
            this.Disposed += new EventHandler(this.FrmPrincipal_Disposed);
        }

        /// <summary>
        /// Takes the emitter from Genericos.dadosEmitente: a CNPJ that is null, empty or only
        /// whitespace counts as no emitter, and the three manifest menu items are then disabled.
        /// </summary>
        public void DefineEmitente(string CNPJ)
        {
            if ((Genericos.dadosEmitente.Cnpj != null) && (!Genericos.dadosEmitente.Cnpj.Trim().Equals("")))
            {
                this.lbNroCNPJ.Text = Genericos.dadosEmitente.Cnpj;
                this.lbRazaoSocial.Text = Genericos.dadosEmitente.RazaoSocial;
                this.lbNroIE.Text = Genericos.dadosEmitente.InscricaoEstadual;
                // The certificate expiry text is looked up by the loaded emitter's CNPJ.
                this.lbCertificadoVencimento.Text = Genericos.retornaValidadeCertificado(Genericos.dadosEmitente.Cnpj);
                this.emitirMDFeToolStripMenuItem.Enabled = true;
                this.gerenciarMDFeToolStripMenuItem.Enabled = true;
                this.consultarMDFeToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.emitirMDFeToolStripMenuItem.Enabled = false;
                this.gerenciarMDFeToolStripMenuItem.Enabled = false;
                this.consultarMDFeToolStripMenuItem.Enabled = false;
                if (this.chamaFrmEmitentes)
                {
                    this.chamaTelaEmitetes();
                }
                this.chamaFrmEmitentes = false;
            }
        }

        private void EmitirMDFeToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (this.frm_emiteMDFe == null)
            {
                // The empty number closes the other children without recording a reopen request.
                FecharFormulariosFilhos("");
                this.frm_emiteMDFe = new frmEmiteMDFe("");
                this.frm_emiteMDFe.StartPosition = FormStartPosition.CenterParent;
                this.frm_emiteMDFe.MdiParent = this;
                this.frm_emiteMDFe.Disposed += new EventHandler(this.frm_emiteMDFe_Disposed);
                this.frm_emiteMDFe.Show();
                this.frm_emiteMDFe.WindowState = FormWindowState.Minimized;
                this.frm_emiteMDFe.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Opens the emitter screen only when ControleDLL.setaDLL succeeds; on failure it shows the
        /// error text filled by setaDLL and leaves the open children as they are.
        /// </summary>
        private void chamaTelaEmitetes()
        {
            if (this.frm_emitentes == null)
            {
                string erro="";
                if (!this.controledll.setaDLL(ref erro))
                {
                    MessageBox.Show(erro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    FecharFormulariosFilhos("");
                    this.frm_emitentes = new frmEmitentes(this);
                    this.frm_emitentes.StartPosition = FormStartPosition.CenterParent;
                    this.frm_emitentes.MdiParent = this;
                    this.frm_emitentes.Disposed += new EventHandler(this.frm_emitentes_Disposed);
                    this.frm_emitentes.Show();
                    this.frm_emitentes.WindowState = FormWindowState.Minimized;
                    this.frm_emitentes.WindowState = FormWindowState.Maximized;
                }
            }
        }

        private void DadosEmitenteToolStripMenuItemClick(object sender, EventArgs e)
        {
            this.chamaTelaEmitetes();
        }

        private void GerenciarMDFeToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (this.frm_gerenciaMDFe == null)
            {
                FecharFormulariosFilhos("");
                this.frm_gerenciaMDFe = new frmGerenciaMDFe();
                this.frm_gerenciaMDFe.StartPosition = FormStartPosition.CenterParent;
                this.frm_gerenciaMDFe.MdiParent = this;
                this.frm_gerenciaMDFe.Disposed += new EventHandler(this.frm_gerenciaMDFe_Disposed);
                this.frm_gerenciaMDFe.Show();
                this.frm_gerenciaMDFe.WindowState = FormWindowState.Minimized;
                this.frm_gerenciaMDFe.WindowState = FormWindowState.Maximized;
            }
        }

        public static void FecharFormulariosFilhos(string numeroMDFe)
        {
            // An empty string only closes children; a number records a request that
            // frm_gerenciaMDFe_Disposed acts on when the management form closes.
            if (!numeroMDFe.Equals(""))
            {
                frmPrincipal.abreEmiteMDFe = true;
                frmPrincipal.numeroMDFeParm = numeroMDFe;
            }
            // Walks Application.OpenForms from the end because a closed child leaves the
            // collection, and a forward walk would skip the form after each closed one. With
            // [main, childA, childB], index 2 closes childB, index 1 closes childA, and index 0
            // keeps the main form.
            int index = Application.OpenForms.Count - 1;
            while (index >= 0)
            {
                if (Application.OpenForms[index].IsMdiChild)
                {
                    Application.OpenForms[index].Close();
                }
                index += -1;
            }
        }

        public void frm_emiteMDFe_Disposed(object sender, EventArgs e)
        {
            this.frm_emiteMDFe = null;
        }

        /// <summary>
        /// After the emitter screen closes, refreshes the header from whatever emitter is now
        /// loaded, then opens the hint form maximized for that CNPJ.
        /// </summary>
        public void frm_emitentes_Disposed(object sender, EventArgs e)
        {
            this.DefineEmitente(Genericos.dadosEmitente.Cnpj);
            this.frm_emitentes = null;
            this.frm_mensagemhint = new FrmMensagemHint(Genericos.dadosEmitente.Cnpj);
            this.frm_mensagemhint.StartPosition = FormStartPosition.CenterParent;
            this.frm_mensagemhint.MdiParent = this;
            this.frm_mensagemhint.Show();
            this.frm_mensagemhint.WindowState = FormWindowState.Minimized;
            this.frm_mensagemhint.WindowState = FormWindowState.Maximized;
        }

        public void frm_parametros_Disposed(object sender, EventArgs e)
        {
            this.frm_parametros = null;
        }

        public void FrmPrincipal_Disposed(object sender, EventArgs e)
        {
            ControleBanco.fechaConexao();
        }

        /// <summary>
        /// Also runs when FecharFormulariosFilhos closes this form, after it has stored the
        /// request. For example, FecharFormulariosFilhos("123") sets the flag and closes the
        /// management form, and this handler then opens frmEmiteMDFe("123").
        /// </summary>
        public void frm_gerenciaMDFe_Disposed(object sender, EventArgs e)
        {
            this.frm_gerenciaMDFe = null;
            if (frmPrincipal.abreEmiteMDFe)
            {
                this.frm_emiteMDFe = new frmEmiteMDFe(frmPrincipal.numeroMDFeParm);
                this.frm_emiteMDFe.StartPosition = FormStartPosition.CenterParent;
                this.frm_emiteMDFe.MdiParent = this;
                this.frm_emiteMDFe.Disposed += new EventHandler(this.frm_emiteMDFe_Disposed);
                this.frm_emiteMDFe.Show();
                this.frm_emiteMDFe.WindowState = FormWindowState.Minimized;
                this.frm_emiteMDFe.WindowState = FormWindowState.Maximized;
            }
            // The flags are reset on every path, so a later close of the management form does not
            // reopen the emission form.
            frmPrincipal.numeroMDFeParm = "";
            frmPrincipal.abreEmiteMDFe = false;
        }

        private void SairToolStripMenuItemClick(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void TestaConexaoToolStripMenuItemClick(object sender, EventArgs e)
        {
            string erro="";
            // A confirmation is shown only when ControleBanco.ValidaConexao returns true.
            if (ControleBanco.ValidaConexao(ref erro))
            {
                MessageBox.Show("Conexão OK!", "Teste de Conexão", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void FrmPrincipalFormClosed(object sender, FormClosedEventArgs e)
        {
            // ControleBanco.fechaConexao is called from both this handler and
            // FrmPrincipal_Disposed.
            ControleBanco.fechaConexao();
        }

        private void BancoDeDadosToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The settings forms open as modal dialogs rather than MDI children, so the open child
            // stays open.
            frmParametros frmParametros = new frmParametros();
            frmParametros.ShowDialog();
        }

        private void GeraisToolStripMenuItemClick(object sender, EventArgs e)
        {
            FrmParametrosGerais frmParametrosGerais = new FrmParametrosGerais();
            frmParametrosGerais.ShowDialog();
        }

        private void ConsultarMDFeToolStripMenuItemClick(object sender, EventArgs e)
        {
            FrmConMDFeNaoEncerradas frmConMDFeNaoEncerradas = new FrmConMDFeNaoEncerradas();
            frmConMDFeNaoEncerradas.ShowDialog();
        }

        private void FrmPrincipalLoad(object sender, EventArgs e)
        {
            // The log is opened and chamaFrmEmitentes set before the connection attempt. A failed
            // connection shows its error only when the text is non-blank, then still reaches
            // DefineEmitente, which disables the menus without opening the emitter screen.
            string erro="";
            this.lblVersao.Text = Genericos.versaoMDFeTela();
            Genericos.AbreLog();
            this.chamaFrmEmitentes = true;
            if (!ControleBanco.abreConexao(ref erro))
            {
                this.chamaFrmEmitentes = false;
                if (!erro.Trim().Equals(""))
                {
                    MessageBox.Show(erro, "Conexão com o banco de dados", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else if (!EmissorMDFe.Entidades.TmdfeBD.versaoBD(Genericos.versaoMDFe(), ref erro))
            {
                // On a version mismatch the main form is disposed and the method returns before
                // DefineEmitente runs.
                this.chamaFrmEmitentes = false;
                MessageBox.Show(erro, "Relação de Versão do sistema com o Banco de Dados!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                this.Dispose();
                return;
            }
            // On a successful connection with no loaded emitter, this opens the emitter screen.
            this.DefineEmitente("");
        }

        private void EmitirMDFeToolStripMenuItemMouseMove(object sender, MouseEventArgs e)
        {
            this.emitirMDFeToolStripMenuItem.ForeColor = Color.Orange;
        }

        private void ManifestoEltetrônicoToolStripMenuItemClick(object sender, EventArgs e)
        {
            this.manifestoEltetrônicoToolStripMenuItem.ForeColor = Color.Orange;
        }

        /// <summary>
        /// Each top-level menu header is orange while its drop-down is open and returns to black,
        /// the designer's initial color, when the drop-down closes.
        /// </summary>
        private void ManifestoEltetrônicoToolStripMenuItemDropDownClosed(object sender, EventArgs e)
        {
            this.manifestoEltetrônicoToolStripMenuItem.ForeColor = Color.FromArgb(0, 0, 0);
        }

        private void ManifestoEltetrônicoToolStripMenuItemDropDownOpened(object sender, EventArgs e)
        {
            this.manifestoEltetrônicoToolStripMenuItem.ForeColor = Color.Orange;
        }

        private void EmitenteToolStripMenuItemDropDownClosed(object sender, EventArgs e)
        {
            this.emitenteToolStripMenuItem.ForeColor = Color.FromArgb(0, 0, 0);
        }

        private void EmitenteToolStripMenuItemDropDownOpened(object sender, EventArgs e)
        {
            this.emitenteToolStripMenuItem.ForeColor = Color.Orange;
        }

        private void SistemaToolStripMenuItemDropDownClosed(object sender, EventArgs e)
        {
            this.sistemaToolStripMenuItem.ForeColor = Color.FromArgb(0, 0, 0);
        }

        private void SistemaToolStripMenuItemDropDownOpened(object sender, EventArgs e)
        {
            this.sistemaToolStripMenuItem.ForeColor = Color.Orange;
        }

        /// <summary>
        /// The name differs from its pair, but InitializeComponent wires it to
        /// tsmAjuda.DropDownClosed.
        /// </summary>
        private void NoneDropDownClosed(object sender, EventArgs e)
        {
            this.tsmAjuda.ForeColor = Color.FromArgb(0, 0, 0);
        }

        private void TsmAjudaDropDownOpened(object sender, EventArgs e)
        {
            this.tsmAjuda.ForeColor = Color.Orange;
        }

        private void PictureBox1Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.fornecedor.example");
        }

        private void MenuStrip1ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void PictureBox2Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Releases the designer components before the base disposal; closing the connection is
        /// left to FrmPrincipal_Disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the menu and the emitter header panel; texts, sizes and images come from the
        /// form's resources. tsmAjuda is the MDI window list, so open children appear under it. The
        /// form's BackColor equals its TransparencyKey, so pixels painted white are see-through.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.MenuStrip menuStrip1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmissorMDFe.frmPrincipal));
            this.tsmAjuda = new System.Windows.Forms.ToolStripMenuItem();
            this.sistemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parâmetrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bancoDeDadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geraisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testaConexaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emitenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dadosEmitenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manifestoEltetrônicoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emitirMDFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerenciarMDFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultarMDFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVersao = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.blCertificadoVencimento = new System.Windows.Forms.Label();
            this.lbCertificadoVencimento = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbNroIE = new System.Windows.Forms.Label();
            this.lbNroCNPJ = new System.Windows.Forms.Label();
            this.lbRazaoSocial = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(menuStrip1, "menuStrip1");
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAjuda,
            this.sistemaToolStripMenuItem,
            this.emitenteToolStripMenuItem,
            this.manifestoEltetrônicoToolStripMenuItem});
            menuStrip1.MdiWindowListItem = this.tsmAjuda;
            menuStrip1.Name = "menuStrip1";
            menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuStrip1ItemClicked);
            // 
            // tsmAjuda
            // 
            this.tsmAjuda.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsmAjuda, "tsmAjuda");
            this.tsmAjuda.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tsmAjuda.Name = "tsmAjuda";
            this.tsmAjuda.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsmAjuda.DropDownClosed += new System.EventHandler(this.NoneDropDownClosed);
            this.tsmAjuda.DropDownOpened += new System.EventHandler(this.TsmAjudaDropDownOpened);
            // 
            // sistemaToolStripMenuItem
            // 
            this.sistemaToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.sistemaToolStripMenuItem, "sistemaToolStripMenuItem");
            this.sistemaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parâmetrosToolStripMenuItem,
            this.testaConexaoToolStripMenuItem});
            this.sistemaToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.sistemaToolStripMenuItem.Name = "sistemaToolStripMenuItem";
            this.sistemaToolStripMenuItem.DropDownClosed += new System.EventHandler(this.SistemaToolStripMenuItemDropDownClosed);
            this.sistemaToolStripMenuItem.DropDownOpened += new System.EventHandler(this.SistemaToolStripMenuItemDropDownOpened);
            // 
            // parâmetrosToolStripMenuItem
            // 
            this.parâmetrosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.parâmetrosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bancoDeDadosToolStripMenuItem,
            this.geraisToolStripMenuItem});
            this.parâmetrosToolStripMenuItem.Name = "parâmetrosToolStripMenuItem";
            resources.ApplyResources(this.parâmetrosToolStripMenuItem, "parâmetrosToolStripMenuItem");
            // 
            // bancoDeDadosToolStripMenuItem
            // 
            this.bancoDeDadosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.bancoDeDadosToolStripMenuItem.Name = "bancoDeDadosToolStripMenuItem";
            resources.ApplyResources(this.bancoDeDadosToolStripMenuItem, "bancoDeDadosToolStripMenuItem");
            this.bancoDeDadosToolStripMenuItem.Click += new System.EventHandler(this.BancoDeDadosToolStripMenuItemClick);
            // 
            // geraisToolStripMenuItem
            // 
            this.geraisToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.geraisToolStripMenuItem.Name = "geraisToolStripMenuItem";
            resources.ApplyResources(this.geraisToolStripMenuItem, "geraisToolStripMenuItem");
            this.geraisToolStripMenuItem.Click += new System.EventHandler(this.GeraisToolStripMenuItemClick);
            // 
            // testaConexaoToolStripMenuItem
            // 
            this.testaConexaoToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.testaConexaoToolStripMenuItem.Name = "testaConexaoToolStripMenuItem";
            resources.ApplyResources(this.testaConexaoToolStripMenuItem, "testaConexaoToolStripMenuItem");
            this.testaConexaoToolStripMenuItem.Click += new System.EventHandler(this.TestaConexaoToolStripMenuItemClick);
            // 
            // emitenteToolStripMenuItem
            // 
            this.emitenteToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.emitenteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dadosEmitenteToolStripMenuItem});
            resources.ApplyResources(this.emitenteToolStripMenuItem, "emitenteToolStripMenuItem");
            this.emitenteToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.emitenteToolStripMenuItem.Name = "emitenteToolStripMenuItem";
            this.emitenteToolStripMenuItem.DropDownClosed += new System.EventHandler(this.EmitenteToolStripMenuItemDropDownClosed);
            this.emitenteToolStripMenuItem.DropDownOpened += new System.EventHandler(this.EmitenteToolStripMenuItemDropDownOpened);
            // 
            // dadosEmitenteToolStripMenuItem
            // 
            this.dadosEmitenteToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.dadosEmitenteToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dadosEmitenteToolStripMenuItem.Name = "dadosEmitenteToolStripMenuItem";
            resources.ApplyResources(this.dadosEmitenteToolStripMenuItem, "dadosEmitenteToolStripMenuItem");
            this.dadosEmitenteToolStripMenuItem.Click += new System.EventHandler(this.DadosEmitenteToolStripMenuItemClick);
            // 
            // manifestoEltetrônicoToolStripMenuItem
            // 
            this.manifestoEltetrônicoToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.manifestoEltetrônicoToolStripMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.manifestoEltetrônicoToolStripMenuItem, "manifestoEltetrônicoToolStripMenuItem");
            this.manifestoEltetrônicoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emitirMDFeToolStripMenuItem,
            this.gerenciarMDFeToolStripMenuItem,
            this.consultarMDFeToolStripMenuItem,
            this.sairToolStripMenuItem});
            this.manifestoEltetrônicoToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.manifestoEltetrônicoToolStripMenuItem.Name = "manifestoEltetrônicoToolStripMenuItem";
            this.manifestoEltetrônicoToolStripMenuItem.DropDownClosed += new System.EventHandler(this.ManifestoEltetrônicoToolStripMenuItemDropDownClosed);
            this.manifestoEltetrônicoToolStripMenuItem.DropDownOpened += new System.EventHandler(this.ManifestoEltetrônicoToolStripMenuItemDropDownOpened);
            // 
            // emitirMDFeToolStripMenuItem
            // 
            this.emitirMDFeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.emitirMDFeToolStripMenuItem, "emitirMDFeToolStripMenuItem");
            this.emitirMDFeToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.emitirMDFeToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.emitirMDFeToolStripMenuItem.Name = "emitirMDFeToolStripMenuItem";
            this.emitirMDFeToolStripMenuItem.Click += new System.EventHandler(this.EmitirMDFeToolStripMenuItemClick);
            // 
            // gerenciarMDFeToolStripMenuItem
            // 
            this.gerenciarMDFeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.gerenciarMDFeToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.gerenciarMDFeToolStripMenuItem.Name = "gerenciarMDFeToolStripMenuItem";
            resources.ApplyResources(this.gerenciarMDFeToolStripMenuItem, "gerenciarMDFeToolStripMenuItem");
            this.gerenciarMDFeToolStripMenuItem.Click += new System.EventHandler(this.GerenciarMDFeToolStripMenuItemClick);
            // 
            // consultarMDFeToolStripMenuItem
            // 
            this.consultarMDFeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.consultarMDFeToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.consultarMDFeToolStripMenuItem.Name = "consultarMDFeToolStripMenuItem";
            resources.ApplyResources(this.consultarMDFeToolStripMenuItem, "consultarMDFeToolStripMenuItem");
            this.consultarMDFeToolStripMenuItem.Click += new System.EventHandler(this.ConsultarMDFeToolStripMenuItemClick);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.sairToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            resources.ApplyResources(this.sairToolStripMenuItem, "sairToolStripMenuItem");
            this.sairToolStripMenuItem.Click += new System.EventHandler(this.SairToolStripMenuItemClick);
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.panel1.Controls.Add(this.lblVersao);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.blCertificadoVencimento);
            this.panel1.Controls.Add(this.lbCertificadoVencimento);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lbNroIE);
            this.panel1.Controls.Add(this.lbNroCNPJ);
            this.panel1.Controls.Add(this.lbRazaoSocial);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            // 
            // lblVersao
            // 
            resources.ApplyResources(this.lblVersao, "lblVersao");
            this.lblVersao.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
            this.lblVersao.Name = "lblVersao";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
            this.label4.Name = "label4";
            // 
            // blCertificadoVencimento
            // 
            resources.ApplyResources(this.blCertificadoVencimento, "blCertificadoVencimento");
            this.blCertificadoVencimento.ForeColor = System.Drawing.Color.Gray;
            this.blCertificadoVencimento.Name = "blCertificadoVencimento";
            // 
            // lbCertificadoVencimento
            // 
            resources.ApplyResources(this.lbCertificadoVencimento, "lbCertificadoVencimento");
            this.lbCertificadoVencimento.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.lbCertificadoVencimento.Name = "lbCertificadoVencimento";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.PictureBox1Click);
            // 
            // lbNroIE
            // 
            resources.ApplyResources(this.lbNroIE, "lbNroIE");
            this.lbNroIE.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.lbNroIE.Name = "lbNroIE";
            // 
            // lbNroCNPJ
            // 
            resources.ApplyResources(this.lbNroCNPJ, "lbNroCNPJ");
            this.lbNroCNPJ.ForeColor = System.Drawing.Color.Black;
            this.lbNroCNPJ.Name = "lbNroCNPJ";
            // 
            // lbRazaoSocial
            // 
            resources.ApplyResources(this.lbRazaoSocial, "lbRazaoSocial");
            this.lbRazaoSocial.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.lbRazaoSocial.Name = "lbRazaoSocial";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Name = "label1";
            // 
            // frmPrincipal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(menuStrip1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.IsMdiContainer = true;
            this.MainMenuStrip = menuStrip1;
            this.Name = "frmPrincipal";
            this.TransparencyKey = System.Drawing.Color.White;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPrincipalFormClosed);
            this.Load += new System.EventHandler(this.FrmPrincipalLoad);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
