namespace EmissorMDFe
{
    partial class FrmUnidCarga
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbNumLacre;
        private System.Windows.Forms.TextBox txtNumLacre;
        private System.Windows.Forms.Button btIncluirLacre;
        private System.Windows.Forms.Button btExcluirLacre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq_LacUnid;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumLacre;
        private System.Windows.Forms.DataGridView dgvLacres;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btConfirma;
        private System.Windows.Forms.Button btSair;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbTipo;
        private System.Windows.Forms.ComboBox cbTipoUnidCarga;
        private System.Windows.Forms.Label lbIdentific;
        private System.Windows.Forms.TextBox txtIdentificacao;
        private System.Windows.Forms.Label lbQtdRateada;
        private System.Windows.Forms.TextBox txtQtdRateada;
        private System.Windows.Forms.GroupBox gbUnidCarga;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUnidCarga));
            this.gbUnidCarga = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvLacres = new System.Windows.Forms.DataGridView();
            this.NumLacre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq_LacUnid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btExcluirLacre = new System.Windows.Forms.Button();
            this.btIncluirLacre = new System.Windows.Forms.Button();
            this.txtNumLacre = new System.Windows.Forms.TextBox();
            this.lbNumLacre = new System.Windows.Forms.Label();
            this.btSair = new System.Windows.Forms.Button();
            this.btConfirma = new System.Windows.Forms.Button();
            this.txtQtdRateada = new System.Windows.Forms.TextBox();
            this.lbQtdRateada = new System.Windows.Forms.Label();
            this.txtIdentificacao = new System.Windows.Forms.TextBox();
            this.lbIdentific = new System.Windows.Forms.Label();
            this.cbTipoUnidCarga = new System.Windows.Forms.ComboBox();
            this.lbTipo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbUnidCarga.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLacres)).BeginInit();
            this.SuspendLayout();
            // 
            // gbUnidCarga
            // 
            this.gbUnidCarga.Controls.Add(this.groupBox5);
            this.gbUnidCarga.Controls.Add(this.btSair);
            this.gbUnidCarga.Controls.Add(this.btConfirma);
            this.gbUnidCarga.Controls.Add(this.txtQtdRateada);
            this.gbUnidCarga.Controls.Add(this.lbQtdRateada);
            this.gbUnidCarga.Controls.Add(this.txtIdentificacao);
            this.gbUnidCarga.Controls.Add(this.lbIdentific);
            this.gbUnidCarga.Controls.Add(this.cbTipoUnidCarga);
            this.gbUnidCarga.Controls.Add(this.lbTipo);
            this.gbUnidCarga.Controls.Add(this.label2);
            this.gbUnidCarga.Location = new System.Drawing.Point(4, 6);
            this.gbUnidCarga.Name = "gbUnidCarga";
            this.gbUnidCarga.Size = new System.Drawing.Size(721, 376);
            this.gbUnidCarga.TabIndex = 1;
            this.gbUnidCarga.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox3);
            this.groupBox5.Controls.Add(this.txtNumLacre);
            this.groupBox5.Controls.Add(this.lbNumLacre);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(9, 63);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(700, 273);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Lacres";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvLacres);
            this.groupBox3.Controls.Add(this.btExcluirLacre);
            this.groupBox3.Controls.Add(this.btIncluirLacre);
            this.groupBox3.Location = new System.Drawing.Point(7, 42);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(668, 224);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Lista de Lacres";
            // 
            // dgvLacres
            // 
            this.dgvLacres.AllowUserToAddRows = false;
            this.dgvLacres.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.dgvLacres.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLacres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLacres.BackgroundColor = System.Drawing.Color.White;
            this.dgvLacres.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLacres.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLacres.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumLacre,
            this.Seq_LacUnid});
            this.dgvLacres.Location = new System.Drawing.Point(8, 19);
            this.dgvLacres.MultiSelect = false;
            this.dgvLacres.Name = "dgvLacres";
            this.dgvLacres.ReadOnly = true;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvLacres.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLacres.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLacres.Size = new System.Drawing.Size(365, 162);
            this.dgvLacres.TabIndex = 0;
            this.dgvLacres.TabStop = false;
            // 
            // NumLacre
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Neo Sans Pro", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumLacre.DefaultCellStyle = dataGridViewCellStyle3;
            this.NumLacre.HeaderText = "Lacre";
            this.NumLacre.Name = "NumLacre";
            this.NumLacre.ReadOnly = true;
            this.NumLacre.Width = 250;
            // 
            // Seq_LacUnid
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Neo Sans Pro", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seq_LacUnid.DefaultCellStyle = dataGridViewCellStyle4;
            this.Seq_LacUnid.HeaderText = "Seq";
            this.Seq_LacUnid.Name = "Seq_LacUnid";
            this.Seq_LacUnid.ReadOnly = true;
            this.Seq_LacUnid.Visible = false;
            // 
            // btExcluirLacre
            // 
            this.btExcluirLacre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirLacre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirLacre.FlatAppearance.BorderSize = 0;
            this.btExcluirLacre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirLacre.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btExcluirLacre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirLacre.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirLacre.Image")));
            this.btExcluirLacre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirLacre.Location = new System.Drawing.Point(89, 187);
            this.btExcluirLacre.Name = "btExcluirLacre";
            this.btExcluirLacre.Size = new System.Drawing.Size(73, 28);
            this.btExcluirLacre.TabIndex = 2;
            this.btExcluirLacre.Text = "EXCLUIR";
            this.btExcluirLacre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirLacre.UseVisualStyleBackColor = false;
            this.btExcluirLacre.Click += new System.EventHandler(this.BtExcluirLacreClick);
            // 
            // btIncluirLacre
            // 
            this.btIncluirLacre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirLacre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirLacre.FlatAppearance.BorderSize = 0;
            this.btIncluirLacre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirLacre.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btIncluirLacre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirLacre.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirLacre.Image")));
            this.btIncluirLacre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirLacre.Location = new System.Drawing.Point(8, 187);
            this.btIncluirLacre.Name = "btIncluirLacre";
            this.btIncluirLacre.Size = new System.Drawing.Size(75, 28);
            this.btIncluirLacre.TabIndex = 1;
            this.btIncluirLacre.Text = "INCLUIR";
            this.btIncluirLacre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirLacre.UseVisualStyleBackColor = false;
            this.btIncluirLacre.Click += new System.EventHandler(this.BtIncluirLacreClick);
            // 
            // txtNumLacre
            // 
            this.txtNumLacre.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.txtNumLacre.Location = new System.Drawing.Point(109, 19);
            this.txtNumLacre.MaxLength = 14;
            this.txtNumLacre.Name = "txtNumLacre";
            this.txtNumLacre.Size = new System.Drawing.Size(206, 20);
            this.txtNumLacre.TabIndex = 0;
            // 
            // lbNumLacre
            // 
            this.lbNumLacre.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbNumLacre.Location = new System.Drawing.Point(18, 22);
            this.lbNumLacre.Name = "lbNumLacre";
            this.lbNumLacre.Size = new System.Drawing.Size(85, 17);
            this.lbNumLacre.TabIndex = 62;
            this.lbNumLacre.Text = "Número  Lacres";
            this.lbNumLacre.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btSair
            // 
            this.btSair.BackColor = System.Drawing.Color.Orange;
            this.btSair.FlatAppearance.BorderSize = 0;
            this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSair.ForeColor = System.Drawing.Color.Indigo;
            this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
            this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSair.Location = new System.Drawing.Point(360, 342);
            this.btSair.Name = "btSair";
            this.btSair.Size = new System.Drawing.Size(75, 28);
            this.btSair.TabIndex = 6;
            this.btSair.Text = "FECHAR";
            this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSair.UseVisualStyleBackColor = false;
            this.btSair.Click += new System.EventHandler(this.BtSairClick);
            // 
            // btConfirma
            // 
            this.btConfirma.BackColor = System.Drawing.Color.Orange;
            this.btConfirma.FlatAppearance.BorderSize = 0;
            this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirma.ForeColor = System.Drawing.Color.Indigo;
            this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
            this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConfirma.Location = new System.Drawing.Point(265, 342);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(91, 28);
            this.btConfirma.TabIndex = 5;
            this.btConfirma.Text = "CONFIRMA";
            this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfirma.UseVisualStyleBackColor = false;
            this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
            // 
            // txtQtdRateada
            // 
            this.txtQtdRateada.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.txtQtdRateada.Location = new System.Drawing.Point(636, 22);
            this.txtQtdRateada.MaxLength = 7;
            this.txtQtdRateada.Name = "txtQtdRateada";
            this.txtQtdRateada.Size = new System.Drawing.Size(73, 20);
            this.txtQtdRateada.TabIndex = 3;
            this.txtQtdRateada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
            // 
            // lbQtdRateada
            // 
            this.lbQtdRateada.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbQtdRateada.Location = new System.Drawing.Point(546, 25);
            this.lbQtdRateada.Name = "lbQtdRateada";
            this.lbQtdRateada.Size = new System.Drawing.Size(84, 17);
            this.lbQtdRateada.TabIndex = 60;
            this.lbQtdRateada.Text = "Qtde Rateada";
            this.lbQtdRateada.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtIdentificacao
            // 
            this.txtIdentificacao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIdentificacao.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.txtIdentificacao.Location = new System.Drawing.Point(382, 22);
            this.txtIdentificacao.MaxLength = 7;
            this.txtIdentificacao.Name = "txtIdentificacao";
            this.txtIdentificacao.Size = new System.Drawing.Size(139, 20);
            this.txtIdentificacao.TabIndex = 2;
            this.txtIdentificacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbIdentific
            // 
            this.lbIdentific.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbIdentific.Location = new System.Drawing.Point(305, 25);
            this.lbIdentific.Name = "lbIdentific";
            this.lbIdentific.Size = new System.Drawing.Size(71, 14);
            this.lbIdentific.TabIndex = 58;
            this.lbIdentific.Text = "Identificação";
            this.lbIdentific.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbTipoUnidCarga
            // 
            this.cbTipoUnidCarga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoUnidCarga.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.cbTipoUnidCarga.FormattingEnabled = true;
            this.cbTipoUnidCarga.Location = new System.Drawing.Point(54, 22);
            this.cbTipoUnidCarga.Name = "cbTipoUnidCarga";
            this.cbTipoUnidCarga.Size = new System.Drawing.Size(229, 22);
            this.cbTipoUnidCarga.TabIndex = 1;
            // 
            // lbTipo
            // 
            this.lbTipo.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbTipo.Location = new System.Drawing.Point(20, 25);
            this.lbTipo.Name = "lbTipo";
            this.lbTipo.Size = new System.Drawing.Size(28, 16);
            this.lbTipo.TabIndex = 56;
            this.lbTipo.Text = "Tipo";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Indigo;
            this.label2.Location = new System.Drawing.Point(274, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Unidade de Carga";
            // 
            // FrmUnidCarga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(731, 384);
            this.ControlBox = false;
            this.Controls.Add(this.gbUnidCarga);
            this.Name = "FrmUnidCarga";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unidade de Carga";
            this.gbUnidCarga.ResumeLayout(false);
            this.gbUnidCarga.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLacres)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
