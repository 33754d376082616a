namespace EmissorMDFe
{
    partial class FrmSeguroCarga
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSeguroCarga));
            this.gbSeguroCarga = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvAverbacao = new System.Windows.Forms.DataGridView();
            this.Num_Averb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq_Averb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btExcluirAverbacao = new System.Windows.Forms.Button();
            this.btIncluirAverbacao = new System.Windows.Forms.Button();
            this.txtNumAverbacao = new System.Windows.Forms.TextBox();
            this.lbNumAverb = new System.Windows.Forms.Label();
            this.txtNumApolice = new System.Windows.Forms.TextBox();
            this.lblNumApol = new System.Windows.Forms.Label();
            this.lblCnpjSeg = new System.Windows.Forms.Label();
            this.mktCNPJSeguradora = new System.Windows.Forms.MaskedTextBox();
            this.btSair = new System.Windows.Forms.Button();
            this.cbRespSeguro = new System.Windows.Forms.ComboBox();
            this.btConfirma = new System.Windows.Forms.Button();
            this.txtNomeSeguradora = new System.Windows.Forms.TextBox();
            this.lbRespSeguro = new System.Windows.Forms.Label();
            this.lbNome = new System.Windows.Forms.Label();
            this.gbRespSeguro = new System.Windows.Forms.GroupBox();
            this.mktCPFRespSeg = new System.Windows.Forms.MaskedTextBox();
            this.mktCNPJRespSeg = new System.Windows.Forms.MaskedTextBox();
            this.rbCpf = new System.Windows.Forms.RadioButton();
            this.rbCNPJ = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.gbSeguroCarga.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAverbacao)).BeginInit();
            this.gbRespSeguro.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSeguroCarga
            // 
            this.gbSeguroCarga.BackColor = System.Drawing.Color.White;
            this.gbSeguroCarga.Controls.Add(this.groupBox5);
            this.gbSeguroCarga.Controls.Add(this.txtNumApolice);
            this.gbSeguroCarga.Controls.Add(this.lblNumApol);
            this.gbSeguroCarga.Controls.Add(this.lblCnpjSeg);
            this.gbSeguroCarga.Controls.Add(this.mktCNPJSeguradora);
            this.gbSeguroCarga.Controls.Add(this.btSair);
            this.gbSeguroCarga.Controls.Add(this.cbRespSeguro);
            this.gbSeguroCarga.Controls.Add(this.btConfirma);
            this.gbSeguroCarga.Controls.Add(this.txtNomeSeguradora);
            this.gbSeguroCarga.Controls.Add(this.lbRespSeguro);
            this.gbSeguroCarga.Controls.Add(this.lbNome);
            this.gbSeguroCarga.Controls.Add(this.gbRespSeguro);
            this.gbSeguroCarga.Controls.Add(this.label2);
            this.gbSeguroCarga.Location = new System.Drawing.Point(4, 5);
            this.gbSeguroCarga.Name = "gbSeguroCarga";
            this.gbSeguroCarga.Size = new System.Drawing.Size(503, 520);
            this.gbSeguroCarga.TabIndex = 0;
            this.gbSeguroCarga.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox3);
            this.groupBox5.Controls.Add(this.txtNumAverbacao);
            this.groupBox5.Controls.Add(this.lbNumAverb);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(27, 193);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(417, 281);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Averbações";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvAverbacao);
            this.groupBox3.Controls.Add(this.btExcluirAverbacao);
            this.groupBox3.Controls.Add(this.btIncluirAverbacao);
            this.groupBox3.Location = new System.Drawing.Point(11, 66);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(374, 207);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Lista de Averbações";
            // 
            // dgvAverbacao
            // 
            this.dgvAverbacao.AllowUserToAddRows = false;
            this.dgvAverbacao.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvAverbacao.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAverbacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAverbacao.BackgroundColor = System.Drawing.Color.White;
            this.dgvAverbacao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAverbacao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAverbacao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Num_Averb,
            this.Seq_Averb});
            this.dgvAverbacao.Location = new System.Drawing.Point(6, 19);
            this.dgvAverbacao.MultiSelect = false;
            this.dgvAverbacao.Name = "dgvAverbacao";
            this.dgvAverbacao.ReadOnly = true;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAverbacao.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAverbacao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAverbacao.ShowEditingIcon = false;
            this.dgvAverbacao.Size = new System.Drawing.Size(343, 145);
            this.dgvAverbacao.TabIndex = 0;
            this.dgvAverbacao.TabStop = false;
            // 
            // Num_Averb
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Num_Averb.DefaultCellStyle = dataGridViewCellStyle3;
            this.Num_Averb.HeaderText = "Nro Averbação";
            this.Num_Averb.Name = "Num_Averb";
            this.Num_Averb.ReadOnly = true;
            this.Num_Averb.Width = 300;
            // 
            // Seq_Averb
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seq_Averb.DefaultCellStyle = dataGridViewCellStyle4;
            this.Seq_Averb.HeaderText = "Seq Averb";
            this.Seq_Averb.Name = "Seq_Averb";
            this.Seq_Averb.ReadOnly = true;
            this.Seq_Averb.Visible = false;
            // 
            // btExcluirAverbacao
            // 
            this.btExcluirAverbacao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirAverbacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirAverbacao.FlatAppearance.BorderSize = 0;
            this.btExcluirAverbacao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirAverbacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirAverbacao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirAverbacao.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirAverbacao.Image")));
            this.btExcluirAverbacao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirAverbacao.Location = new System.Drawing.Point(199, 176);
            this.btExcluirAverbacao.Name = "btExcluirAverbacao";
            this.btExcluirAverbacao.Size = new System.Drawing.Size(73, 28);
            this.btExcluirAverbacao.TabIndex = 2;
            this.btExcluirAverbacao.Text = "EXCLUIR";
            this.btExcluirAverbacao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirAverbacao.UseVisualStyleBackColor = false;
            this.btExcluirAverbacao.Click += new System.EventHandler(this.BtExcluirAverbacaoClick);
            // 
            // btIncluirAverbacao
            // 
            this.btIncluirAverbacao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirAverbacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirAverbacao.FlatAppearance.BorderSize = 0;
            this.btIncluirAverbacao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirAverbacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirAverbacao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirAverbacao.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirAverbacao.Image")));
            this.btIncluirAverbacao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirAverbacao.Location = new System.Drawing.Point(118, 176);
            this.btIncluirAverbacao.Name = "btIncluirAverbacao";
            this.btIncluirAverbacao.Size = new System.Drawing.Size(75, 28);
            this.btIncluirAverbacao.TabIndex = 1;
            this.btIncluirAverbacao.Text = "INCLUIR";
            this.btIncluirAverbacao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirAverbacao.UseVisualStyleBackColor = false;
            this.btIncluirAverbacao.Click += new System.EventHandler(this.BtIncluirAverbacaoClick);
            // 
            // txtNumAverbacao
            // 
            this.txtNumAverbacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNumAverbacao.Location = new System.Drawing.Point(119, 28);
            this.txtNumAverbacao.MaxLength = 40;
            this.txtNumAverbacao.Name = "txtNumAverbacao";
            this.txtNumAverbacao.Size = new System.Drawing.Size(250, 20);
            this.txtNumAverbacao.TabIndex = 0;
            // 
            // lbNumAverb
            // 
            this.lbNumAverb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbNumAverb.Location = new System.Drawing.Point(17, 31);
            this.lbNumAverb.Name = "lbNumAverb";
            this.lbNumAverb.Size = new System.Drawing.Size(103, 17);
            this.lbNumAverb.TabIndex = 62;
            this.lbNumAverb.Text = "Número  Averbação";
            // 
            // txtNumApolice
            // 
            this.txtNumApolice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNumApolice.Location = new System.Drawing.Point(140, 167);
            this.txtNumApolice.MaxLength = 20;
            this.txtNumApolice.Name = "txtNumApolice";
            this.txtNumApolice.Size = new System.Drawing.Size(130, 20);
            this.txtNumApolice.TabIndex = 4;
            // 
            // lblNumApol
            // 
            this.lblNumApol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblNumApol.Location = new System.Drawing.Point(37, 169);
            this.lblNumApol.Name = "lblNumApol";
            this.lblNumApol.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblNumApol.Size = new System.Drawing.Size(97, 18);
            this.lblNumApol.TabIndex = 64;
            this.lblNumApol.Text = "Número da Apólice";
            this.lblNumApol.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCnpjSeg
            // 
            this.lblCnpjSeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblCnpjSeg.Location = new System.Drawing.Point(27, 143);
            this.lblCnpjSeg.Name = "lblCnpjSeg";
            this.lblCnpjSeg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblCnpjSeg.Size = new System.Drawing.Size(107, 18);
            this.lblCnpjSeg.TabIndex = 63;
            this.lblCnpjSeg.Text = "CNPJ da Seguradora";
            this.lblCnpjSeg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mktCNPJSeguradora
            // 
            this.mktCNPJSeguradora.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCNPJSeguradora.Location = new System.Drawing.Point(140, 141);
            this.mktCNPJSeguradora.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJSeguradora.Name = "mktCNPJSeguradora";
            this.mktCNPJSeguradora.Size = new System.Drawing.Size(107, 20);
            this.mktCNPJSeguradora.TabIndex = 3;
            // 
            // btSair
            // 
            this.btSair.BackColor = System.Drawing.Color.Orange;
            this.btSair.FlatAppearance.BorderSize = 0;
            this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSair.ForeColor = System.Drawing.Color.Indigo;
            this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
            this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSair.Location = new System.Drawing.Point(251, 480);
            this.btSair.Name = "btSair";
            this.btSair.Size = new System.Drawing.Size(75, 28);
            this.btSair.TabIndex = 7;
            this.btSair.Text = "FECHAR";
            this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSair.UseVisualStyleBackColor = false;
            this.btSair.Click += new System.EventHandler(this.BtSairClick);
            // 
            // cbRespSeguro
            // 
            this.cbRespSeguro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRespSeguro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbRespSeguro.FormattingEnabled = true;
            this.cbRespSeguro.Location = new System.Drawing.Point(146, 19);
            this.cbRespSeguro.Name = "cbRespSeguro";
            this.cbRespSeguro.Size = new System.Drawing.Size(351, 21);
            this.cbRespSeguro.TabIndex = 0;
            // 
            // btConfirma
            // 
            this.btConfirma.BackColor = System.Drawing.Color.Orange;
            this.btConfirma.FlatAppearance.BorderSize = 0;
            this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirma.ForeColor = System.Drawing.Color.Indigo;
            this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
            this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConfirma.Location = new System.Drawing.Point(156, 480);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(91, 28);
            this.btConfirma.TabIndex = 6;
            this.btConfirma.Text = "CONFIRMA";
            this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfirma.UseVisualStyleBackColor = false;
            this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
            // 
            // txtNomeSeguradora
            // 
            this.txtNomeSeguradora.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNomeSeguradora.Location = new System.Drawing.Point(140, 115);
            this.txtNomeSeguradora.MaxLength = 30;
            this.txtNomeSeguradora.Name = "txtNomeSeguradora";
            this.txtNomeSeguradora.Size = new System.Drawing.Size(191, 20);
            this.txtNomeSeguradora.TabIndex = 2;
            // 
            // lbRespSeguro
            // 
            this.lbRespSeguro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbRespSeguro.Location = new System.Drawing.Point(11, 22);
            this.lbRespSeguro.Name = "lbRespSeguro";
            this.lbRespSeguro.Size = new System.Drawing.Size(129, 16);
            this.lbRespSeguro.TabIndex = 54;
            this.lbRespSeguro.Text = "Responsável pelo Seguro";
            // 
            // lbNome
            // 
            this.lbNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbNome.Location = new System.Drawing.Point(26, 117);
            this.lbNome.Name = "lbNome";
            this.lbNome.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbNome.Size = new System.Drawing.Size(108, 18);
            this.lbNome.TabIndex = 61;
            this.lbNome.Text = "Nome da Seguradora";
            this.lbNome.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbRespSeguro
            // 
            this.gbRespSeguro.Controls.Add(this.mktCPFRespSeg);
            this.gbRespSeguro.Controls.Add(this.mktCNPJRespSeg);
            this.gbRespSeguro.Controls.Add(this.rbCpf);
            this.gbRespSeguro.Controls.Add(this.rbCNPJ);
            this.gbRespSeguro.Location = new System.Drawing.Point(26, 56);
            this.gbRespSeguro.Name = "gbRespSeguro";
            this.gbRespSeguro.Size = new System.Drawing.Size(296, 44);
            this.gbRespSeguro.TabIndex = 1;
            this.gbRespSeguro.TabStop = false;
            this.gbRespSeguro.Text = "CPF/CNPJ do Responsável";
            // 
            // mktCPFRespSeg
            // 
            this.mktCPFRespSeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCPFRespSeg.Location = new System.Drawing.Point(158, 17);
            this.mktCPFRespSeg.Mask = "000\\.000\\.000-00";
            this.mktCPFRespSeg.Name = "mktCPFRespSeg";
            this.mktCPFRespSeg.Size = new System.Drawing.Size(86, 20);
            this.mktCPFRespSeg.TabIndex = 2;
            // 
            // mktCNPJRespSeg
            // 
            this.mktCNPJRespSeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCNPJRespSeg.Location = new System.Drawing.Point(158, 18);
            this.mktCNPJRespSeg.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJRespSeg.Name = "mktCNPJRespSeg";
            this.mktCNPJRespSeg.Size = new System.Drawing.Size(107, 20);
            this.mktCNPJRespSeg.TabIndex = 2;
            // 
            // rbCpf
            // 
            this.rbCpf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCpf.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCpf.Location = new System.Drawing.Point(33, 16);
            this.rbCpf.Name = "rbCpf";
            this.rbCpf.Size = new System.Drawing.Size(47, 21);
            this.rbCpf.TabIndex = 0;
            this.rbCpf.TabStop = true;
            this.rbCpf.Text = "CPF";
            this.rbCpf.UseVisualStyleBackColor = true;
            this.rbCpf.Click += new System.EventHandler(this.RbCpfClick);
            // 
            // rbCNPJ
            // 
            this.rbCNPJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCNPJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCNPJ.Location = new System.Drawing.Point(86, 15);
            this.rbCNPJ.Name = "rbCNPJ";
            this.rbCNPJ.Size = new System.Drawing.Size(52, 23);
            this.rbCNPJ.TabIndex = 1;
            this.rbCNPJ.TabStop = true;
            this.rbCNPJ.Text = "CNPJ";
            this.rbCNPJ.UseVisualStyleBackColor = true;
            this.rbCNPJ.Click += new System.EventHandler(this.RbCNPJClick);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Indigo;
            this.label2.Location = new System.Drawing.Point(189, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Seguro da Carga";
            // 
            // FrmSeguroCarga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 531);
            this.ControlBox = false;
            this.Controls.Add(this.gbSeguroCarga);
            this.Name = "FrmSeguroCarga";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seguro Carga";
            this.gbSeguroCarga.ResumeLayout(false);
            this.gbSeguroCarga.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAverbacao)).EndInit();
            this.gbRespSeguro.ResumeLayout(false);
            this.gbRespSeguro.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn Seq_Averb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num_Averb;
        private System.Windows.Forms.DataGridView dgvAverbacao;
        private System.Windows.Forms.Label lbNumAverb;
        private System.Windows.Forms.TextBox txtNumAverbacao;
        private System.Windows.Forms.Button btIncluirAverbacao;
        private System.Windows.Forms.Button btExcluirAverbacao;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbCNPJ;
        private System.Windows.Forms.RadioButton rbCpf;
        private System.Windows.Forms.MaskedTextBox mktCNPJRespSeg;
        private System.Windows.Forms.MaskedTextBox mktCPFRespSeg;
        private System.Windows.Forms.GroupBox gbRespSeguro;
        private System.Windows.Forms.Label lbNome;
        private System.Windows.Forms.Label lbRespSeguro;
        private System.Windows.Forms.TextBox txtNomeSeguradora;
        private System.Windows.Forms.Button btConfirma;
        private System.Windows.Forms.ComboBox cbRespSeguro;
        private System.Windows.Forms.Button btSair;
        private System.Windows.Forms.MaskedTextBox mktCNPJSeguradora;
        private System.Windows.Forms.Label lblCnpjSeg;
        private System.Windows.Forms.Label lblNumApol;
        private System.Windows.Forms.TextBox txtNumApolice;
        private System.Windows.Forms.GroupBox gbSeguroCarga;
    }
}
