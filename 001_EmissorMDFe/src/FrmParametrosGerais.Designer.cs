using System;

namespace EmissorMDFe
{
	partial class FrmParametrosGerais
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParametrosGerais));
			this.btCancela = new System.Windows.Forms.Button();
			this.btConfirma = new System.Windows.Forms.Button();
			this.btExclui = new System.Windows.Forms.Button();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.fbdAbrir = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btLogo = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.txtLogoMarca = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtCNPJ = new System.Windows.Forms.TextBox();
			this.gbxParametrosGerais = new System.Windows.Forms.GroupBox();
			this.gbxProxy = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtConfirmaSenhaProxy = new System.Windows.Forms.TextBox();
			this.lbSenhaProxy = new System.Windows.Forms.Label();
			this.txtSenhaProxy = new System.Windows.Forms.TextBox();
			this.lbUsuarioProxy = new System.Windows.Forms.Label();
			this.txtUsuarioProxy = new System.Windows.Forms.TextBox();
			this.lbProxy = new System.Windows.Forms.Label();
			this.txtProxy = new System.Windows.Forms.TextBox();
			this.txtPorta = new System.Windows.Forms.TextBox();
			this.lbPorta = new System.Windows.Forms.Label();
			this.lbWebService = new System.Windows.Forms.Label();
			this.gbxCertificado = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lbValidade = new System.Windows.Forms.Label();
			this.rbArquivo = new System.Windows.Forms.RadioButton();
			this.rbSerie = new System.Windows.Forms.RadioButton();
			this.btAbrir = new System.Windows.Forms.Button();
			this.lbSerieCertificado = new System.Windows.Forms.Label();
			this.txtCertificado = new System.Windows.Forms.TextBox();
			this.lbConfirmaSenha = new System.Windows.Forms.Label();
			this.txtConfirmaSenhaCertificado = new System.Windows.Forms.TextBox();
			this.lbSenha = new System.Windows.Forms.Label();
			this.txtSenhaCertificado = new System.Windows.Forms.TextBox();
			this.txtWebService = new System.Windows.Forms.TextBox();
			this.cbAmbiente = new System.Windows.Forms.ComboBox();
			this.lbAmbiente = new System.Windows.Forms.Label();
			this.btDuplicaParametros = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.gbxParametrosGerais.SuspendLayout();
			this.gbxProxy.SuspendLayout();
			this.gbxCertificado.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// btCancela
			// 
			this.btCancela.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btCancela.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancela.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btCancela.FlatAppearance.BorderSize = 0;
			this.btCancela.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btCancela.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btCancela.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btCancela.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btCancela.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btCancela.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btCancela.Image = ((System.Drawing.Image)(resources.GetObject("btCancela.Image")));
			this.btCancela.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btCancela.Location = new System.Drawing.Point(389, 565);
			this.btCancela.Name = "btCancela";
			this.btCancela.Size = new System.Drawing.Size(78, 27);
			this.btCancela.TabIndex = 5;
			this.btCancela.Text = "CANCELA";
			this.btCancela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btCancela.UseVisualStyleBackColor = false;
			this.btCancela.Click += new System.EventHandler(this.BtCancelaClick);
			// 
			// btConfirma
			// 
			this.btConfirma.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btConfirma.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btConfirma.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btConfirma.FlatAppearance.BorderSize = 0;
			this.btConfirma.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btConfirma.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btConfirma.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btConfirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btConfirma.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
			this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btConfirma.Location = new System.Drawing.Point(213, 565);
			this.btConfirma.Name = "btConfirma";
			this.btConfirma.Size = new System.Drawing.Size(90, 27);
			this.btConfirma.TabIndex = 3;
			this.btConfirma.Text = "CONFIRMA";
			this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btConfirma.UseVisualStyleBackColor = false;
			this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
			// 
			// btExclui
			// 
			this.btExclui.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btExclui.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExclui.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btExclui.FlatAppearance.BorderSize = 0;
			this.btExclui.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btExclui.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btExclui.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btExclui.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExclui.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btExclui.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btExclui.Image = ((System.Drawing.Image)(resources.GetObject("btExclui.Image")));
			this.btExclui.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExclui.Location = new System.Drawing.Point(308, 565);
			this.btExclui.Name = "btExclui";
			this.btExclui.Size = new System.Drawing.Size(73, 27);
			this.btExclui.TabIndex = 4;
			this.btExclui.Text = "EXCLUI";
			this.btExclui.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExclui.UseVisualStyleBackColor = false;
			this.btExclui.Click += new System.EventHandler(this.BtExcluiClick);
			// 
			// sfd
			// 
			this.sfd.AddExtension = false;
			this.sfd.Filter = "Seleciona diretório|*.xml";
			this.sfd.FilterIndex = 0;
			this.sfd.Title = "Seleciona Diretório";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btLogo);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtLogoMarca);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(18, 510);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(737, 49);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Seleciona Logo Marca";
			// 
			// btLogo
			// 
			this.btLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btLogo.Location = new System.Drawing.Point(698, 20);
			this.btLogo.Name = "btLogo";
			this.btLogo.Size = new System.Drawing.Size(25, 23);
			this.btLogo.TabIndex = 3;
			this.btLogo.Text = "...";
			this.btLogo.UseVisualStyleBackColor = true;
			this.btLogo.Click += new System.EventHandler(this.BtLogoClick);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(57, 23);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 16);
			this.label4.TabIndex = 37;
			this.label4.Text = "Arquivo";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtLogoMarca
			// 
			this.txtLogoMarca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtLogoMarca.Location = new System.Drawing.Point(106, 21);
			this.txtLogoMarca.MaxLength = 100;
			this.txtLogoMarca.Name = "txtLogoMarca";
			this.txtLogoMarca.Size = new System.Drawing.Size(589, 20);
			this.txtLogoMarca.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.label2.Location = new System.Drawing.Point(17, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(260, 23);
			this.label2.TabIndex = 5;
			this.label2.Text = "PARÂMETROS GERAIS";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Click += new System.EventHandler(this.Label2Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtCNPJ);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(18, 41);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(729, 42);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "CNPJ Emitente";
			// 
			// txtCNPJ
			// 
			this.txtCNPJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtCNPJ.Location = new System.Drawing.Point(247, 16);
			this.txtCNPJ.MaxLength = 14;
			this.txtCNPJ.Name = "txtCNPJ";
			this.txtCNPJ.ReadOnly = true;
			this.txtCNPJ.Size = new System.Drawing.Size(151, 20);
			this.txtCNPJ.TabIndex = 0;
			this.txtCNPJ.TabStop = false;
			this.txtCNPJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCNPJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
			// 
			// gbxParametrosGerais
			// 
			this.gbxParametrosGerais.Controls.Add(this.gbxProxy);
			this.gbxParametrosGerais.Controls.Add(this.txtPorta);
			this.gbxParametrosGerais.Controls.Add(this.lbPorta);
			this.gbxParametrosGerais.Controls.Add(this.lbWebService);
			this.gbxParametrosGerais.Controls.Add(this.gbxCertificado);
			this.gbxParametrosGerais.Controls.Add(this.txtWebService);
			this.gbxParametrosGerais.Controls.Add(this.cbAmbiente);
			this.gbxParametrosGerais.Controls.Add(this.lbAmbiente);
			this.gbxParametrosGerais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxParametrosGerais.Location = new System.Drawing.Point(18, 87);
			this.gbxParametrosGerais.Name = "gbxParametrosGerais";
			this.gbxParametrosGerais.Size = new System.Drawing.Size(739, 416);
			this.gbxParametrosGerais.TabIndex = 1;
			this.gbxParametrosGerais.TabStop = false;
			this.gbxParametrosGerais.Text = "Parâmetros Gerais do Sistema";
			// 
			// gbxProxy
			// 
			this.gbxProxy.Controls.Add(this.label1);
			this.gbxProxy.Controls.Add(this.txtConfirmaSenhaProxy);
			this.gbxProxy.Controls.Add(this.lbSenhaProxy);
			this.gbxProxy.Controls.Add(this.txtSenhaProxy);
			this.gbxProxy.Controls.Add(this.lbUsuarioProxy);
			this.gbxProxy.Controls.Add(this.txtUsuarioProxy);
			this.gbxProxy.Controls.Add(this.lbProxy);
			this.gbxProxy.Controls.Add(this.txtProxy);
			this.gbxProxy.Location = new System.Drawing.Point(14, 115);
			this.gbxProxy.Name = "gbxProxy";
			this.gbxProxy.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gbxProxy.Size = new System.Drawing.Size(719, 143);
			this.gbxProxy.TabIndex = 3;
			this.gbxProxy.TabStop = false;
			this.gbxProxy.Text = "Proxy";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(11, 115);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 17);
			this.label1.TabIndex = 36;
			this.label1.Text = "Confirma Senha";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtConfirmaSenhaProxy
			// 
			this.txtConfirmaSenhaProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtConfirmaSenhaProxy.Location = new System.Drawing.Point(96, 112);
			this.txtConfirmaSenhaProxy.MaxLength = 100;
			this.txtConfirmaSenhaProxy.Name = "txtConfirmaSenhaProxy";
			this.txtConfirmaSenhaProxy.PasswordChar = '*';
			this.txtConfirmaSenhaProxy.Size = new System.Drawing.Size(610, 20);
			this.txtConfirmaSenhaProxy.TabIndex = 3;
			// 
			// lbSenhaProxy
			// 
			this.lbSenhaProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbSenhaProxy.ForeColor = System.Drawing.Color.Black;
			this.lbSenhaProxy.Location = new System.Drawing.Point(29, 84);
			this.lbSenhaProxy.Name = "lbSenhaProxy";
			this.lbSenhaProxy.Size = new System.Drawing.Size(67, 17);
			this.lbSenhaProxy.TabIndex = 34;
			this.lbSenhaProxy.Text = "SenhaProxy";
			this.lbSenhaProxy.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtSenhaProxy
			// 
			this.txtSenhaProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtSenhaProxy.Location = new System.Drawing.Point(96, 84);
			this.txtSenhaProxy.MaxLength = 100;
			this.txtSenhaProxy.Name = "txtSenhaProxy";
			this.txtSenhaProxy.PasswordChar = '*';
			this.txtSenhaProxy.Size = new System.Drawing.Size(610, 20);
			this.txtSenhaProxy.TabIndex = 2;
			// 
			// lbUsuarioProxy
			// 
			this.lbUsuarioProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbUsuarioProxy.ForeColor = System.Drawing.Color.Black;
			this.lbUsuarioProxy.Location = new System.Drawing.Point(22, 57);
			this.lbUsuarioProxy.Name = "lbUsuarioProxy";
			this.lbUsuarioProxy.Size = new System.Drawing.Size(72, 17);
			this.lbUsuarioProxy.TabIndex = 32;
			this.lbUsuarioProxy.Text = "Usuário Proxy";
			this.lbUsuarioProxy.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUsuarioProxy
			// 
			this.txtUsuarioProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtUsuarioProxy.Location = new System.Drawing.Point(96, 57);
			this.txtUsuarioProxy.MaxLength = 100;
			this.txtUsuarioProxy.Name = "txtUsuarioProxy";
			this.txtUsuarioProxy.Size = new System.Drawing.Size(610, 20);
			this.txtUsuarioProxy.TabIndex = 1;
			// 
			// lbProxy
			// 
			this.lbProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbProxy.ForeColor = System.Drawing.Color.Black;
			this.lbProxy.Location = new System.Drawing.Point(36, 18);
			this.lbProxy.Name = "lbProxy";
			this.lbProxy.Size = new System.Drawing.Size(58, 17);
			this.lbProxy.TabIndex = 30;
			this.lbProxy.Text = "Proxy";
			this.lbProxy.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtProxy
			// 
			this.txtProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtProxy.Location = new System.Drawing.Point(96, 18);
			this.txtProxy.MaxLength = 200;
			this.txtProxy.Multiline = true;
			this.txtProxy.Name = "txtProxy";
			this.txtProxy.Size = new System.Drawing.Size(610, 33);
			this.txtProxy.TabIndex = 0;
			// 
			// txtPorta
			// 
			this.txtPorta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtPorta.Location = new System.Drawing.Point(360, 36);
			this.txtPorta.MaxLength = 20;
			this.txtPorta.Name = "txtPorta";
			this.txtPorta.Size = new System.Drawing.Size(136, 20);
			this.txtPorta.TabIndex = 1;
			this.txtPorta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
			// 
			// lbPorta
			// 
			this.lbPorta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbPorta.ForeColor = System.Drawing.Color.Black;
			this.lbPorta.Location = new System.Drawing.Point(296, 38);
			this.lbPorta.Name = "lbPorta";
			this.lbPorta.Size = new System.Drawing.Size(58, 17);
			this.lbPorta.TabIndex = 32;
			this.lbPorta.Text = "Porta";
			this.lbPorta.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbWebService
			// 
			this.lbWebService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbWebService.ForeColor = System.Drawing.Color.Black;
			this.lbWebService.Location = new System.Drawing.Point(40, 64);
			this.lbWebService.Name = "lbWebService";
			this.lbWebService.Size = new System.Drawing.Size(67, 17);
			this.lbWebService.TabIndex = 30;
			this.lbWebService.Text = "WebService";
			this.lbWebService.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// gbxCertificado
			// 
			this.gbxCertificado.Controls.Add(this.groupBox4);
			this.gbxCertificado.Controls.Add(this.lbConfirmaSenha);
			this.gbxCertificado.Controls.Add(this.txtConfirmaSenhaCertificado);
			this.gbxCertificado.Controls.Add(this.lbSenha);
			this.gbxCertificado.Controls.Add(this.txtSenhaCertificado);
			this.gbxCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxCertificado.Location = new System.Drawing.Point(13, 262);
			this.gbxCertificado.Name = "gbxCertificado";
			this.gbxCertificado.Size = new System.Drawing.Size(716, 145);
			this.gbxCertificado.TabIndex = 4;
			this.gbxCertificado.TabStop = false;
			this.gbxCertificado.Text = "Certificado Digital";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.lbValidade);
			this.groupBox4.Controls.Add(this.rbArquivo);
			this.groupBox4.Controls.Add(this.rbSerie);
			this.groupBox4.Controls.Add(this.btAbrir);
			this.groupBox4.Controls.Add(this.lbSerieCertificado);
			this.groupBox4.Controls.Add(this.txtCertificado);
			this.groupBox4.Location = new System.Drawing.Point(12, 19);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(704, 68);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Seleciona tipo de Certificado";
			// 
			// lbValidade
			// 
			this.lbValidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbValidade.Location = new System.Drawing.Point(225, 19);
			this.lbValidade.Name = "lbValidade";
			this.lbValidade.Size = new System.Drawing.Size(222, 17);
			this.lbValidade.TabIndex = 0;
			// 
			// rbArquivo
			// 
			this.rbArquivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.rbArquivo.ForeColor = System.Drawing.Color.Black;
			this.rbArquivo.Location = new System.Drawing.Point(135, 14);
			this.rbArquivo.Name = "rbArquivo";
			this.rbArquivo.Size = new System.Drawing.Size(64, 23);
			this.rbArquivo.TabIndex = 1;
			this.rbArquivo.TabStop = true;
			this.rbArquivo.Text = "Arquivo";
			this.rbArquivo.UseVisualStyleBackColor = true;
			this.rbArquivo.Click += new System.EventHandler(this.RbClick);
			// 
			// rbSerie
			// 
			this.rbSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.rbSerie.ForeColor = System.Drawing.Color.Black;
			this.rbSerie.Location = new System.Drawing.Point(81, 14);
			this.rbSerie.Name = "rbSerie";
			this.rbSerie.Size = new System.Drawing.Size(51, 23);
			this.rbSerie.TabIndex = 0;
			this.rbSerie.TabStop = true;
			this.rbSerie.Text = "Série";
			this.rbSerie.UseVisualStyleBackColor = true;
			this.rbSerie.Click += new System.EventHandler(this.RbClick);
			// 
			// btAbrir
			// 
			this.btAbrir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btAbrir.Location = new System.Drawing.Point(666, 41);
			this.btAbrir.Name = "btAbrir";
			this.btAbrir.Size = new System.Drawing.Size(25, 23);
			this.btAbrir.TabIndex = 3;
			this.btAbrir.Text = "...";
			this.btAbrir.UseVisualStyleBackColor = true;
			this.btAbrir.Click += new System.EventHandler(this.BtAbrirClick);
			// 
			// lbSerieCertificado
			// 
			this.lbSerieCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbSerieCertificado.ForeColor = System.Drawing.Color.Black;
			this.lbSerieCertificado.Location = new System.Drawing.Point(32, 44);
			this.lbSerieCertificado.Name = "lbSerieCertificado";
			this.lbSerieCertificado.Size = new System.Drawing.Size(45, 16);
			this.lbSerieCertificado.TabIndex = 37;
			this.lbSerieCertificado.Text = "Arquivo";
			this.lbSerieCertificado.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCertificado
			// 
			this.txtCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtCertificado.Location = new System.Drawing.Point(81, 42);
			this.txtCertificado.MaxLength = 100;
			this.txtCertificado.Name = "txtCertificado";
			this.txtCertificado.Size = new System.Drawing.Size(585, 20);
			this.txtCertificado.TabIndex = 1;
			// 
			// lbConfirmaSenha
			// 
			this.lbConfirmaSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbConfirmaSenha.ForeColor = System.Drawing.Color.Black;
			this.lbConfirmaSenha.Location = new System.Drawing.Point(10, 117);
			this.lbConfirmaSenha.Name = "lbConfirmaSenha";
			this.lbConfirmaSenha.Size = new System.Drawing.Size(82, 17);
			this.lbConfirmaSenha.TabIndex = 34;
			this.lbConfirmaSenha.Text = "Confirma Senha";
			this.lbConfirmaSenha.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtConfirmaSenhaCertificado
			// 
			this.txtConfirmaSenhaCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtConfirmaSenhaCertificado.Location = new System.Drawing.Point(96, 117);
			this.txtConfirmaSenhaCertificado.MaxLength = 100;
			this.txtConfirmaSenhaCertificado.Name = "txtConfirmaSenhaCertificado";
			this.txtConfirmaSenhaCertificado.PasswordChar = '*';
			this.txtConfirmaSenhaCertificado.Size = new System.Drawing.Size(610, 20);
			this.txtConfirmaSenhaCertificado.TabIndex = 3;
			// 
			// lbSenha
			// 
			this.lbSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbSenha.ForeColor = System.Drawing.Color.Black;
			this.lbSenha.Location = new System.Drawing.Point(53, 93);
			this.lbSenha.Name = "lbSenha";
			this.lbSenha.Size = new System.Drawing.Size(39, 17);
			this.lbSenha.TabIndex = 32;
			this.lbSenha.Text = "Senha";
			this.lbSenha.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtSenhaCertificado
			// 
			this.txtSenhaCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtSenhaCertificado.Location = new System.Drawing.Point(96, 90);
			this.txtSenhaCertificado.MaxLength = 100;
			this.txtSenhaCertificado.Name = "txtSenhaCertificado";
			this.txtSenhaCertificado.PasswordChar = '*';
			this.txtSenhaCertificado.Size = new System.Drawing.Size(610, 20);
			this.txtSenhaCertificado.TabIndex = 2;
			// 
			// txtWebService
			// 
			this.txtWebService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtWebService.Location = new System.Drawing.Point(110, 64);
			this.txtWebService.MaxLength = 255;
			this.txtWebService.Multiline = true;
			this.txtWebService.Name = "txtWebService";
			this.txtWebService.Size = new System.Drawing.Size(610, 45);
			this.txtWebService.TabIndex = 2;
			// 
			// cbAmbiente
			// 
			this.cbAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAmbiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbAmbiente.FormattingEnabled = true;
			this.cbAmbiente.Location = new System.Drawing.Point(110, 33);
			this.cbAmbiente.Name = "cbAmbiente";
			this.cbAmbiente.Size = new System.Drawing.Size(167, 21);
			this.cbAmbiente.TabIndex = 0;
			// 
			// lbAmbiente
			// 
			this.lbAmbiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbAmbiente.ForeColor = System.Drawing.Color.Black;
			this.lbAmbiente.Location = new System.Drawing.Point(52, 36);
			this.lbAmbiente.Name = "lbAmbiente";
			this.lbAmbiente.Size = new System.Drawing.Size(55, 17);
			this.lbAmbiente.TabIndex = 21;
			this.lbAmbiente.Text = "Ambiente";
			this.lbAmbiente.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btDuplicaParametros
			// 
			this.btDuplicaParametros.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btDuplicaParametros.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDuplicaParametros.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btDuplicaParametros.FlatAppearance.BorderSize = 0;
			this.btDuplicaParametros.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btDuplicaParametros.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btDuplicaParametros.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btDuplicaParametros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btDuplicaParametros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btDuplicaParametros.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btDuplicaParametros.Image = ((System.Drawing.Image)(resources.GetObject("btDuplicaParametros.Image")));
			this.btDuplicaParametros.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btDuplicaParametros.Location = new System.Drawing.Point(473, 565);
			this.btDuplicaParametros.Name = "btDuplicaParametros";
			this.btDuplicaParametros.Size = new System.Drawing.Size(80, 27);
			this.btDuplicaParametros.TabIndex = 39;
			this.btDuplicaParametros.Text = "DUPLICA";
			this.btDuplicaParametros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btDuplicaParametros.UseVisualStyleBackColor = false;
			this.btDuplicaParametros.Click += new System.EventHandler(this.BtDuplicaParametrosClick);
			// 
			// FrmParametrosGerais
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(775, 598);
			this.ControlBox = false;
			this.Controls.Add(this.btDuplicaParametros);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.gbxParametrosGerais);
			this.Controls.Add(this.btExclui);
			this.Controls.Add(this.btCancela);
			this.Controls.Add(this.btConfirma);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FrmParametrosGerais";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Parâmetros Gerais";
			this.Load += new System.EventHandler(this.FrmParametrosGeraisLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.gbxParametrosGerais.ResumeLayout(false);
			this.gbxParametrosGerais.PerformLayout();
			this.gbxProxy.ResumeLayout(false);
			this.gbxProxy.PerformLayout();
			this.gbxCertificado.ResumeLayout(false);
			this.gbxCertificado.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
