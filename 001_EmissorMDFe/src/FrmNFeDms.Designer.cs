namespace EmissorMDFe
{
    partial class FrmNFeDms
    {
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numero;
        private System.Windows.Forms.DataGridViewTextBoxColumn Serie;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox dtDataEmissaoFim;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtSerieNFe;
        private System.Windows.Forms.DataGridViewTextBoxColumn Emissao;
        private System.Windows.Forms.Button btSeleciona;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPFCNPJDestinatario;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChaveAcesso;
        private System.Windows.Forms.MaskedTextBox dtDataEmissaoIni;
        private System.Windows.Forms.Button btFechar;
        private System.Windows.Forms.Button btLimpa;
        private System.Windows.Forms.DataGridView dgvNFe;
        private System.Windows.Forms.GroupBox gbNFe;
        private System.Windows.Forms.Label lbSerieNFe;
        private System.Windows.Forms.Label lbNumeroIni;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNumeroIni;
        private System.Windows.Forms.TextBox txtNumeroFinal;
        private System.Windows.Forms.Label lbDataEmissaoFil;
        private System.Windows.Forms.Button btnAplica;
        private System.Windows.Forms.GroupBox gbBuscaNFe;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmissorMDFe.FrmNFeDms));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbBuscaNFe = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtNumeroFinal = new System.Windows.Forms.TextBox();
            this.txtNumeroIni = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumeroIni = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtDataEmissaoFim = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDataEmissaoIni = new System.Windows.Forms.MaskedTextBox();
            this.lbDataEmissaoFil = new System.Windows.Forms.Label();
            this.txtSerieNFe = new System.Windows.Forms.TextBox();
            this.btLimpa = new System.Windows.Forms.Button();
            this.btnAplica = new System.Windows.Forms.Button();
            this.lbSerieNFe = new System.Windows.Forms.Label();
            this.gbNFe = new System.Windows.Forms.GroupBox();
            this.dgvNFe = new System.Windows.Forms.DataGridView();
            this.ChaveAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Emissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPFCNPJDestinatario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btFechar = new System.Windows.Forms.Button();
            this.btSeleciona = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.gbBuscaNFe.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbNFe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNFe)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBuscaNFe
            // 
            this.gbBuscaNFe.Controls.Add(this.groupBox2);
            this.gbBuscaNFe.Controls.Add(this.groupBox1);
            this.gbBuscaNFe.Controls.Add(this.txtSerieNFe);
            this.gbBuscaNFe.Controls.Add(this.btLimpa);
            this.gbBuscaNFe.Controls.Add(this.btnAplica);
            this.gbBuscaNFe.Controls.Add(this.lbSerieNFe);
            this.gbBuscaNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBuscaNFe.Location = new System.Drawing.Point(13, 47);
            this.gbBuscaNFe.Name = "gbBuscaNFe";
            this.gbBuscaNFe.Size = new System.Drawing.Size(997, 78);
            this.gbBuscaNFe.TabIndex = 0;
            this.gbBuscaNFe.TabStop = false;
            this.gbBuscaNFe.Text = "Filtro para Seleção de NF-e\'s";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtNumeroFinal);
            this.groupBox2.Controls.Add(this.txtNumeroIni);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lbNumeroIni);
            this.groupBox2.Location = new System.Drawing.Point(127, 21);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(461, 48);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Número NF-e";
            // 
            // txtNumeroFinal
            // 
            this.txtNumeroFinal.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.txtNumeroFinal.Location = new System.Drawing.Point(322, 17);
            this.txtNumeroFinal.MaxLength = 9;
            this.txtNumeroFinal.Name = "txtNumeroFinal";
            this.txtNumeroFinal.Size = new System.Drawing.Size(71, 20);
            this.txtNumeroFinal.TabIndex = 29;
            this.txtNumeroFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNumeroIni
            // 
            this.txtNumeroIni.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.txtNumeroIni.Location = new System.Drawing.Point(128, 17);
            this.txtNumeroIni.MaxLength = 9;
            this.txtNumeroIni.Name = "txtNumeroIni";
            this.txtNumeroIni.Size = new System.Drawing.Size(72, 20);
            this.txtNumeroIni.TabIndex = 28;
            this.txtNumeroIni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(285, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 31;
            this.label2.Text = "Final";
            // 
            // lbNumeroIni
            // 
            this.lbNumeroIni.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbNumeroIni.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumeroIni.Location = new System.Drawing.Point(88, 19);
            this.lbNumeroIni.Name = "lbNumeroIni";
            this.lbNumeroIni.Size = new System.Drawing.Size(34, 15);
            this.lbNumeroIni.TabIndex = 30;
            this.lbNumeroIni.Text = "Início";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtDataEmissaoFim);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtDataEmissaoIni);
            this.groupBox1.Controls.Add(this.lbDataEmissaoFil);
            this.groupBox1.Location = new System.Drawing.Point(602, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(277, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Emissão";
            // 
            // dtDataEmissaoFim
            // 
            this.dtDataEmissaoFim.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.dtDataEmissaoFim.Location = new System.Drawing.Point(182, 15);
            this.dtDataEmissaoFim.Mask = "00/00/0000";
            this.dtDataEmissaoFim.Name = "dtDataEmissaoFim";
            this.dtDataEmissaoFim.Size = new System.Drawing.Size(73, 20);
            this.dtDataEmissaoFim.TabIndex = 33;
            this.dtDataEmissaoFim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(141, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 16);
            this.label1.TabIndex = 34;
            this.label1.Text = "Final";
            // 
            // dtDataEmissaoIni
            // 
            this.dtDataEmissaoIni.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.dtDataEmissaoIni.Location = new System.Drawing.Point(57, 16);
            this.dtDataEmissaoIni.Mask = "00/00/0000";
            this.dtDataEmissaoIni.Name = "dtDataEmissaoIni";
            this.dtDataEmissaoIni.Size = new System.Drawing.Size(73, 20);
            this.dtDataEmissaoIni.TabIndex = 31;
            this.dtDataEmissaoIni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbDataEmissaoFil
            // 
            this.lbDataEmissaoFil.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbDataEmissaoFil.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDataEmissaoFil.Location = new System.Drawing.Point(13, 19);
            this.lbDataEmissaoFil.Name = "lbDataEmissaoFil";
            this.lbDataEmissaoFil.Size = new System.Drawing.Size(37, 16);
            this.lbDataEmissaoFil.TabIndex = 32;
            this.lbDataEmissaoFil.Text = "Início";
            // 
            // txtSerieNFe
            // 
            this.txtSerieNFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.txtSerieNFe.Location = new System.Drawing.Point(68, 39);
            this.txtSerieNFe.MaxLength = 3;
            this.txtSerieNFe.Name = "txtSerieNFe";
            this.txtSerieNFe.Size = new System.Drawing.Size(29, 20);
            this.txtSerieNFe.TabIndex = 2;
            this.txtSerieNFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btLimpa
            // 
            this.btLimpa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btLimpa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLimpa.FlatAppearance.BorderSize = 0;
            this.btLimpa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLimpa.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btLimpa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btLimpa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btLimpa.Location = new System.Drawing.Point(927, 43);
            this.btLimpa.Name = "btLimpa";
            this.btLimpa.Size = new System.Drawing.Size(64, 28);
            this.btLimpa.TabIndex = 3;
            this.btLimpa.Text = "LIMPA";
            this.btLimpa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btLimpa.UseVisualStyleBackColor = false;
            this.btLimpa.Click += new System.EventHandler(this.BtLimpaClick);
            // 
            // btnAplica
            // 
            this.btnAplica.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btnAplica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAplica.FlatAppearance.BorderSize = 0;
            this.btnAplica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAplica.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btnAplica.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btnAplica.Image = ((System.Drawing.Image)(resources.GetObject("btnAplica.Image")));
            this.btnAplica.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAplica.Location = new System.Drawing.Point(927, 13);
            this.btnAplica.Name = "btnAplica";
            this.btnAplica.Size = new System.Drawing.Size(64, 28);
            this.btnAplica.TabIndex = 2;
            this.btnAplica.Text = "APLICA";
            this.btnAplica.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAplica.UseVisualStyleBackColor = false;
            this.btnAplica.Click += new System.EventHandler(this.BtnAplicaClick);
            // 
            // lbSerieNFe
            // 
            this.lbSerieNFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbSerieNFe.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSerieNFe.Location = new System.Drawing.Point(33, 42);
            this.lbSerieNFe.Name = "lbSerieNFe";
            this.lbSerieNFe.Size = new System.Drawing.Size(34, 24);
            this.lbSerieNFe.TabIndex = 24;
            this.lbSerieNFe.Text = "Série";
            // 
            // gbNFe
            // 
            this.gbNFe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbNFe.Controls.Add(this.dgvNFe);
            this.gbNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbNFe.Location = new System.Drawing.Point(12, 131);
            this.gbNFe.Name = "gbNFe";
            this.gbNFe.Size = new System.Drawing.Size(1007, 316);
            this.gbNFe.TabIndex = 1;
            this.gbNFe.TabStop = false;
            this.gbNFe.Text = "Notas Fiscais Eletrônicas";
            // 
            // dgvNFe
            // 
            this.dgvNFe.AllowUserToAddRows = false;
            this.dgvNFe.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.dgvNFe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNFe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNFe.BackgroundColor = System.Drawing.Color.White;
            this.dgvNFe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvNFe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNFe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChaveAcesso,
            this.Serie,
            this.Numero,
            this.Emissao,
            this.CPFCNPJDestinatario,
            this.Valor});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNFe.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNFe.Location = new System.Drawing.Point(13, 19);
            this.dgvNFe.Name = "dgvNFe";
            this.dgvNFe.ReadOnly = true;
            this.dgvNFe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNFe.Size = new System.Drawing.Size(985, 286);
            this.dgvNFe.TabIndex = 0;
            // 
            // ChaveAcesso
            // 
            this.ChaveAcesso.DataPropertyName = "ChaveAcesso";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.ChaveAcesso.DefaultCellStyle = dataGridViewCellStyle3;
            this.ChaveAcesso.HeaderText = "Chave de Acesso";
            this.ChaveAcesso.MinimumWidth = 320;
            this.ChaveAcesso.Name = "ChaveAcesso";
            this.ChaveAcesso.ReadOnly = true;
            this.ChaveAcesso.Width = 320;
            // 
            // Serie
            // 
            this.Serie.DataPropertyName = "Serie";
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.Serie.DefaultCellStyle = dataGridViewCellStyle4;
            this.Serie.HeaderText = "Série";
            this.Serie.MinimumWidth = 50;
            this.Serie.Name = "Serie";
            this.Serie.ReadOnly = true;
            this.Serie.Width = 50;
            // 
            // Numero
            // 
            this.Numero.DataPropertyName = "Numero";
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.Numero.DefaultCellStyle = dataGridViewCellStyle5;
            this.Numero.HeaderText = "Número";
            this.Numero.MinimumWidth = 100;
            this.Numero.Name = "Numero";
            this.Numero.ReadOnly = true;
            // 
            // Emissao
            // 
            this.Emissao.DataPropertyName = "Emissao";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.Emissao.DefaultCellStyle = dataGridViewCellStyle6;
            this.Emissao.HeaderText = "Data Emissão";
            this.Emissao.MinimumWidth = 150;
            this.Emissao.Name = "Emissao";
            this.Emissao.ReadOnly = true;
            this.Emissao.Width = 150;
            // 
            // CPFCNPJDestinatario
            // 
            this.CPFCNPJDestinatario.DataPropertyName = "CPFCNPJDestinatario";
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.CPFCNPJDestinatario.DefaultCellStyle = dataGridViewCellStyle7;
            this.CPFCNPJDestinatario.HeaderText = "CNPJ / CPF Destinatário";
            this.CPFCNPJDestinatario.MinimumWidth = 170;
            this.CPFCNPJDestinatario.Name = "CPFCNPJDestinatario";
            this.CPFCNPJDestinatario.ReadOnly = true;
            this.CPFCNPJDestinatario.Width = 170;
            // 
            // Valor
            // 
            this.Valor.DataPropertyName = "Valor";
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.Valor.DefaultCellStyle = dataGridViewCellStyle8;
            this.Valor.HeaderText = "Valor";
            this.Valor.MinimumWidth = 150;
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            this.Valor.Width = 150;
            // 
            // btFechar
            // 
            this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFechar.FlatAppearance.BorderSize = 0;
            this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btFechar.Image = ((System.Drawing.Image)(resources.GetObject("btFechar.Image")));
            this.btFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFechar.Location = new System.Drawing.Point(520, 453);
            this.btFechar.Name = "btFechar";
            this.btFechar.Size = new System.Drawing.Size(81, 28);
            this.btFechar.TabIndex = 3;
            this.btFechar.Text = "FECHAR";
            this.btFechar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btFechar.UseVisualStyleBackColor = false;
            this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
            // 
            // btSeleciona
            // 
            this.btSeleciona.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btSeleciona.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSeleciona.FlatAppearance.BorderSize = 0;
            this.btSeleciona.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSeleciona.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btSeleciona.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btSeleciona.Image = ((System.Drawing.Image)(resources.GetObject("btSeleciona.Image")));
            this.btSeleciona.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSeleciona.Location = new System.Drawing.Point(425, 453);
            this.btSeleciona.Name = "btSeleciona";
            this.btSeleciona.Size = new System.Drawing.Size(91, 28);
            this.btSeleciona.TabIndex = 2;
            this.btSeleciona.Text = "SELECIONA";
            this.btSeleciona.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSeleciona.UseVisualStyleBackColor = false;
            this.btSeleciona.Click += new System.EventHandler(this.BtSelecionaClick);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.label4.Location = new System.Drawing.Point(17, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(376, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "SELEÇÃO DE NOTAS FISCAIS ELETRÔNICAS PARA MDF-E";
            // 
            // FrmNFeDms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1027, 498);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btSeleciona);
            this.Controls.Add(this.btFechar);
            this.Controls.Add(this.gbNFe);
            this.Controls.Add(this.gbBuscaNFe);
            this.Name = "FrmNFeDms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleção de Notas Fiscais Eletrônicas para MDF-e";
            this.gbBuscaNFe.ResumeLayout(false);
            this.gbBuscaNFe.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbNFe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNFe)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
