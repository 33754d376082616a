namespace EmissorMDFe
{
	public partial class frmEmiteMDFe
	{
		/// <summary>
		/// Lays out the insurance columns and the Produto predominante, Totalizadores, Informações adicionais, Histórico and Eventos tabs.
		/// </summary>
		private void InitializeComponentPart5()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmiteMDFe));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Responsavel.DefaultCellStyle = dataGridViewCellStyle1;
            this.Responsavel.HeaderText = "Responsável";
            this.Responsavel.Name = "Responsavel";
            this.Responsavel.ReadOnly = true;
            this.Responsavel.Width = 300;

            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CPF_CNPJ_RespSeguro.DefaultCellStyle = dataGridViewCellStyle2;
            this.CPF_CNPJ_RespSeguro.HeaderText = "CPF/CNPJ Responsável";
            this.CPF_CNPJ_RespSeguro.Name = "CPF_CNPJ_RespSeguro";
            this.CPF_CNPJ_RespSeguro.ReadOnly = true;
            this.CPF_CNPJ_RespSeguro.Width = 150;

            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NomeSeguradora.DefaultCellStyle = dataGridViewCellStyle3;
            this.NomeSeguradora.HeaderText = "Seguradora";
            this.NomeSeguradora.Name = "NomeSeguradora";
            this.NomeSeguradora.ReadOnly = true;
            this.NomeSeguradora.Width = 300;

            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CNPJ_Seguradora.DefaultCellStyle = dataGridViewCellStyle4;
            this.CNPJ_Seguradora.HeaderText = "CNPJ Seguradora";
            this.CNPJ_Seguradora.Name = "CNPJ_Seguradora";
            this.CNPJ_Seguradora.ReadOnly = true;
            this.CNPJ_Seguradora.Width = 150;

            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NroApolice.DefaultCellStyle = dataGridViewCellStyle5;
            this.NroApolice.HeaderText = "Número Apólice";
            this.NroApolice.Name = "NroApolice";
            this.NroApolice.ReadOnly = true;
            this.NroApolice.Width = 200;

            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seq_seguro.DefaultCellStyle = dataGridViewCellStyle6;
            this.seq_seguro.HeaderText = "Seq";
            this.seq_seguro.Name = "seq_seguro";
            this.seq_seguro.ReadOnly = true;
            this.seq_seguro.Visible = false;

            this.btExcluirSeguro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirSeguro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirSeguro.FlatAppearance.BorderSize = 0;
            this.btExcluirSeguro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirSeguro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirSeguro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirSeguro.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirSeguro.Image")));
            this.btExcluirSeguro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirSeguro.Location = new System.Drawing.Point(227, 395);
            this.btExcluirSeguro.Margin = new System.Windows.Forms.Padding(4);
            this.btExcluirSeguro.Name = "btExcluirSeguro";
            this.btExcluirSeguro.Size = new System.Drawing.Size(97, 34);
            this.btExcluirSeguro.TabIndex = 11;
            this.btExcluirSeguro.Text = "EXCLUIR";
            this.btExcluirSeguro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirSeguro.UseVisualStyleBackColor = false;
            this.btExcluirSeguro.Click += new System.EventHandler(this.BtExcluirSeguroClick);

            this.btIncluirSeguro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirSeguro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirSeguro.FlatAppearance.BorderSize = 0;
            this.btIncluirSeguro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirSeguro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirSeguro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirSeguro.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirSeguro.Image")));
            this.btIncluirSeguro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirSeguro.Location = new System.Drawing.Point(8, 395);
            this.btIncluirSeguro.Margin = new System.Windows.Forms.Padding(4);
            this.btIncluirSeguro.Name = "btIncluirSeguro";
            this.btIncluirSeguro.Size = new System.Drawing.Size(100, 34);
            this.btIncluirSeguro.TabIndex = 9;
            this.btIncluirSeguro.Text = "INCLUIR";
            this.btIncluirSeguro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirSeguro.UseVisualStyleBackColor = false;
            this.btIncluirSeguro.Click += new System.EventHandler(this.BtIncluirSeguroClick);

            this.tbProdPredominante.AutoScroll = true;
            this.tbProdPredominante.BackColor = System.Drawing.Color.White;
            this.tbProdPredominante.Controls.Add(this.gbProdutoPredominante);
            this.tbProdPredominante.Location = new System.Drawing.Point(4, 26);
            this.tbProdPredominante.Margin = new System.Windows.Forms.Padding(4);
            this.tbProdPredominante.Name = "tbProdPredominante";
            this.tbProdPredominante.Padding = new System.Windows.Forms.Padding(4);
            this.tbProdPredominante.Size = new System.Drawing.Size(1323, 678);
            this.tbProdPredominante.TabIndex = 9;
            this.tbProdPredominante.Text = "Produto Predominante";

            this.gbProdutoPredominante.Controls.Add(this.BtLimpaCamposProdPre);
            this.gbProdutoPredominante.Controls.Add(this.gbInfLotacao);
            this.gbProdutoPredominante.Controls.Add(this.txtNCM);
            this.gbProdutoPredominante.Controls.Add(this.lbNCM);
            this.gbProdutoPredominante.Controls.Add(this.txtGtin);
            this.gbProdutoPredominante.Controls.Add(this.lbGtin);
            this.gbProdutoPredominante.Controls.Add(this.txtDescricaoProd);
            this.gbProdutoPredominante.Controls.Add(this.label8);
            this.gbProdutoPredominante.Controls.Add(this.cbTipoCarga);
            this.gbProdutoPredominante.Controls.Add(this.lbtipocarga);
            this.gbProdutoPredominante.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbProdutoPredominante.Location = new System.Drawing.Point(8, 7);
            this.gbProdutoPredominante.Margin = new System.Windows.Forms.Padding(4);
            this.gbProdutoPredominante.Name = "gbProdutoPredominante";
            this.gbProdutoPredominante.Padding = new System.Windows.Forms.Padding(4);
            this.gbProdutoPredominante.Size = new System.Drawing.Size(1301, 420);
            this.gbProdutoPredominante.TabIndex = 0;
            this.gbProdutoPredominante.TabStop = false;
            this.gbProdutoPredominante.Text = "Produto Predominante";

            this.BtLimpaCamposProdPre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.BtLimpaCamposProdPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtLimpaCamposProdPre.FlatAppearance.BorderSize = 0;
            this.BtLimpaCamposProdPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtLimpaCamposProdPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.BtLimpaCamposProdPre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.BtLimpaCamposProdPre.Image = ((System.Drawing.Image)(resources.GetObject("BtLimpaCamposProdPre.Image")));
            this.BtLimpaCamposProdPre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtLimpaCamposProdPre.Location = new System.Drawing.Point(8, 370);
            this.BtLimpaCamposProdPre.Margin = new System.Windows.Forms.Padding(4);
            this.BtLimpaCamposProdPre.Name = "BtLimpaCamposProdPre";
            this.BtLimpaCamposProdPre.Size = new System.Drawing.Size(150, 34);
            this.BtLimpaCamposProdPre.TabIndex = 5;
            this.BtLimpaCamposProdPre.Text = "LIMPAR CAMPOS";
            this.BtLimpaCamposProdPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtLimpaCamposProdPre.UseVisualStyleBackColor = false;
            this.BtLimpaCamposProdPre.Click += new System.EventHandler(this.BtLimpaCamposProdPreClick);

            this.gbInfLotacao.Controls.Add(this.gbInfCarrega);
            this.gbInfLotacao.Controls.Add(this.gbInfDescarrega);
            this.gbInfLotacao.Location = new System.Drawing.Point(8, 125);
            this.gbInfLotacao.Margin = new System.Windows.Forms.Padding(4);
            this.gbInfLotacao.Name = "gbInfLotacao";
            this.gbInfLotacao.Padding = new System.Windows.Forms.Padding(4);
            this.gbInfLotacao.Size = new System.Drawing.Size(1285, 235);
            this.gbInfLotacao.TabIndex = 4;
            this.gbInfLotacao.TabStop = false;
            this.gbInfLotacao.Text = "Informações da Lotação";

            this.gbInfDescarrega.Controls.Add(this.groupBox20);
            this.gbInfDescarrega.Controls.Add(this.lbCEPDescarrega);
            this.gbInfDescarrega.Controls.Add(this.txtCEPDescarrega);
            this.gbInfDescarrega.Location = new System.Drawing.Point(646, 23);
            this.gbInfDescarrega.Margin = new System.Windows.Forms.Padding(4);
            this.gbInfDescarrega.Name = "gbInfDescarrega";
            this.gbInfDescarrega.Padding = new System.Windows.Forms.Padding(4);
            this.gbInfDescarrega.Size = new System.Drawing.Size(630, 200);
            this.gbInfDescarrega.TabIndex = 1;
            this.gbInfDescarrega.TabStop = false;
            this.gbInfDescarrega.Text = "Local de Descarregamento";

            this.groupBox20.Controls.Add(this.txtLongitudeDes);
            this.groupBox20.Controls.Add(this.lbLatitudeDes);
            this.groupBox20.Controls.Add(this.lbLongetudeDes);
            this.groupBox20.Controls.Add(this.txtLatitudeDes);
            this.groupBox20.Location = new System.Drawing.Point(8, 65);
            this.groupBox20.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox20.Size = new System.Drawing.Size(614, 125);
            this.groupBox20.TabIndex = 1;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Coordenadas";

            this.txtLongitudeDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtLongitudeDes.Location = new System.Drawing.Point(89, 67);
            this.txtLongitudeDes.Margin = new System.Windows.Forms.Padding(4);
            this.txtLongitudeDes.MaxLength = 15;
            this.txtLongitudeDes.Name = "txtLongitudeDes";
            this.txtLongitudeDes.Size = new System.Drawing.Size(150, 23);
            this.txtLongitudeDes.TabIndex = 1;
            this.txtLongitudeDes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLongitudeDes.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lbLatitudeDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbLatitudeDes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLatitudeDes.Location = new System.Drawing.Point(5, 33);
            this.lbLatitudeDes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLatitudeDes.Name = "lbLatitudeDes";
            this.lbLatitudeDes.Size = new System.Drawing.Size(80, 20);
            this.lbLatitudeDes.TabIndex = 2;
            this.lbLatitudeDes.Text = "Latitude";
            this.lbLatitudeDes.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lbLongetudeDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbLongetudeDes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLongetudeDes.Location = new System.Drawing.Point(5, 70);
            this.lbLongetudeDes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLongetudeDes.Name = "lbLongetudeDes";
            this.lbLongetudeDes.Size = new System.Drawing.Size(80, 20);
            this.lbLongetudeDes.TabIndex = 3;
            this.lbLongetudeDes.Text = "Longitude";
            this.lbLongetudeDes.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtLatitudeDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtLatitudeDes.Location = new System.Drawing.Point(89, 30);
            this.txtLatitudeDes.Margin = new System.Windows.Forms.Padding(4);
            this.txtLatitudeDes.MaxLength = 15;
            this.txtLatitudeDes.Name = "txtLatitudeDes";
            this.txtLatitudeDes.Size = new System.Drawing.Size(150, 23);
            this.txtLatitudeDes.TabIndex = 0;
            this.txtLatitudeDes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLatitudeDes.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lbCEPDescarrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCEPDescarrega.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCEPDescarrega.Location = new System.Drawing.Point(5, 33);
            this.lbCEPDescarrega.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCEPDescarrega.Name = "lbCEPDescarrega";
            this.lbCEPDescarrega.Size = new System.Drawing.Size(60, 20);
            this.lbCEPDescarrega.TabIndex = 2;
            this.lbCEPDescarrega.Text = "CEP";
            this.lbCEPDescarrega.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtCEPDescarrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCEPDescarrega.Location = new System.Drawing.Point(69, 30);
            this.txtCEPDescarrega.Margin = new System.Windows.Forms.Padding(4);
            this.txtCEPDescarrega.MaxLength = 8;
            this.txtCEPDescarrega.Name = "txtCEPDescarrega";
            this.txtCEPDescarrega.Size = new System.Drawing.Size(100, 23);
            this.txtCEPDescarrega.TabIndex = 0;
            this.txtCEPDescarrega.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCEPDescarrega.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtCEPDescarrega.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.gbInfCarrega.Controls.Add(this.groupBox19);
            this.gbInfCarrega.Controls.Add(this.txtCEPCarrega);
            this.gbInfCarrega.Controls.Add(this.lbCEPCarrega);
            this.gbInfCarrega.Location = new System.Drawing.Point(8, 23);
            this.gbInfCarrega.Margin = new System.Windows.Forms.Padding(4);
            this.gbInfCarrega.Name = "gbInfCarrega";
            this.gbInfCarrega.Padding = new System.Windows.Forms.Padding(4);
            this.gbInfCarrega.Size = new System.Drawing.Size(630, 200);
            this.gbInfCarrega.TabIndex = 0;
            this.gbInfCarrega.TabStop = false;
            this.gbInfCarrega.Text = "Local de Carregamento";

            this.groupBox19.Controls.Add(this.txtLongitude);
            this.groupBox19.Controls.Add(this.lbLatitude);
            this.groupBox19.Controls.Add(this.txtLatitude);
            this.groupBox19.Controls.Add(this.lbLongetude);
            this.groupBox19.Location = new System.Drawing.Point(8, 65);
            this.groupBox19.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox19.Size = new System.Drawing.Size(614, 125);
            this.groupBox19.TabIndex = 1;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Coordenadas";

            this.txtLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtLongitude.Location = new System.Drawing.Point(89, 67);
            this.txtLongitude.Margin = new System.Windows.Forms.Padding(4);
            this.txtLongitude.MaxLength = 15;
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.Size = new System.Drawing.Size(150, 23);
            this.txtLongitude.TabIndex = 1;
            this.txtLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLongitude.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lbLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbLatitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLatitude.Location = new System.Drawing.Point(5, 33);
            this.lbLatitude.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLatitude.Name = "lbLatitude";
            this.lbLatitude.Size = new System.Drawing.Size(80, 20);
            this.lbLatitude.TabIndex = 2;
            this.lbLatitude.Text = "Latitude";
            this.lbLatitude.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtLatitude.Location = new System.Drawing.Point(89, 30);
            this.txtLatitude.Margin = new System.Windows.Forms.Padding(4);
            this.txtLatitude.MaxLength = 15;
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.Size = new System.Drawing.Size(150, 23);
            this.txtLatitude.TabIndex = 0;
            this.txtLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLatitude.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lbLongetude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbLongetude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLongetude.Location = new System.Drawing.Point(5, 70);
            this.lbLongetude.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLongetude.Name = "lbLongetude";
            this.lbLongetude.Size = new System.Drawing.Size(80, 20);
            this.lbLongetude.TabIndex = 3;
            this.lbLongetude.Text = "Longitude";
            this.lbLongetude.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtCEPCarrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCEPCarrega.Location = new System.Drawing.Point(69, 30);
            this.txtCEPCarrega.Margin = new System.Windows.Forms.Padding(4);
            this.txtCEPCarrega.MaxLength = 8;
            this.txtCEPCarrega.Name = "txtCEPCarrega";
            this.txtCEPCarrega.Size = new System.Drawing.Size(100, 23);
            this.txtCEPCarrega.TabIndex = 0;
            this.txtCEPCarrega.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCEPCarrega.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtCEPCarrega.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.lbCEPCarrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCEPCarrega.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCEPCarrega.Location = new System.Drawing.Point(5, 33);
            this.lbCEPCarrega.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCEPCarrega.Name = "lbCEPCarrega";
            this.lbCEPCarrega.Size = new System.Drawing.Size(60, 20);
            this.lbCEPCarrega.TabIndex = 2;
            this.lbCEPCarrega.Text = "CEP";
            this.lbCEPCarrega.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtNCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNCM.Location = new System.Drawing.Point(334, 89);
            this.txtNCM.Margin = new System.Windows.Forms.Padding(4);
            this.txtNCM.MaxLength = 8;
            this.txtNCM.Name = "txtNCM";
            this.txtNCM.Size = new System.Drawing.Size(100, 23);
            this.txtNCM.TabIndex = 3;
            this.txtNCM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNCM.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtNCM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.lbNCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbNCM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNCM.Location = new System.Drawing.Point(280, 92);
            this.lbNCM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbNCM.Name = "lbNCM";
            this.lbNCM.Size = new System.Drawing.Size(50, 20);
            this.lbNCM.TabIndex = 8;
            this.lbNCM.Text = "NCM";
            this.lbNCM.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtGtin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtGtin.Location = new System.Drawing.Point(119, 89);
            this.txtGtin.Margin = new System.Windows.Forms.Padding(4);
            this.txtGtin.MaxLength = 14;
            this.txtGtin.Name = "txtGtin";
            this.txtGtin.Size = new System.Drawing.Size(150, 23);
            this.txtGtin.TabIndex = 2;
            this.txtGtin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGtin.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtGtin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.lbGtin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbGtin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbGtin.Location = new System.Drawing.Point(5, 92);
            this.lbGtin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbGtin.Name = "lbGtin";
            this.lbGtin.Size = new System.Drawing.Size(110, 20);
            this.lbGtin.TabIndex = 7;
            this.lbGtin.Text = "GTIN";
            this.lbGtin.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtDescricaoProd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtDescricaoProd.Location = new System.Drawing.Point(119, 57);
            this.txtDescricaoProd.Margin = new System.Windows.Forms.Padding(4);
            this.txtDescricaoProd.MaxLength = 120;
            this.txtDescricaoProd.Name = "txtDescricaoProd";
            this.txtDescricaoProd.Size = new System.Drawing.Size(800, 23);
            this.txtDescricaoProd.TabIndex = 1;
            this.txtDescricaoProd.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(5, 60);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.TabIndex = 6;
            this.label8.Text = "Descrição";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.cbTipoCarga.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbTipoCarga.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTipoCarga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbTipoCarga.FormattingEnabled = true;
            this.cbTipoCarga.Location = new System.Drawing.Point(119, 25);
            this.cbTipoCarga.Margin = new System.Windows.Forms.Padding(4);
            this.cbTipoCarga.Name = "cbTipoCarga";
            this.cbTipoCarga.Size = new System.Drawing.Size(250, 24);
            this.cbTipoCarga.TabIndex = 0;
            this.cbTipoCarga.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lbtipocarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbtipocarga.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbtipocarga.Location = new System.Drawing.Point(5, 28);
            this.lbtipocarga.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbtipocarga.Name = "lbtipocarga";
            this.lbtipocarga.Size = new System.Drawing.Size(110, 20);
            this.lbtipocarga.TabIndex = 5;
            this.lbtipocarga.Text = "Tipo de Carga";
            this.lbtipocarga.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.tbpTotalizadores.AutoScroll = true;
            this.tbpTotalizadores.BackColor = System.Drawing.Color.White;
            this.tbpTotalizadores.Controls.Add(this.gbAutParaDownloadXML);
            this.tbpTotalizadores.Controls.Add(this.groupBox4);
            this.tbpTotalizadores.Controls.Add(this.gbTotais);
            this.tbpTotalizadores.Location = new System.Drawing.Point(4, 26);
            this.tbpTotalizadores.Margin = new System.Windows.Forms.Padding(4);
            this.tbpTotalizadores.Name = "tbpTotalizadores";
            this.tbpTotalizadores.Padding = new System.Windows.Forms.Padding(4);
            this.tbpTotalizadores.Size = new System.Drawing.Size(1323, 678);
            this.tbpTotalizadores.TabIndex = 6;
            this.tbpTotalizadores.Text = "Totalizadores";

            this.gbAutParaDownloadXML.Controls.Add(this.mktCNPJAutorizXML);
            this.gbAutParaDownloadXML.Controls.Add(this.mktCPFAutorizXML);
            this.gbAutParaDownloadXML.Controls.Add(this.rbCpf);
            this.gbAutParaDownloadXML.Controls.Add(this.rbCNPJ);
            this.gbAutParaDownloadXML.Controls.Add(this.btExcluirAutDownXML);
            this.gbAutParaDownloadXML.Controls.Add(this.btIncluirAutDownXML);
            this.gbAutParaDownloadXML.Controls.Add(this.dgvNroDocumento);
            this.gbAutParaDownloadXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAutParaDownloadXML.Location = new System.Drawing.Point(516, 115);
            this.gbAutParaDownloadXML.Margin = new System.Windows.Forms.Padding(4);
            this.gbAutParaDownloadXML.Name = "gbAutParaDownloadXML";
            this.gbAutParaDownloadXML.Padding = new System.Windows.Forms.Padding(4);
            this.gbAutParaDownloadXML.Size = new System.Drawing.Size(793, 480);
            this.gbAutParaDownloadXML.TabIndex = 2;
            this.gbAutParaDownloadXML.TabStop = false;
            this.gbAutParaDownloadXML.Text = "Autorizados para Download do XML";

            this.mktCNPJAutorizXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.mktCNPJAutorizXML.Location = new System.Drawing.Point(170, 27);
            this.mktCNPJAutorizXML.Margin = new System.Windows.Forms.Padding(4);
            this.mktCNPJAutorizXML.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJAutorizXML.Name = "mktCNPJAutorizXML";
            this.mktCNPJAutorizXML.Size = new System.Drawing.Size(150, 23);
            this.mktCNPJAutorizXML.TabIndex = 2;
            this.mktCNPJAutorizXML.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mktCNPJAutorizXML.Visible = false;

            this.mktCPFAutorizXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.mktCPFAutorizXML.Location = new System.Drawing.Point(170, 27);
            this.mktCPFAutorizXML.Margin = new System.Windows.Forms.Padding(4);
            this.mktCPFAutorizXML.Mask = "000\\.000\\.000-00";
            this.mktCPFAutorizXML.Name = "mktCPFAutorizXML";
            this.mktCPFAutorizXML.Size = new System.Drawing.Size(120, 23);
            this.mktCPFAutorizXML.TabIndex = 2;
            this.mktCPFAutorizXML.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.rbCpf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCpf.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCpf.Location = new System.Drawing.Point(20, 27);
            this.rbCpf.Margin = new System.Windows.Forms.Padding(4);
            this.rbCpf.Name = "rbCpf";
            this.rbCpf.Size = new System.Drawing.Size(60, 23);
            this.rbCpf.TabIndex = 0;
            this.rbCpf.Checked = true;
            this.rbCpf.TabStop = true;
            this.rbCpf.Text = "CPF";
            this.rbCpf.UseVisualStyleBackColor = true;
            this.rbCpf.Click += new System.EventHandler(this.RbCpfCnpjClick);

            this.rbCNPJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCNPJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCNPJ.Location = new System.Drawing.Point(85, 27);
            this.rbCNPJ.Margin = new System.Windows.Forms.Padding(4);
            this.rbCNPJ.Name = "rbCNPJ";
            this.rbCNPJ.Size = new System.Drawing.Size(65, 23);
            this.rbCNPJ.TabIndex = 1;
            this.rbCNPJ.TabStop = true;
            this.rbCNPJ.Text = "CNPJ";
            this.rbCNPJ.UseVisualStyleBackColor = true;
            this.rbCNPJ.Click += new System.EventHandler(this.RbCpfCnpjClick);

            this.btExcluirAutDownXML.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirAutDownXML.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirAutDownXML.FlatAppearance.BorderSize = 0;
            this.btExcluirAutDownXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirAutDownXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirAutDownXML.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirAutDownXML.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirAutDownXML.Image")));
            this.btExcluirAutDownXML.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirAutDownXML.Location = new System.Drawing.Point(116, 432);
            this.btExcluirAutDownXML.Margin = new System.Windows.Forms.Padding(4);
            this.btExcluirAutDownXML.Name = "btExcluirAutDownXML";
            this.btExcluirAutDownXML.Size = new System.Drawing.Size(97, 34);
            this.btExcluirAutDownXML.TabIndex = 5;
            this.btExcluirAutDownXML.Text = "EXCLUIR";
            this.btExcluirAutDownXML.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirAutDownXML.UseVisualStyleBackColor = false;
            this.btExcluirAutDownXML.Click += new System.EventHandler(this.BtExcluirAutDownXMLClick);

            this.btIncluirAutDownXML.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirAutDownXML.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirAutDownXML.FlatAppearance.BorderSize = 0;
            this.btIncluirAutDownXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirAutDownXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirAutDownXML.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirAutDownXML.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirAutDownXML.Image")));
            this.btIncluirAutDownXML.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirAutDownXML.Location = new System.Drawing.Point(8, 432);
            this.btIncluirAutDownXML.Margin = new System.Windows.Forms.Padding(4);
            this.btIncluirAutDownXML.Name = "btIncluirAutDownXML";
            this.btIncluirAutDownXML.Size = new System.Drawing.Size(100, 34);
            this.btIncluirAutDownXML.TabIndex = 4;
            this.btIncluirAutDownXML.Text = "INCLUIR";
            this.btIncluirAutDownXML.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirAutDownXML.UseVisualStyleBackColor = false;
            this.btIncluirAutDownXML.Click += new System.EventHandler(this.BtIncluirAutDownXMLClick);

            this.dgvNroDocumento.AllowUserToAddRows = false;
            this.dgvNroDocumento.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvNroDocumento.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvNroDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNroDocumento.BackgroundColor = System.Drawing.Color.White;
            this.dgvNroDocumento.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvNroDocumento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNroDocumento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cpf_cnpj});
            this.dgvNroDocumento.Location = new System.Drawing.Point(8, 60);
            this.dgvNroDocumento.Margin = new System.Windows.Forms.Padding(4);
            this.dgvNroDocumento.MultiSelect = false;
            this.dgvNroDocumento.Name = "dgvNroDocumento";
            this.dgvNroDocumento.ReadOnly = true;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvNroDocumento.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvNroDocumento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNroDocumento.Size = new System.Drawing.Size(777, 360);
            this.dgvNroDocumento.TabIndex = 3;
            this.dgvNroDocumento.TabStop = false;

            this.cpf_cnpj.DataPropertyName = "Cpf_Cnpj";
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpf_cnpj.DefaultCellStyle = dataGridViewCellStyle9;
            this.cpf_cnpj.HeaderText = "CPF/CNPJ";
            this.cpf_cnpj.Name = "cpf_cnpj";
            this.cpf_cnpj.ReadOnly = true;
            this.cpf_cnpj.Width = 250;

            this.groupBox4.Controls.Add(this.btExcluirLacre);
            this.groupBox4.Controls.Add(this.btIncluirLacre);
            this.groupBox4.Controls.Add(this.dgvLacre);
            this.groupBox4.Controls.Add(this.txtNroLacre);
            this.groupBox4.Controls.Add(this.lbLacres);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(8, 115);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(500, 480);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Lacres";

            this.btExcluirLacre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirLacre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirLacre.FlatAppearance.BorderSize = 0;
            this.btExcluirLacre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirLacre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirLacre.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirLacre.Image")));
            this.btExcluirLacre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirLacre.Location = new System.Drawing.Point(116, 432);
            this.btExcluirLacre.Margin = new System.Windows.Forms.Padding(4);
            this.btExcluirLacre.Name = "btExcluirLacre";
            this.btExcluirLacre.Size = new System.Drawing.Size(97, 34);
            this.btExcluirLacre.TabIndex = 4;
            this.btExcluirLacre.Text = "EXCLUIR";
            this.btExcluirLacre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirLacre.UseVisualStyleBackColor = false;
            this.btExcluirLacre.Click += new System.EventHandler(this.BtExcluirLacreClick);

            this.btIncluirLacre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirLacre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirLacre.FlatAppearance.BorderSize = 0;
            this.btIncluirLacre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirLacre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirLacre.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirLacre.Image")));
            this.btIncluirLacre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirLacre.Location = new System.Drawing.Point(8, 432);
            this.btIncluirLacre.Margin = new System.Windows.Forms.Padding(4);
            this.btIncluirLacre.Name = "btIncluirLacre";
            this.btIncluirLacre.Size = new System.Drawing.Size(100, 34);
            this.btIncluirLacre.TabIndex = 3;
            this.btIncluirLacre.Text = "INCLUIR";
            this.btIncluirLacre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirLacre.UseVisualStyleBackColor = false;
            this.btIncluirLacre.Click += new System.EventHandler(this.BtIncluirLacreClick);

            this.dgvLacre.AllowUserToAddRows = false;
            this.dgvLacre.AllowUserToDeleteRows = false;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvLacre.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvLacre.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLacre.BackgroundColor = System.Drawing.Color.White;
            this.dgvLacre.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLacre.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLacre.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nLacre});
            this.dgvLacre.Location = new System.Drawing.Point(8, 60);
            this.dgvLacre.Margin = new System.Windows.Forms.Padding(4);
            this.dgvLacre.MultiSelect = false;
            this.dgvLacre.Name = "dgvLacre";
            this.dgvLacre.ReadOnly = true;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvLacre.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvLacre.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLacre.Size = new System.Drawing.Size(484, 360);
            this.dgvLacre.TabIndex = 2;
            this.dgvLacre.TabStop = false;

            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nLacre.DefaultCellStyle = dataGridViewCellStyle12;
            this.nLacre.HeaderText = "Número do Lacre";
            this.nLacre.Name = "nLacre";
            this.nLacre.ReadOnly = true;
            this.nLacre.Width = 300;

            this.txtNroLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNroLacre.Location = new System.Drawing.Point(69, 27);
            this.txtNroLacre.Margin = new System.Windows.Forms.Padding(4);
            this.txtNroLacre.MaxLength = 20;
            this.txtNroLacre.Name = "txtNroLacre";
            this.txtNroLacre.Size = new System.Drawing.Size(200, 23);
            this.txtNroLacre.TabIndex = 0;

            this.lbLacres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbLacres.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLacres.Location = new System.Drawing.Point(5, 30);
            this.lbLacres.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLacres.Name = "lbLacres";
            this.lbLacres.Size = new System.Drawing.Size(60, 20);
            this.lbLacres.TabIndex = 1;
            this.lbLacres.Text = "Lacre";
            this.lbLacres.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.gbTotais.Controls.Add(this.txtVlrTotalMercdTransp);
            this.gbTotais.Controls.Add(this.cbCodMedida);
            this.gbTotais.Controls.Add(this.txtPBTMercTrans);
            this.gbTotais.Controls.Add(this.txtTotalNFe);
            this.gbTotais.Controls.Add(this.lbPesoBrutoTotCarga);
            this.gbTotais.Controls.Add(this.lbCodMedida);
            this.gbTotais.Controls.Add(this.lbValorTotal);
            this.gbTotais.Controls.Add(this.lbTotalNFe);
            this.gbTotais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbTotais.Location = new System.Drawing.Point(8, 7);
            this.gbTotais.Margin = new System.Windows.Forms.Padding(4);
            this.gbTotais.Name = "gbTotais";
            this.gbTotais.Padding = new System.Windows.Forms.Padding(4);
            this.gbTotais.Size = new System.Drawing.Size(1301, 100);
            this.gbTotais.TabIndex = 0;
            this.gbTotais.TabStop = false;
            this.gbTotais.Text = "Totalizadores";

            this.txtVlrTotalMercdTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtVlrTotalMercdTransp.Location = new System.Drawing.Point(434, 27);
            this.txtVlrTotalMercdTransp.Margin = new System.Windows.Forms.Padding(4);
            this.txtVlrTotalMercdTransp.Name = "txtVlrTotalMercdTransp";
            this.txtVlrTotalMercdTransp.ReadOnly = true;
            this.txtVlrTotalMercdTransp.Size = new System.Drawing.Size(130, 23);
            this.txtVlrTotalMercdTransp.TabIndex = 1;
            this.txtVlrTotalMercdTransp.TabStop = false;
            this.txtVlrTotalMercdTransp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.cbCodMedida.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbCodMedida.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCodMedida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodMedida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbCodMedida.FormattingEnabled = true;
            this.cbCodMedida.Location = new System.Drawing.Point(694, 27);
            this.cbCodMedida.Margin = new System.Windows.Forms.Padding(4);
            this.cbCodMedida.Name = "cbCodMedida";
            this.cbCodMedida.Size = new System.Drawing.Size(80, 24);
            this.cbCodMedida.TabIndex = 2;
            this.cbCodMedida.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.txtPBTMercTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtPBTMercTrans.Location = new System.Drawing.Point(959, 27);
            this.txtPBTMercTrans.Margin = new System.Windows.Forms.Padding(4);
            this.txtPBTMercTrans.MaxLength = 15;
            this.txtPBTMercTrans.Name = "txtPBTMercTrans";
            this.txtPBTMercTrans.Size = new System.Drawing.Size(130, 23);
            this.txtPBTMercTrans.TabIndex = 3;
            this.txtPBTMercTrans.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPBTMercTrans.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.txtTotalNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtTotalNFe.Location = new System.Drawing.Point(159, 27);
            this.txtTotalNFe.Margin = new System.Windows.Forms.Padding(4);
            this.txtTotalNFe.Name = "txtTotalNFe";
            this.txtTotalNFe.ReadOnly = true;
            this.txtTotalNFe.Size = new System.Drawing.Size(80, 23);
            this.txtTotalNFe.TabIndex = 0;
            this.txtTotalNFe.TabStop = false;
            this.txtTotalNFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lbPesoBrutoTotCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbPesoBrutoTotCarga.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPesoBrutoTotCarga.Location = new System.Drawing.Point(781, 30);
            this.lbPesoBrutoTotCarga.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbPesoBrutoTotCarga.Name = "lbPesoBrutoTotCarga";
            this.lbPesoBrutoTotCarga.Size = new System.Drawing.Size(174, 20);
            this.lbPesoBrutoTotCarga.TabIndex = 7;
            this.lbPesoBrutoTotCarga.Text = "Peso Bruto Total Carga";
            this.lbPesoBrutoTotCarga.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lbCodMedida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCodMedida.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCodMedida.Location = new System.Drawing.Point(576, 30);
            this.lbCodMedida.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCodMedida.Name = "lbCodMedida";
            this.lbCodMedida.Size = new System.Drawing.Size(114, 20);
            this.lbCodMedida.TabIndex = 6;
            this.lbCodMedida.Text = "Unidade Medida";
            this.lbCodMedida.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lbValorTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbValorTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbValorTotal.Location = new System.Drawing.Point(246, 30);
            this.lbValorTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbValorTotal.Name = "lbValorTotal";
            this.lbValorTotal.Size = new System.Drawing.Size(184, 20);
            this.lbValorTotal.TabIndex = 5;
            this.lbValorTotal.Text = "Valor Total da Mercadoria";
            this.lbValorTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lbTotalNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbTotalNFe.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalNFe.Location = new System.Drawing.Point(5, 30);
            this.lbTotalNFe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTotalNFe.Name = "lbTotalNFe";
            this.lbTotalNFe.Size = new System.Drawing.Size(150, 20);
            this.lbTotalNFe.TabIndex = 4;
            this.lbTotalNFe.Text = "Qtde. Documentos";
            this.lbTotalNFe.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.tbpInformacoesAdicionais.AutoScroll = true;
            this.tbpInformacoesAdicionais.BackColor = System.Drawing.Color.White;
            this.tbpInformacoesAdicionais.Controls.Add(this.gbInfCpl);
            this.tbpInformacoesAdicionais.Controls.Add(this.gbInfAdFisco);
            this.tbpInformacoesAdicionais.Location = new System.Drawing.Point(4, 26);
            this.tbpInformacoesAdicionais.Margin = new System.Windows.Forms.Padding(4);
            this.tbpInformacoesAdicionais.Name = "tbpInformacoesAdicionais";
            this.tbpInformacoesAdicionais.Padding = new System.Windows.Forms.Padding(4);
            this.tbpInformacoesAdicionais.Size = new System.Drawing.Size(1323, 678);
            this.tbpInformacoesAdicionais.TabIndex = 7;
            this.tbpInformacoesAdicionais.Text = "Informações Adicionais";

            this.gbInfCpl.Controls.Add(this.txtInfoCPL);
            this.gbInfCpl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbInfCpl.Location = new System.Drawing.Point(8, 215);
            this.gbInfCpl.Margin = new System.Windows.Forms.Padding(4);
            this.gbInfCpl.Name = "gbInfCpl";
            this.gbInfCpl.Padding = new System.Windows.Forms.Padding(4);
            this.gbInfCpl.Size = new System.Drawing.Size(1301, 300);
            this.gbInfCpl.TabIndex = 1;
            this.gbInfCpl.TabStop = false;
            this.gbInfCpl.Text = "Informações Complementares de Interesse do Contribuinte";

            this.txtInfoCPL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtInfoCPL.Location = new System.Drawing.Point(8, 23);
            this.txtInfoCPL.Margin = new System.Windows.Forms.Padding(4);
            this.txtInfoCPL.MaxLength = 5000;
            this.txtInfoCPL.Multiline = true;
            this.txtInfoCPL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfoCPL.Name = "txtInfoCPL";
            this.txtInfoCPL.Size = new System.Drawing.Size(1285, 265);
            this.txtInfoCPL.TabIndex = 0;
            this.txtInfoCPL.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.gbInfAdFisco.Controls.Add(this.txtInfoAdicionais);
            this.gbInfAdFisco.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbInfAdFisco.Location = new System.Drawing.Point(8, 7);
            this.gbInfAdFisco.Margin = new System.Windows.Forms.Padding(4);
            this.gbInfAdFisco.Name = "gbInfAdFisco";
            this.gbInfAdFisco.Padding = new System.Windows.Forms.Padding(4);
            this.gbInfAdFisco.Size = new System.Drawing.Size(1301, 200);
            this.gbInfAdFisco.TabIndex = 0;
            this.gbInfAdFisco.TabStop = false;
            this.gbInfAdFisco.Text = "Informações Adicionais de Interesse do Fisco";

            this.txtInfoAdicionais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtInfoAdicionais.Location = new System.Drawing.Point(8, 23);
            this.txtInfoAdicionais.Margin = new System.Windows.Forms.Padding(4);
            this.txtInfoAdicionais.MaxLength = 2000;
            this.txtInfoAdicionais.Multiline = true;
            this.txtInfoAdicionais.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfoAdicionais.Name = "txtInfoAdicionais";
            this.txtInfoAdicionais.Size = new System.Drawing.Size(1285, 165);
            this.txtInfoAdicionais.TabIndex = 0;
            this.txtInfoAdicionais.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.tbHistorico.AutoScroll = true;
            this.tbHistorico.BackColor = System.Drawing.Color.White;
            this.tbHistorico.Controls.Add(this.groupBox13);
            this.tbHistorico.Controls.Add(this.dgvHistorico);
            this.tbHistorico.Location = new System.Drawing.Point(4, 26);
            this.tbHistorico.Margin = new System.Windows.Forms.Padding(4);
            this.tbHistorico.Name = "tbHistorico";
            this.tbHistorico.Padding = new System.Windows.Forms.Padding(4);
            this.tbHistorico.Size = new System.Drawing.Size(1323, 678);
            this.tbHistorico.TabIndex = 10;
            this.tbHistorico.Text = "Histórico";

            this.groupBox13.Controls.Add(this.dgvRetornoSefaz);
            this.groupBox13.Location = new System.Drawing.Point(4, 416);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox13.Size = new System.Drawing.Size(1315, 250);
            this.groupBox13.TabIndex = 1;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Retorno SEFAZ";

            this.dgvRetornoSefaz.AllowUserToAddRows = false;
            this.dgvRetornoSefaz.AllowUserToDeleteRows = false;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvRetornoSefaz.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvRetornoSefaz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRetornoSefaz.BackgroundColor = System.Drawing.Color.White;
            this.dgvRetornoSefaz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRetornoSefaz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRetornoSefaz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3});
            this.dgvRetornoSefaz.Location = new System.Drawing.Point(8, 23);
            this.dgvRetornoSefaz.Margin = new System.Windows.Forms.Padding(4);
            this.dgvRetornoSefaz.MultiSelect = false;
            this.dgvRetornoSefaz.Name = "dgvRetornoSefaz";
            this.dgvRetornoSefaz.ReadOnly = true;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvRetornoSefaz.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvRetornoSefaz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRetornoSefaz.Size = new System.Drawing.Size(1299, 215);
            this.dgvRetornoSefaz.TabIndex = 0;
            this.dgvRetornoSefaz.TabStop = false;

            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn1.HeaderText = "Campo";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;

            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn3.HeaderText = "Valor";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 720;

            this.dgvHistorico.AllowUserToAddRows = false;
            this.dgvHistorico.AllowUserToDeleteRows = false;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvHistorico.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvHistorico.BackgroundColor = System.Drawing.Color.White;
            this.dgvHistorico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHistorico.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistorico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dHistorico,
            this.hHistorico,
            this.descricao,
            this.idmdfe,
            this.idHistorico});
            this.dgvHistorico.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvHistorico.Location = new System.Drawing.Point(4, 4);
            this.dgvHistorico.Margin = new System.Windows.Forms.Padding(4);
            this.dgvHistorico.MultiSelect = false;
            this.dgvHistorico.Name = "dgvHistorico";
            this.dgvHistorico.ReadOnly = true;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvHistorico.RowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvHistorico.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistorico.Size = new System.Drawing.Size(1315, 406);
            this.dgvHistorico.TabIndex = 0;
            this.dgvHistorico.TabStop = false;
            this.dgvHistorico.SelectionChanged += new System.EventHandler(this.DgvHistoricoSelectionChanged);

            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dHistorico.DefaultCellStyle = dataGridViewCellStyle19;
            this.dHistorico.HeaderText = "Data";
            this.dHistorico.Name = "dHistorico";
            this.dHistorico.ReadOnly = true;

            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hHistorico.DefaultCellStyle = dataGridViewCellStyle20;
            this.hHistorico.HeaderText = "Hora";
            this.hHistorico.Name = "hHistorico";
            this.hHistorico.ReadOnly = true;

            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descricao.DefaultCellStyle = dataGridViewCellStyle21;
            this.descricao.HeaderText = "Situação";
            this.descricao.Name = "descricao";
            this.descricao.ReadOnly = true;
            this.descricao.Width = 400;

            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.idmdfe.DefaultCellStyle = dataGridViewCellStyle22;
            this.idmdfe.HeaderText = "idmdfe";
            this.idmdfe.Name = "idmdfe";
            this.idmdfe.ReadOnly = true;
            this.idmdfe.Visible = false;

            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.idHistorico.DefaultCellStyle = dataGridViewCellStyle23;
            this.idHistorico.HeaderText = "idHistorico";
            this.idHistorico.Name = "idHistorico";
            this.idHistorico.ReadOnly = true;
            this.idHistorico.Visible = false;

            this.tbEventos.AutoScroll = true;
            this.tbEventos.BackColor = System.Drawing.Color.White;
            this.tbEventos.Controls.Add(this.groupBox14);
            this.tbEventos.Controls.Add(this.dgvEvento);
            this.tbEventos.Location = new System.Drawing.Point(4, 26);
            this.tbEventos.Margin = new System.Windows.Forms.Padding(4);
            this.tbEventos.Name = "tbEventos";
            this.tbEventos.Padding = new System.Windows.Forms.Padding(4);
            this.tbEventos.Size = new System.Drawing.Size(1323, 678);
            this.tbEventos.TabIndex = 11;
            this.tbEventos.Text = "Eventos";

            this.groupBox14.Controls.Add(this.dgvRetornoEvento);
            this.groupBox14.Location = new System.Drawing.Point(4, 416);
            this.groupBox14.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox14.Size = new System.Drawing.Size(1315, 250);
            this.groupBox14.TabIndex = 1;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Retorno do Evento";

            this.dgvRetornoEvento.AllowUserToAddRows = false;
            this.dgvRetornoEvento.AllowUserToDeleteRows = false;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvRetornoEvento.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvRetornoEvento.BackgroundColor = System.Drawing.Color.White;
            this.dgvRetornoEvento.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRetornoEvento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRetornoEvento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
		}
	}
}
