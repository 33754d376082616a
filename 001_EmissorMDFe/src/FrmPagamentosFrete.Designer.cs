namespace EmissorMDFe {
    partial class FrmPagamentosFrete {
        public System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPagamentosFrete));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.mktCPFPagamentosFrete = new System.Windows.Forms.MaskedTextBox();
            this.mktCNPJPagamentosFrete = new System.Windows.Forms.MaskedTextBox();
            this.rbCpf = new System.Windows.Forms.RadioButton();
            this.rbCNPJ = new System.Windows.Forms.RadioButton();
            this.lbNomeResp = new System.Windows.Forms.Label();
            this.txtNomeResp = new System.Windows.Forms.TextBox();
            this.lbIdEstrangeiro = new System.Windows.Forms.Label();
            this.txtIdEstrangeiro = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvCompPag = new System.Windows.Forms.DataGridView();
            this.Tp_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_Outros = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Componente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtExcluirComp = new System.Windows.Forms.Button();
            this.btIncluirComp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtIncluirPagamentoPrazo = new System.Windows.Forms.Button();
            this.dgvParcela = new System.Windows.Forms.DataGridView();
            this.Numero_Parcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data_Ven = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor_Par = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq_Parcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtExcluirPagamento = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.mktCNPJInstPagamentosFrete = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNumeroAgencia = new System.Windows.Forms.TextBox();
            this.lbNumeroAgencia = new System.Windows.Forms.Label();
            this.txtNumeroBanco = new System.Windows.Forms.TextBox();
            this.lbNumeroBanco = new System.Windows.Forms.Label();
            this.btConfirma = new System.Windows.Forms.Button();
            this.btSair = new System.Windows.Forms.Button();
            this.dgcComponentes = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbFormaPagamento = new System.Windows.Forms.ComboBox();
            this.lbFormaPag = new System.Windows.Forms.Label();
            this.lbValorContrato = new System.Windows.Forms.Label();
            this.txtValorContrato = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompPag)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParcela)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcComponentes)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Indigo;
            this.label2.Location = new System.Drawing.Point(219, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Pagamentos do Frete";
            // 
            // mktCPFPagamentosFrete
            // 
            this.mktCPFPagamentosFrete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCPFPagamentosFrete.Location = new System.Drawing.Point(158, 41);
            this.mktCPFPagamentosFrete.Mask = "000\\.000\\.000-00";
            this.mktCPFPagamentosFrete.Name = "mktCPFPagamentosFrete";
            this.mktCPFPagamentosFrete.Size = new System.Drawing.Size(86, 20);
            this.mktCPFPagamentosFrete.TabIndex = 3;
            // 
            // mktCNPJPagamentosFrete
            // 
            this.mktCNPJPagamentosFrete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCNPJPagamentosFrete.Location = new System.Drawing.Point(158, 41);
            this.mktCNPJPagamentosFrete.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJPagamentosFrete.Name = "mktCNPJPagamentosFrete";
            this.mktCNPJPagamentosFrete.Size = new System.Drawing.Size(107, 20);
            this.mktCNPJPagamentosFrete.TabIndex = 4;
            // 
            // rbCpf
            // 
            this.rbCpf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCpf.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCpf.Location = new System.Drawing.Point(28, 39);
            this.rbCpf.Name = "rbCpf";
            this.rbCpf.Size = new System.Drawing.Size(47, 21);
            this.rbCpf.TabIndex = 1;
            this.rbCpf.TabStop = true;
            this.rbCpf.Text = "CPF";
            this.rbCpf.UseVisualStyleBackColor = true;
            this.rbCpf.Click += new System.EventHandler(this.RbCpfClick);
            // 
            // rbCNPJ
            // 
            this.rbCNPJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCNPJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCNPJ.Location = new System.Drawing.Point(100, 38);
            this.rbCNPJ.Name = "rbCNPJ";
            this.rbCNPJ.Size = new System.Drawing.Size(52, 23);
            this.rbCNPJ.TabIndex = 2;
            this.rbCNPJ.TabStop = true;
            this.rbCNPJ.Text = "CNPJ";
            this.rbCNPJ.UseVisualStyleBackColor = true;
            this.rbCNPJ.Click += new System.EventHandler(this.RbCNPJClick);
            // 
            // lbNomeResp
            // 
            this.lbNomeResp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNomeResp.Location = new System.Drawing.Point(28, 74);
            this.lbNomeResp.Name = "lbNomeResp";
            this.lbNomeResp.Size = new System.Drawing.Size(74, 23);
            this.lbNomeResp.TabIndex = 5;
            this.lbNomeResp.Text = "Nome";
            // 
            // txtNomeResp
            // 
            this.txtNomeResp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNomeResp.Location = new System.Drawing.Point(100, 71);
            this.txtNomeResp.Name = "txtNomeResp";
            this.txtNomeResp.Size = new System.Drawing.Size(453, 20);
            this.txtNomeResp.TabIndex = 6;
            // 
            // lbIdEstrangeiro
            // 
            this.lbIdEstrangeiro.Location = new System.Drawing.Point(28, 108);
            this.lbIdEstrangeiro.Name = "lbIdEstrangeiro";
            this.lbIdEstrangeiro.Size = new System.Drawing.Size(74, 17);
            this.lbIdEstrangeiro.TabIndex = 7;
            this.lbIdEstrangeiro.Text = "ID Estrangeiro";
            // 
            // txtIdEstrangeiro
            // 
            this.txtIdEstrangeiro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtIdEstrangeiro.Location = new System.Drawing.Point(100, 105);
            this.txtIdEstrangeiro.Name = "txtIdEstrangeiro";
            this.txtIdEstrangeiro.Size = new System.Drawing.Size(453, 20);
            this.txtIdEstrangeiro.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvCompPag);
            this.groupBox1.Controls.Add(this.BtExcluirComp);
            this.groupBox1.Controls.Add(this.btIncluirComp);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(23, 139);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(529, 160);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Componentes do Pagamento do Frete";
            // 
            // dgvCompPag
            // 
            this.dgvCompPag.AllowUserToAddRows = false;
            this.dgvCompPag.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dgvCompPag.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCompPag.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCompPag.BackgroundColor = System.Drawing.Color.White;
            this.dgvCompPag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCompPag.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCompPag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCompPag.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tp_Comp,
            this.Desc_Outros,
            this.V_Componente,
            this.Seq_Comp});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCompPag.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCompPag.Location = new System.Drawing.Point(4, 19);
            this.dgvCompPag.MultiSelect = false;
            this.dgvCompPag.Name = "dgvCompPag";
            this.dgvCompPag.ReadOnly = true;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCompPag.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCompPag.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCompPag.Size = new System.Drawing.Size(504, 95);
            this.dgvCompPag.TabIndex = 0;
            this.dgvCompPag.TabStop = false;
            // 
            // Tp_Comp
            // 
            this.Tp_Comp.HeaderText = "Tipo Componente";
            this.Tp_Comp.Name = "Tp_Comp";
            this.Tp_Comp.ReadOnly = true;
            this.Tp_Comp.Width = 140;
            // 
            // Desc_Outros
            // 
            this.Desc_Outros.HeaderText = "Desc. Outros";
            this.Desc_Outros.Name = "Desc_Outros";
            this.Desc_Outros.ReadOnly = true;
            this.Desc_Outros.Width = 120;
            // 
            // V_Componente
            // 
            this.V_Componente.HeaderText = "Valor Componente";
            this.V_Componente.Name = "V_Componente";
            this.V_Componente.ReadOnly = true;
            this.V_Componente.Width = 140;
            // 
            // Seq_Comp
            // 
            this.Seq_Comp.HeaderText = "Seq";
            this.Seq_Comp.Name = "Seq_Comp";
            this.Seq_Comp.ReadOnly = true;
            this.Seq_Comp.Width = 5;
            // 
            // BtExcluirComp
            // 
            this.BtExcluirComp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtExcluirComp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.BtExcluirComp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtExcluirComp.FlatAppearance.BorderSize = 0;
            this.BtExcluirComp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtExcluirComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.BtExcluirComp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.BtExcluirComp.Image = ((System.Drawing.Image)(resources.GetObject("BtExcluirComp.Image")));
            this.BtExcluirComp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtExcluirComp.Location = new System.Drawing.Point(85, 120);
            this.BtExcluirComp.Name = "BtExcluirComp";
            this.BtExcluirComp.Size = new System.Drawing.Size(74, 28);
            this.BtExcluirComp.TabIndex = 2;
            this.BtExcluirComp.Text = "EXCLUIR";
            this.BtExcluirComp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtExcluirComp.UseVisualStyleBackColor = false;
            this.BtExcluirComp.Click += new System.EventHandler(this.BtExcluirCompClick);
            // 
            // btIncluirComp
            // 
            this.btIncluirComp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirComp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirComp.FlatAppearance.BorderSize = 0;
            this.btIncluirComp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirComp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirComp.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirComp.Image")));
            this.btIncluirComp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirComp.Location = new System.Drawing.Point(4, 120);
            this.btIncluirComp.Name = "btIncluirComp";
            this.btIncluirComp.Size = new System.Drawing.Size(75, 28);
            this.btIncluirComp.TabIndex = 1;
            this.btIncluirComp.Text = "INCLUIR";
            this.btIncluirComp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirComp.UseVisualStyleBackColor = false;
            this.btIncluirComp.Click += new System.EventHandler(this.BtIncluirCompClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BtIncluirPagamentoPrazo);
            this.groupBox2.Controls.Add(this.dgvParcela);
            this.groupBox2.Controls.Add(this.BtExcluirPagamento);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(23, 340);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(528, 168);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Informação Pagamento a Prazo";
            // 
            // BtIncluirPagamentoPrazo
            // 
            this.BtIncluirPagamentoPrazo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.BtIncluirPagamentoPrazo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtIncluirPagamentoPrazo.FlatAppearance.BorderSize = 0;
            this.BtIncluirPagamentoPrazo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtIncluirPagamentoPrazo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.BtIncluirPagamentoPrazo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.BtIncluirPagamentoPrazo.Image = ((System.Drawing.Image)(resources.GetObject("BtIncluirPagamentoPrazo.Image")));
            this.BtIncluirPagamentoPrazo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtIncluirPagamentoPrazo.Location = new System.Drawing.Point(6, 127);
            this.BtIncluirPagamentoPrazo.Name = "BtIncluirPagamentoPrazo";
            this.BtIncluirPagamentoPrazo.Size = new System.Drawing.Size(75, 28);
            this.BtIncluirPagamentoPrazo.TabIndex = 22;
            this.BtIncluirPagamentoPrazo.Text = "INCLUIR";
            this.BtIncluirPagamentoPrazo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtIncluirPagamentoPrazo.UseVisualStyleBackColor = false;
            this.BtIncluirPagamentoPrazo.Click += new System.EventHandler(this.BtIncluirPagamentoPrazoClick);
            // 
            // dgvParcela
            // 
            this.dgvParcela.AllowUserToAddRows = false;
            this.dgvParcela.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.dgvParcela.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvParcela.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvParcela.BackgroundColor = System.Drawing.Color.White;
            this.dgvParcela.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvParcela.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvParcela.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParcela.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Numero_Parcela,
            this.Data_Ven,
            this.Valor_Par,
            this.Seq_Parcela});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvParcela.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvParcela.Location = new System.Drawing.Point(6, 19);
            this.dgvParcela.MultiSelect = false;
            this.dgvParcela.Name = "dgvParcela";
            this.dgvParcela.ReadOnly = true;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvParcela.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvParcela.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvParcela.Size = new System.Drawing.Size(491, 102);
            this.dgvParcela.TabIndex = 21;
            this.dgvParcela.TabStop = false;
            // 
            // Numero_Parcela
            // 
            this.Numero_Parcela.HeaderText = "Número Parcela";
            this.Numero_Parcela.Name = "Numero_Parcela";
            this.Numero_Parcela.ReadOnly = true;
            this.Numero_Parcela.Width = 140;
            // 
            // Data_Ven
            // 
            this.Data_Ven.HeaderText = "Data Vencimento";
            this.Data_Ven.Name = "Data_Ven";
            this.Data_Ven.ReadOnly = true;
            this.Data_Ven.Width = 140;
            // 
            // Valor_Par
            // 
            this.Valor_Par.HeaderText = "Valor Parcela";
            this.Valor_Par.Name = "Valor_Par";
            this.Valor_Par.ReadOnly = true;
            this.Valor_Par.Width = 120;
            // 
            // Seq_Parcela
            // 
            this.Seq_Parcela.HeaderText = "Seq.";
            this.Seq_Parcela.Name = "Seq_Parcela";
            this.Seq_Parcela.ReadOnly = true;
            this.Seq_Parcela.Width = 5;
            // 
            // BtExcluirPagamento
            // 
            this.BtExcluirPagamento.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtExcluirPagamento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.BtExcluirPagamento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtExcluirPagamento.FlatAppearance.BorderSize = 0;
            this.BtExcluirPagamento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtExcluirPagamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.BtExcluirPagamento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.BtExcluirPagamento.Image = ((System.Drawing.Image)(resources.GetObject("BtExcluirPagamento.Image")));
            this.BtExcluirPagamento.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtExcluirPagamento.Location = new System.Drawing.Point(87, 127);
            this.BtExcluirPagamento.Name = "BtExcluirPagamento";
            this.BtExcluirPagamento.Size = new System.Drawing.Size(74, 28);
            this.BtExcluirPagamento.TabIndex = 7;
            this.BtExcluirPagamento.Text = "EXCLUIR";
            this.BtExcluirPagamento.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtExcluirPagamento.UseVisualStyleBackColor = false;
            this.BtExcluirPagamento.Click += new System.EventHandler(this.BtExcluirPagamentoFreteClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mktCNPJInstPagamentosFrete);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtNumeroAgencia);
            this.groupBox3.Controls.Add(this.lbNumeroAgencia);
            this.groupBox3.Controls.Add(this.txtNumeroBanco);
            this.groupBox3.Controls.Add(this.lbNumeroBanco);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox3.Location = new System.Drawing.Point(23, 512);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(528, 99);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Informações Bancárias ";
            // 
            // mktCNPJInstPagamentosFrete
            // 
            this.mktCNPJInstPagamentosFrete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCNPJInstPagamentosFrete.Location = new System.Drawing.Point(231, 61);
            this.mktCNPJInstPagamentosFrete.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJInstPagamentosFrete.Name = "mktCNPJInstPagamentosFrete";
            this.mktCNPJInstPagamentosFrete.Size = new System.Drawing.Size(117, 20);
            this.mktCNPJInstPagamentosFrete.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.Location = new System.Drawing.Point(5, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(237, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "CNPJ Instituição Pagamento Eletrônico Frete";
            // 
            // txtNumeroAgencia
            // 
            this.txtNumeroAgencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtNumeroAgencia.Location = new System.Drawing.Point(335, 32);
            this.txtNumeroAgencia.Name = "txtNumeroAgencia";
            this.txtNumeroAgencia.Size = new System.Drawing.Size(121, 20);
            this.txtNumeroAgencia.TabIndex = 3;
            // 
            // lbNumeroAgencia
            // 
            this.lbNumeroAgencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbNumeroAgencia.Location = new System.Drawing.Point(241, 35);
            this.lbNumeroAgencia.Name = "lbNumeroAgencia";
            this.lbNumeroAgencia.Size = new System.Drawing.Size(96, 18);
            this.lbNumeroAgencia.TabIndex = 2;
            this.lbNumeroAgencia.Text = "Número Agência";
            // 
            // txtNumeroBanco
            // 
            this.txtNumeroBanco.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtNumeroBanco.Location = new System.Drawing.Point(100, 32);
            this.txtNumeroBanco.Name = "txtNumeroBanco";
            this.txtNumeroBanco.Size = new System.Drawing.Size(121, 20);
            this.txtNumeroBanco.TabIndex = 1;
            // 
            // lbNumeroBanco
            // 
            this.lbNumeroBanco.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbNumeroBanco.Location = new System.Drawing.Point(6, 35);
            this.lbNumeroBanco.Name = "lbNumeroBanco";
            this.lbNumeroBanco.Size = new System.Drawing.Size(100, 23);
            this.lbNumeroBanco.TabIndex = 0;
            this.lbNumeroBanco.Text = "Número do Banco";
            // 
            // btConfirma
            // 
            this.btConfirma.BackColor = System.Drawing.Color.Orange;
            this.btConfirma.FlatAppearance.BorderSize = 0;
            this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirma.ForeColor = System.Drawing.Color.Indigo;
            this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
            this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConfirma.Location = new System.Drawing.Point(23, 624);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(91, 28);
            this.btConfirma.TabIndex = 16;
            this.btConfirma.Text = "CONFIRMA";
            this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfirma.UseVisualStyleBackColor = false;
            this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
            // 
            // btSair
            // 
            this.btSair.BackColor = System.Drawing.Color.Orange;
            this.btSair.FlatAppearance.BorderSize = 0;
            this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSair.ForeColor = System.Drawing.Color.Indigo;
            this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
            this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSair.Location = new System.Drawing.Point(123, 624);
            this.btSair.Name = "btSair";
            this.btSair.Size = new System.Drawing.Size(75, 28);
            this.btSair.TabIndex = 17;
            this.btSair.Text = "FECHAR";
            this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSair.UseVisualStyleBackColor = false;
            this.btSair.Click += new System.EventHandler(this.BtSairClick);
            // 
            // dgcComponentes
            // 
            this.dgcComponentes.AllowUserToAddRows = false;
            this.dgcComponentes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgcComponentes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgcComponentes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgcComponentes.BackgroundColor = System.Drawing.Color.White;
            this.dgcComponentes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgcComponentes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgcComponentes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgcComponentes.Location = new System.Drawing.Point(5, 17);
            this.dgcComponentes.MultiSelect = false;
            this.dgcComponentes.Name = "dgcComponentes";
            this.dgcComponentes.ReadOnly = true;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.dgcComponentes.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgcComponentes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgcComponentes.Size = new System.Drawing.Size(451, 92);
            this.dgcComponentes.TabIndex = 22;
            this.dgcComponentes.TabStop = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Tipo Componente";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Desc. Outros";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Valor Componente";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Seq.";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // cbFormaPagamento
            // 
            this.cbFormaPagamento.FormattingEnabled = true;
            this.cbFormaPagamento.Location = new System.Drawing.Point(342, 310);
            this.cbFormaPagamento.Name = "cbFormaPagamento";
            this.cbFormaPagamento.Size = new System.Drawing.Size(121, 21);
            this.cbFormaPagamento.TabIndex = 13;
            // 
            // lbFormaPag
            // 
            this.lbFormaPag.Location = new System.Drawing.Point(216, 313);
            this.lbFormaPag.Name = "lbFormaPag";
            this.lbFormaPag.Size = new System.Drawing.Size(120, 23);
            this.lbFormaPag.TabIndex = 12;
            this.lbFormaPag.Text = "Ind. Forma Pagamento";
            // 
            // lbValorContrato
            // 
            this.lbValorContrato.Location = new System.Drawing.Point(23, 313);
            this.lbValorContrato.Name = "lbValorContrato";
            this.lbValorContrato.Size = new System.Drawing.Size(91, 29);
            this.lbValorContrato.TabIndex = 10;
            this.lbValorContrato.Text = "Valor Contrato";
            // 
            // txtValorContrato
            // 
            this.txtValorContrato.Location = new System.Drawing.Point(100, 311);
            this.txtValorContrato.Name = "txtValorContrato";
            this.txtValorContrato.Size = new System.Drawing.Size(110, 20);
            this.txtValorContrato.TabIndex = 11;
            this.txtValorContrato.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
            this.txtValorContrato.Validated += new System.EventHandler(this.txtValorContratoValidated);
            // 
            // FrmPagamentosFrete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(571, 676);
            this.Controls.Add(this.txtValorContrato);
            this.Controls.Add(this.lbValorContrato);
            this.Controls.Add(this.lbFormaPag);
            this.Controls.Add(this.cbFormaPagamento);
            this.Controls.Add(this.btSair);
            this.Controls.Add(this.btConfirma);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtIdEstrangeiro);
            this.Controls.Add(this.lbIdEstrangeiro);
            this.Controls.Add(this.txtNomeResp);
            this.Controls.Add(this.lbNomeResp);
            this.Controls.Add(this.mktCPFPagamentosFrete);
            this.Controls.Add(this.mktCNPJPagamentosFrete);
            this.Controls.Add(this.rbCpf);
            this.Controls.Add(this.rbCNPJ);
            this.Controls.Add(this.label2);
            this.Name = "FrmPagamentosFrete";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pagamentos do Frete";
            this.Load += new System.EventHandler(this.FrmPagamentosFreteLoad);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompPag)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParcela)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcComponentes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn Seq_Comp;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Componente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_Outros;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tp_Comp;
        private System.Windows.Forms.TextBox txtValorContrato;
        private System.Windows.Forms.Label lbValorContrato;
        private System.Windows.Forms.Label lbFormaPag;
        private System.Windows.Forms.ComboBox cbFormaPagamento;
        private System.Windows.Forms.DataGridView dgvCompPag;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridView dgcComponentes;
        private System.Windows.Forms.Button BtIncluirPagamentoPrazo;
        private System.Windows.Forms.Button btIncluirComp;
        private System.Windows.Forms.Button BtExcluirComp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq_Parcela;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor_Par;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data_Ven;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numero_Parcela;
        private System.Windows.Forms.Button btSair;
        private System.Windows.Forms.Button btConfirma;
        private System.Windows.Forms.TextBox txtNumeroBanco;
        private System.Windows.Forms.Label lbNumeroAgencia;
        private System.Windows.Forms.TextBox txtNumeroAgencia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox mktCNPJInstPagamentosFrete;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvParcela;
        private System.Windows.Forms.Button BtExcluirPagamento;
        private System.Windows.Forms.Label lbNumeroBanco;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtIdEstrangeiro;
        private System.Windows.Forms.Label lbIdEstrangeiro;
        private System.Windows.Forms.TextBox txtNomeResp;
        private System.Windows.Forms.Label lbNomeResp;
        private System.Windows.Forms.RadioButton rbCNPJ;
        private System.Windows.Forms.RadioButton rbCpf;
        private System.Windows.Forms.MaskedTextBox mktCNPJPagamentosFrete;
        private System.Windows.Forms.MaskedTextBox mktCPFPagamentosFrete;
        private System.Windows.Forms.Label label2;
    }
}
