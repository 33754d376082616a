namespace EmissorMDFe
{
	public partial class frmEmiteMDFe
	{
		/// <summary>
		/// Lays out the end of the drivers' box, the tractor vehicle and the Reboque, CIOT, Contratante and Vale-pedágio tabs.
		/// </summary>
		private void InitializeComponentPart3()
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbCpfCondutor.Text = "CPF";
            this.lbCpfCondutor.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtNomeCondutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNomeCondutor.Location = new System.Drawing.Point(254, 20);
            this.txtNomeCondutor.Margin = new System.Windows.Forms.Padding(4);
            this.txtNomeCondutor.MaxLength = 60;
            this.txtNomeCondutor.Name = "txtNomeCondutor";
            this.txtNomeCondutor.Size = new System.Drawing.Size(405, 23);
            this.txtNomeCondutor.TabIndex = 1;

            this.lbNomeCondutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbNomeCondutor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNomeCondutor.Location = new System.Drawing.Point(186, 23);
            this.lbNomeCondutor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbNomeCondutor.Name = "lbNomeCondutor";
            this.lbNomeCondutor.Size = new System.Drawing.Size(64, 20);
            this.lbNomeCondutor.TabIndex = 6;
            this.lbNomeCondutor.Text = "Nome";
            this.lbNomeCondutor.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.gbVeiculoTracao.Controls.Add(this.txtCapacidadeM3);
            this.gbVeiculoTracao.Controls.Add(this.lbCapacidadeM3);
            this.gbVeiculoTracao.Controls.Add(this.txtRenavam);
            this.gbVeiculoTracao.Controls.Add(this.lbRenavam);
            this.gbVeiculoTracao.Controls.Add(this.txtCapacidade);
            this.gbVeiculoTracao.Controls.Add(this.lbCapacidade);
            this.gbVeiculoTracao.Controls.Add(this.txtTara);
            this.gbVeiculoTracao.Controls.Add(this.lbTara);
            this.gbVeiculoTracao.Controls.Add(this.cbTipoRodado);
            this.gbVeiculoTracao.Controls.Add(this.lblTipoRodado);
            this.gbVeiculoTracao.Controls.Add(this.cbTipoCarreceria);
            this.gbVeiculoTracao.Controls.Add(this.lbTipoCarroceria);
            this.gbVeiculoTracao.Controls.Add(this.cbUfVeiculoTracao);
            this.gbVeiculoTracao.Controls.Add(this.lbUfVeicTraca);
            this.gbVeiculoTracao.Controls.Add(this.txtPlaca);
            this.gbVeiculoTracao.Controls.Add(this.lbPlaca);
            this.gbVeiculoTracao.Controls.Add(this.txtCodigoInternoVeiculo);
            this.gbVeiculoTracao.Controls.Add(this.lbCodigoInternoVeiculo);
            this.gbVeiculoTracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbVeiculoTracao.Location = new System.Drawing.Point(13, 40);
            this.gbVeiculoTracao.Margin = new System.Windows.Forms.Padding(4);
            this.gbVeiculoTracao.Name = "gbVeiculoTracao";
            this.gbVeiculoTracao.Padding = new System.Windows.Forms.Padding(4);
            this.gbVeiculoTracao.Size = new System.Drawing.Size(1280, 88);
            this.gbVeiculoTracao.TabIndex = 2;
            this.gbVeiculoTracao.TabStop = false;
            this.gbVeiculoTracao.Text = "Veículo de Tração";

            this.txtCapacidadeM3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCapacidadeM3.Location = new System.Drawing.Point(579, 54);
            this.txtCapacidadeM3.Margin = new System.Windows.Forms.Padding(4);
            this.txtCapacidadeM3.MaxLength = 3;
            this.txtCapacidadeM3.Name = "txtCapacidadeM3";
            this.txtCapacidadeM3.Size = new System.Drawing.Size(80, 23);
            this.txtCapacidadeM3.TabIndex = 8;
            this.txtCapacidadeM3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCapacidadeM3.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtCapacidadeM3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.lbCapacidadeM3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCapacidadeM3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCapacidadeM3.Location = new System.Drawing.Point(461, 57);
            this.lbCapacidadeM3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCapacidadeM3.Name = "lbCapacidadeM3";
            this.lbCapacidadeM3.Size = new System.Drawing.Size(114, 20);
            this.lbCapacidadeM3.TabIndex = 17;
            this.lbCapacidadeM3.Text = "Capacidade (M3)";
            this.lbCapacidadeM3.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtRenavam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtRenavam.Location = new System.Drawing.Point(484, 22);
            this.txtRenavam.Margin = new System.Windows.Forms.Padding(4);
            this.txtRenavam.MaxLength = 11;
            this.txtRenavam.Name = "txtRenavam";
            this.txtRenavam.Size = new System.Drawing.Size(120, 23);
            this.txtRenavam.TabIndex = 2;
            this.txtRenavam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRenavam.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtRenavam.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.lbRenavam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbRenavam.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbRenavam.Location = new System.Drawing.Point(405, 25);
            this.lbRenavam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbRenavam.Name = "lbRenavam";
            this.lbRenavam.Size = new System.Drawing.Size(75, 20);
            this.lbRenavam.TabIndex = 12;
            this.lbRenavam.Text = "RENAVAM";
            this.lbRenavam.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtCapacidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCapacidade.Location = new System.Drawing.Point(354, 54);
            this.txtCapacidade.Margin = new System.Windows.Forms.Padding(4);
            this.txtCapacidade.MaxLength = 6;
            this.txtCapacidade.Name = "txtCapacidade";
            this.txtCapacidade.Size = new System.Drawing.Size(100, 23);
            this.txtCapacidade.TabIndex = 7;
            this.txtCapacidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCapacidade.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtCapacidade.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.lbCapacidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCapacidade.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCapacidade.Location = new System.Drawing.Point(236, 57);
            this.lbCapacidade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCapacidade.Name = "lbCapacidade";
            this.lbCapacidade.Size = new System.Drawing.Size(114, 20);
            this.lbCapacidade.TabIndex = 16;
            this.lbCapacidade.Text = "Capacidade (KG)";
            this.lbCapacidade.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtTara.Location = new System.Drawing.Point(119, 54);
            this.txtTara.Margin = new System.Windows.Forms.Padding(4);
            this.txtTara.MaxLength = 6;
            this.txtTara.Name = "txtTara";
            this.txtTara.Size = new System.Drawing.Size(100, 23);
            this.txtTara.TabIndex = 6;
            this.txtTara.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTara.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtTara.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.lbTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbTara.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTara.Location = new System.Drawing.Point(5, 57);
            this.lbTara.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTara.Name = "lbTara";
            this.lbTara.Size = new System.Drawing.Size(110, 20);
            this.lbTara.TabIndex = 15;
            this.lbTara.Text = "Tara (KG)";
            this.lbTara.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.cbTipoRodado.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbTipoRodado.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTipoRodado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoRodado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbTipoRodado.FormattingEnabled = true;
            this.cbTipoRodado.Location = new System.Drawing.Point(839, 22);
            this.cbTipoRodado.Margin = new System.Windows.Forms.Padding(4);
            this.cbTipoRodado.Name = "cbTipoRodado";
            this.cbTipoRodado.Size = new System.Drawing.Size(160, 24);
            this.cbTipoRodado.TabIndex = 4;
            this.cbTipoRodado.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lblTipoRodado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblTipoRodado.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTipoRodado.Location = new System.Drawing.Point(731, 25);
            this.lblTipoRodado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipoRodado.Name = "lblTipoRodado";
            this.lblTipoRodado.Size = new System.Drawing.Size(104, 20);
            this.lblTipoRodado.TabIndex = 14;
            this.lblTipoRodado.Text = "Tipo Rodado";
            this.lblTipoRodado.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.cbTipoCarreceria.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbTipoCarreceria.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTipoCarreceria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCarreceria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbTipoCarreceria.FormattingEnabled = true;
            this.cbTipoCarreceria.Location = new System.Drawing.Point(1129, 22);
            this.cbTipoCarreceria.Margin = new System.Windows.Forms.Padding(4);
            this.cbTipoCarreceria.Name = "cbTipoCarreceria";
            this.cbTipoCarreceria.Size = new System.Drawing.Size(140, 24);
            this.cbTipoCarreceria.TabIndex = 5;
            this.cbTipoCarreceria.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lbTipoCarroceria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbTipoCarroceria.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTipoCarroceria.Location = new System.Drawing.Point(1006, 25);
            this.lbTipoCarroceria.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTipoCarroceria.Name = "lbTipoCarroceria";
            this.lbTipoCarroceria.Size = new System.Drawing.Size(119, 20);
            this.lbTipoCarroceria.TabIndex = 13;
            this.lbTipoCarroceria.Text = "Tipo Carroceria";
            this.lbTipoCarroceria.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.cbUfVeiculoTracao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbUfVeiculoTracao.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbUfVeiculoTracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUfVeiculoTracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbUfVeiculoTracao.FormattingEnabled = true;
            this.cbUfVeiculoTracao.Location = new System.Drawing.Point(649, 22);
            this.cbUfVeiculoTracao.Margin = new System.Windows.Forms.Padding(4);
            this.cbUfVeiculoTracao.Name = "cbUfVeiculoTracao";
            this.cbUfVeiculoTracao.Size = new System.Drawing.Size(71, 24);
            this.cbUfVeiculoTracao.TabIndex = 3;
            this.cbUfVeiculoTracao.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lbUfVeicTraca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbUfVeicTraca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbUfVeicTraca.Location = new System.Drawing.Point(615, 25);
            this.lbUfVeicTraca.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbUfVeicTraca.Name = "lbUfVeicTraca";
            this.lbUfVeicTraca.Size = new System.Drawing.Size(30, 20);
            this.lbUfVeicTraca.TabIndex = 11;
            this.lbUfVeicTraca.Text = "UF";
            this.lbUfVeicTraca.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtPlaca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtPlaca.Location = new System.Drawing.Point(304, 22);
            this.txtPlaca.Margin = new System.Windows.Forms.Padding(4);
            this.txtPlaca.MaxLength = 7;
            this.txtPlaca.Name = "txtPlaca";
            this.txtPlaca.Size = new System.Drawing.Size(90, 23);
            this.txtPlaca.TabIndex = 1;
            this.txtPlaca.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPlaca.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lbPlaca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbPlaca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPlaca.Location = new System.Drawing.Point(250, 25);
            this.lbPlaca.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbPlaca.Name = "lbPlaca";
            this.lbPlaca.Size = new System.Drawing.Size(50, 20);
            this.lbPlaca.TabIndex = 10;
            this.lbPlaca.Text = "Placa";
            this.lbPlaca.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtCodigoInternoVeiculo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCodigoInternoVeiculo.Location = new System.Drawing.Point(119, 22);
            this.txtCodigoInternoVeiculo.Margin = new System.Windows.Forms.Padding(4);
            this.txtCodigoInternoVeiculo.MaxLength = 10;
            this.txtCodigoInternoVeiculo.Name = "txtCodigoInternoVeiculo";
            this.txtCodigoInternoVeiculo.Size = new System.Drawing.Size(120, 23);
            this.txtCodigoInternoVeiculo.TabIndex = 0;
            this.txtCodigoInternoVeiculo.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);

            this.lbCodigoInternoVeiculo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCodigoInternoVeiculo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCodigoInternoVeiculo.Location = new System.Drawing.Point(5, 25);
            this.lbCodigoInternoVeiculo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCodigoInternoVeiculo.Name = "lbCodigoInternoVeiculo";
            this.lbCodigoInternoVeiculo.Size = new System.Drawing.Size(110, 20);
            this.lbCodigoInternoVeiculo.TabIndex = 9;
            this.lbCodigoInternoVeiculo.Text = "Código Interno";
            this.lbCodigoInternoVeiculo.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtRntrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtRntrc.Location = new System.Drawing.Point(69, 10);
            this.txtRntrc.Margin = new System.Windows.Forms.Padding(4);
            this.txtRntrc.MaxLength = 8;
            this.txtRntrc.Name = "txtRntrc";
            this.txtRntrc.Size = new System.Drawing.Size(85, 23);
            this.txtRntrc.TabIndex = 0;
            this.txtRntrc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRntrc.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtRntrc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.lbRntrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbRntrc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbRntrc.Location = new System.Drawing.Point(5, 13);
            this.lbRntrc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbRntrc.Name = "lbRntrc";
            this.lbRntrc.Size = new System.Drawing.Size(60, 20);
            this.lbRntrc.TabIndex = 10;
            this.lbRntrc.Text = "RNTRC";
            this.lbRntrc.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.tbpReboque.AutoScroll = true;
            this.tbpReboque.BackColor = System.Drawing.Color.White;
            this.tbpReboque.Controls.Add(this.groupBox9);
            this.tbpReboque.Location = new System.Drawing.Point(4, 25);
            this.tbpReboque.Margin = new System.Windows.Forms.Padding(4);
            this.tbpReboque.Name = "tbpReboque";
            this.tbpReboque.Padding = new System.Windows.Forms.Padding(4);
            this.tbpReboque.Size = new System.Drawing.Size(1304, 627);
            this.tbpReboque.TabIndex = 1;
            this.tbpReboque.Text = "Reboque";

            this.groupBox9.Controls.Add(this.btEditarReboque);
            this.groupBox9.Controls.Add(this.btExcluirReboque);
            this.groupBox9.Controls.Add(this.btIncluirReboque);
            this.groupBox9.Controls.Add(this.dgvReboque);
            this.groupBox9.Location = new System.Drawing.Point(8, 7);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox9.Size = new System.Drawing.Size(1280, 598);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Veículos Reboque (3 no Máximo)";

            this.btEditarReboque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btEditarReboque.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditarReboque.FlatAppearance.BorderSize = 0;
            this.btEditarReboque.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEditarReboque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btEditarReboque.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btEditarReboque.Image = ((System.Drawing.Image)(resources.GetObject("btEditarReboque.Image")));
            this.btEditarReboque.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEditarReboque.Location = new System.Drawing.Point(116, 540);
            this.btEditarReboque.Margin = new System.Windows.Forms.Padding(4);
            this.btEditarReboque.Name = "btEditarReboque";
            this.btEditarReboque.Size = new System.Drawing.Size(103, 34);
            this.btEditarReboque.TabIndex = 2;
            this.btEditarReboque.Text = "EDITAR";
            this.btEditarReboque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btEditarReboque.UseVisualStyleBackColor = false;
            this.btEditarReboque.Click += new System.EventHandler(this.BtEditarReboqueClick);

            this.btExcluirReboque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirReboque.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirReboque.FlatAppearance.BorderSize = 0;
            this.btExcluirReboque.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirReboque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirReboque.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirReboque.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirReboque.Image")));
            this.btExcluirReboque.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirReboque.Location = new System.Drawing.Point(227, 540);
            this.btExcluirReboque.Margin = new System.Windows.Forms.Padding(4);
            this.btExcluirReboque.Name = "btExcluirReboque";
            this.btExcluirReboque.Size = new System.Drawing.Size(97, 34);
            this.btExcluirReboque.TabIndex = 3;
            this.btExcluirReboque.Text = "EXCLUIR";
            this.btExcluirReboque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirReboque.UseVisualStyleBackColor = false;
            this.btExcluirReboque.Click += new System.EventHandler(this.BtExcluirReboqueClick);

            this.btIncluirReboque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirReboque.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirReboque.FlatAppearance.BorderSize = 0;
            this.btIncluirReboque.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirReboque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirReboque.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirReboque.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirReboque.Image")));
            this.btIncluirReboque.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirReboque.Location = new System.Drawing.Point(8, 540);
            this.btIncluirReboque.Margin = new System.Windows.Forms.Padding(4);
            this.btIncluirReboque.Name = "btIncluirReboque";
            this.btIncluirReboque.Size = new System.Drawing.Size(100, 34);
            this.btIncluirReboque.TabIndex = 1;
            this.btIncluirReboque.Text = "INCLUIR";
            this.btIncluirReboque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirReboque.UseVisualStyleBackColor = false;
            this.btIncluirReboque.Click += new System.EventHandler(this.BtIncluirReboqueClick);

            this.dgvReboque.AllowUserToAddRows = false;
            this.dgvReboque.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvReboque.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReboque.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvReboque.BackgroundColor = System.Drawing.Color.White;
            this.dgvReboque.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvReboque.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReboque.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodInterno,
            this.Placa,
            this.Renavam,
            this.TipCar,
            this.UFLicenc,
            this.Tara,
            this.CapKg,
            this.Capm3,
            this.Propriedade,
            this.RNTRC,
            this.NomeProp,
            this.CPF_CNPJ_Prop,
            this.InscEstadual,
            this.UF_Prop,
            this.TipProp,
            this.Seq});
            this.dgvReboque.Location = new System.Drawing.Point(8, 23);
            this.dgvReboque.Margin = new System.Windows.Forms.Padding(4);
            this.dgvReboque.MultiSelect = false;
            this.dgvReboque.Name = "dgvReboque";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvReboque.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReboque.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvReboque.Size = new System.Drawing.Size(1264, 505);
            this.dgvReboque.TabIndex = 0;

            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CodInterno.DefaultCellStyle = dataGridViewCellStyle3;
            this.CodInterno.HeaderText = "Cód. Interno";
            this.CodInterno.MaxInputLength = 10;
            this.CodInterno.Name = "CodInterno";
            this.CodInterno.Width = 90;

            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Placa.DefaultCellStyle = dataGridViewCellStyle4;
            this.Placa.HeaderText = "Placa";
            this.Placa.MaxInputLength = 7;
            this.Placa.Name = "Placa";
            this.Placa.Width = 80;

            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Renavam.DefaultCellStyle = dataGridViewCellStyle5;
            this.Renavam.HeaderText = "RENAVAM";
            this.Renavam.MaxInputLength = 11;
            this.Renavam.Name = "Renavam";
            this.Renavam.Width = 100;

            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipCar.DefaultCellStyle = dataGridViewCellStyle6;
            this.TipCar.HeaderText = "Tipo Carroceria";
            this.TipCar.Name = "TipCar";
            this.TipCar.Width = 120;

            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UFLicenc.DefaultCellStyle = dataGridViewCellStyle7;
            this.UFLicenc.HeaderText = "UF Licenc.";
            this.UFLicenc.MaxInputLength = 2;
            this.UFLicenc.Name = "UFLicenc";
            this.UFLicenc.Width = 60;

            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tara.DefaultCellStyle = dataGridViewCellStyle8;
            this.Tara.HeaderText = "Tara (KG)";
            this.Tara.MaxInputLength = 6;
            this.Tara.Name = "Tara";
            this.Tara.Width = 70;

            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CapKg.DefaultCellStyle = dataGridViewCellStyle9;
            this.CapKg.HeaderText = "Cap. (KG)";
            this.CapKg.MaxInputLength = 6;
            this.CapKg.Name = "CapKg";
            this.CapKg.Width = 70;

            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Capm3.DefaultCellStyle = dataGridViewCellStyle10;
            this.Capm3.HeaderText = "Cap. (M3)";
            this.Capm3.MaxInputLength = 3;
            this.Capm3.Name = "Capm3";
            this.Capm3.Width = 70;

            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Propriedade.DefaultCellStyle = dataGridViewCellStyle11;
            this.Propriedade.HeaderText = "Propriedade";
            this.Propriedade.Name = "Propriedade";
            this.Propriedade.ReadOnly = true;
            this.Propriedade.Width = 80;

            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RNTRC.DefaultCellStyle = dataGridViewCellStyle12;
            this.RNTRC.HeaderText = "RNTRC Prop.";
            this.RNTRC.MaxInputLength = 8;
            this.RNTRC.Name = "RNTRC";
            this.RNTRC.Width = 80;

            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NomeProp.DefaultCellStyle = dataGridViewCellStyle13;
            this.NomeProp.HeaderText = "Nome Proprietário";
            this.NomeProp.MaxInputLength = 60;
            this.NomeProp.Name = "NomeProp";
            this.NomeProp.Width = 200;

            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CPF_CNPJ_Prop.DefaultCellStyle = dataGridViewCellStyle14;
            this.CPF_CNPJ_Prop.HeaderText = "CPF/CNPJ Prop.";
            this.CPF_CNPJ_Prop.MaxInputLength = 14;
            this.CPF_CNPJ_Prop.Name = "CPF_CNPJ_Prop";
            this.CPF_CNPJ_Prop.Width = 120;

            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InscEstadual.DefaultCellStyle = dataGridViewCellStyle15;
            this.InscEstadual.HeaderText = "IE Prop.";
            this.InscEstadual.MaxInputLength = 14;
            this.InscEstadual.Name = "InscEstadual";
            this.InscEstadual.Width = 100;

            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UF_Prop.DefaultCellStyle = dataGridViewCellStyle16;
            this.UF_Prop.HeaderText = "UF Prop.";
            this.UF_Prop.MaxInputLength = 2;
            this.UF_Prop.Name = "UF_Prop";
            this.UF_Prop.Width = 60;

            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipProp.DefaultCellStyle = dataGridViewCellStyle17;
            this.TipProp.HeaderText = "Tipo Proprietário";
            this.TipProp.Name = "TipProp";
            this.TipProp.Width = 120;

            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seq.DefaultCellStyle = dataGridViewCellStyle18;
            this.Seq.HeaderText = "Seq";
            this.Seq.Name = "Seq";
            this.Seq.ReadOnly = true;
            this.Seq.Visible = false;

            this.tbpCIOT.AutoScroll = true;
            this.tbpCIOT.BackColor = System.Drawing.Color.White;
            this.tbpCIOT.Controls.Add(this.groupBox5);
            this.tbpCIOT.Controls.Add(this.groupBox6);
            this.tbpCIOT.Location = new System.Drawing.Point(4, 25);
            this.tbpCIOT.Margin = new System.Windows.Forms.Padding(4);
            this.tbpCIOT.Name = "tbpCIOT";
            this.tbpCIOT.Padding = new System.Windows.Forms.Padding(4);
            this.tbpCIOT.Size = new System.Drawing.Size(1304, 627);
            this.tbpCIOT.TabIndex = 2;
            this.tbpCIOT.Text = "CIOT";

            this.groupBox5.Controls.Add(this.dgvCIOT);
            this.groupBox5.Controls.Add(this.btExcluirCIOT);
            this.groupBox5.Controls.Add(this.btIncluirCIOT);
            this.groupBox5.Location = new System.Drawing.Point(8, 105);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(1280, 490);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Informações do CIOT";

            this.dgvCIOT.AllowUserToAddRows = false;
            this.dgvCIOT.AllowUserToDeleteRows = false;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvCIOT.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvCIOT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCIOT.BackgroundColor = System.Drawing.Color.White;
            this.dgvCIOT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCIOT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCIOT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CIOT,
            this.CPF_CNPJ_CIOT,
            this.Seq_CIOT});
            this.dgvCIOT.Location = new System.Drawing.Point(8, 23);
            this.dgvCIOT.Margin = new System.Windows.Forms.Padding(4);
            this.dgvCIOT.MultiSelect = false;
            this.dgvCIOT.Name = "dgvCIOT";
            this.dgvCIOT.ReadOnly = true;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCIOT.RowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvCIOT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCIOT.Size = new System.Drawing.Size(1264, 400);
            this.dgvCIOT.TabIndex = 0;
            this.dgvCIOT.TabStop = false;

            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CIOT.DefaultCellStyle = dataGridViewCellStyle21;
            this.CIOT.HeaderText = "CIOT";
            this.CIOT.Name = "CIOT";
            this.CIOT.ReadOnly = true;
            this.CIOT.Width = 200;

            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CPF_CNPJ_CIOT.DefaultCellStyle = dataGridViewCellStyle22;
            this.CPF_CNPJ_CIOT.HeaderText = "CPF/CNPJ";
            this.CPF_CNPJ_CIOT.Name = "CPF_CNPJ_CIOT";
            this.CPF_CNPJ_CIOT.ReadOnly = true;
            this.CPF_CNPJ_CIOT.Width = 200;

            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seq_CIOT.DefaultCellStyle = dataGridViewCellStyle23;
            this.Seq_CIOT.HeaderText = "Seq";
            this.Seq_CIOT.Name = "Seq_CIOT";
            this.Seq_CIOT.ReadOnly = true;
            this.Seq_CIOT.Visible = false;

            this.btExcluirCIOT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirCIOT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirCIOT.FlatAppearance.BorderSize = 0;
            this.btExcluirCIOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirCIOT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirCIOT.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirCIOT.Image")));
            this.btExcluirCIOT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirCIOT.Location = new System.Drawing.Point(116, 440);
            this.btExcluirCIOT.Margin = new System.Windows.Forms.Padding(4);
            this.btExcluirCIOT.Name = "btExcluirCIOT";
            this.btExcluirCIOT.Size = new System.Drawing.Size(97, 34);
            this.btExcluirCIOT.TabIndex = 2;
            this.btExcluirCIOT.Text = "EXCLUIR";
            this.btExcluirCIOT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirCIOT.UseVisualStyleBackColor = false;
            this.btExcluirCIOT.Click += new System.EventHandler(this.BtExcluirCIOTClick);

            this.btIncluirCIOT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirCIOT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirCIOT.FlatAppearance.BorderSize = 0;
            this.btIncluirCIOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirCIOT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirCIOT.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirCIOT.Image")));
            this.btIncluirCIOT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirCIOT.Location = new System.Drawing.Point(8, 440);
            this.btIncluirCIOT.Margin = new System.Windows.Forms.Padding(4);
            this.btIncluirCIOT.Name = "btIncluirCIOT";
            this.btIncluirCIOT.Size = new System.Drawing.Size(100, 34);
            this.btIncluirCIOT.TabIndex = 1;
            this.btIncluirCIOT.Text = "INCLUIR";
            this.btIncluirCIOT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirCIOT.UseVisualStyleBackColor = false;
            this.btIncluirCIOT.Click += new System.EventHandler(this.BtIncluirCIOTClick);

            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.txtCIOT2);
            this.groupBox6.Controls.Add(this.lbCIOT);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(8, 7);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox6.Size = new System.Drawing.Size(1280, 90);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "CIOT";

            this.groupBox8.Controls.Add(this.mktCNPJ_CIOT);
            this.groupBox8.Controls.Add(this.mktCPF_CIOT);
            this.groupBox8.Controls.Add(this.rbCPFCIOT);
            this.groupBox8.Controls.Add(this.rbCNPJCIOT);
            this.groupBox8.Location = new System.Drawing.Point(230, 15);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox8.Size = new System.Drawing.Size(420, 65);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Responsável pela geração do CIOT";

            this.mktCNPJ_CIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.mktCNPJ_CIOT.Location = new System.Drawing.Point(170, 27);
            this.mktCNPJ_CIOT.Margin = new System.Windows.Forms.Padding(4);
            this.mktCNPJ_CIOT.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJ_CIOT.Name = "mktCNPJ_CIOT";
            this.mktCNPJ_CIOT.Size = new System.Drawing.Size(150, 23);
            this.mktCNPJ_CIOT.TabIndex = 2;
            this.mktCNPJ_CIOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mktCNPJ_CIOT.Visible = false;

            this.mktCPF_CIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.mktCPF_CIOT.Location = new System.Drawing.Point(170, 27);
            this.mktCPF_CIOT.Margin = new System.Windows.Forms.Padding(4);
            this.mktCPF_CIOT.Mask = "000\\.000\\.000-00";
            this.mktCPF_CIOT.Name = "mktCPF_CIOT";
            this.mktCPF_CIOT.Size = new System.Drawing.Size(120, 23);
            this.mktCPF_CIOT.TabIndex = 2;
            this.mktCPF_CIOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.rbCPFCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCPFCIOT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCPFCIOT.Location = new System.Drawing.Point(20, 27);
            this.rbCPFCIOT.Margin = new System.Windows.Forms.Padding(4);
            this.rbCPFCIOT.Name = "rbCPFCIOT";
            this.rbCPFCIOT.Size = new System.Drawing.Size(60, 23);
            this.rbCPFCIOT.TabIndex = 0;
            this.rbCPFCIOT.Checked = true;
            this.rbCPFCIOT.TabStop = true;
            this.rbCPFCIOT.Text = "CPF";
            this.rbCPFCIOT.UseVisualStyleBackColor = true;
            this.rbCPFCIOT.Click += new System.EventHandler(this.RbCpfCnpjClick);

            this.rbCNPJCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCNPJCIOT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCNPJCIOT.Location = new System.Drawing.Point(85, 27);
            this.rbCNPJCIOT.Margin = new System.Windows.Forms.Padding(4);
            this.rbCNPJCIOT.Name = "rbCNPJCIOT";
            this.rbCNPJCIOT.Size = new System.Drawing.Size(65, 23);
            this.rbCNPJCIOT.TabIndex = 1;
            this.rbCNPJCIOT.TabStop = true;
            this.rbCNPJCIOT.Text = "CNPJ";
            this.rbCNPJCIOT.UseVisualStyleBackColor = true;
            this.rbCNPJCIOT.Click += new System.EventHandler(this.RbCpfCnpjClick);

            this.txtCIOT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCIOT2.Location = new System.Drawing.Point(69, 37);
            this.txtCIOT2.Margin = new System.Windows.Forms.Padding(4);
            this.txtCIOT2.MaxLength = 12;
            this.txtCIOT2.Name = "txtCIOT2";
            this.txtCIOT2.Size = new System.Drawing.Size(140, 23);
            this.txtCIOT2.TabIndex = 0;
            this.txtCIOT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCIOT2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            this.lbCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCIOT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCIOT.Location = new System.Drawing.Point(5, 40);
            this.lbCIOT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCIOT.Name = "lbCIOT";
            this.lbCIOT.Size = new System.Drawing.Size(60, 20);
            this.lbCIOT.TabIndex = 2;
            this.lbCIOT.Text = "CIOT";
            this.lbCIOT.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.tbpContratante.AutoScroll = true;
            this.tbpContratante.BackColor = System.Drawing.Color.White;
            this.tbpContratante.Controls.Add(this.groupBox12);
            this.tbpContratante.Controls.Add(this.groupBox10);
            this.tbpContratante.Location = new System.Drawing.Point(4, 25);
            this.tbpContratante.Margin = new System.Windows.Forms.Padding(4);
            this.tbpContratante.Name = "tbpContratante";
            this.tbpContratante.Padding = new System.Windows.Forms.Padding(4);
            this.tbpContratante.Size = new System.Drawing.Size(1304, 627);
            this.tbpContratante.TabIndex = 3;
            this.tbpContratante.Text = "Contratante";

            this.groupBox12.Controls.Add(this.txtIdEstrangeiro);
            this.groupBox12.Controls.Add(this.lbIdEstrangeiro);
            this.groupBox12.Controls.Add(this.txtNomeContratante);
            this.groupBox12.Controls.Add(this.lbNomeContratante);
            this.groupBox12.Controls.Add(this.mktCNPJ_Contr);
            this.groupBox12.Controls.Add(this.mktCPF_Contr);
            this.groupBox12.Controls.Add(this.rbCPFContr);
            this.groupBox12.Controls.Add(this.rbCNPJContr);
            this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox12.Location = new System.Drawing.Point(8, 7);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox12.Size = new System.Drawing.Size(1280, 110);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Contratante";
            this.groupBox12.Enter += new System.EventHandler(this.GroupBox12Enter);

            this.txtIdEstrangeiro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtIdEstrangeiro.Location = new System.Drawing.Point(454, 27);
            this.txtIdEstrangeiro.Margin = new System.Windows.Forms.Padding(4);
            this.txtIdEstrangeiro.MaxLength = 20;
            this.txtIdEstrangeiro.Name = "txtIdEstrangeiro";
            this.txtIdEstrangeiro.Size = new System.Drawing.Size(200, 23);
            this.txtIdEstrangeiro.TabIndex = 4;

            this.lbIdEstrangeiro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbIdEstrangeiro.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbIdEstrangeiro.Location = new System.Drawing.Point(330, 30);
            this.lbIdEstrangeiro.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbIdEstrangeiro.Name = "lbIdEstrangeiro";
            this.lbIdEstrangeiro.Size = new System.Drawing.Size(120, 20);
            this.lbIdEstrangeiro.TabIndex = 7;
            this.lbIdEstrangeiro.Text = "ID Estrangeiro";
            this.lbIdEstrangeiro.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtNomeContratante.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNomeContratante.Location = new System.Drawing.Point(170, 67);
            this.txtNomeContratante.Margin = new System.Windows.Forms.Padding(4);
            this.txtNomeContratante.MaxLength = 60;
            this.txtNomeContratante.Name = "txtNomeContratante";
            this.txtNomeContratante.Size = new System.Drawing.Size(600, 23);
            this.txtNomeContratante.TabIndex = 5;

            this.lbNomeContratante.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbNomeContratante.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNomeContratante.Location = new System.Drawing.Point(106, 70);
            this.lbNomeContratante.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbNomeContratante.Name = "lbNomeContratante";
            this.lbNomeContratante.Size = new System.Drawing.Size(60, 20);
            this.lbNomeContratante.TabIndex = 6;
            this.lbNomeContratante.Text = "Nome";
            this.lbNomeContratante.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.mktCNPJ_Contr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.mktCNPJ_Contr.Location = new System.Drawing.Point(170, 27);
            this.mktCNPJ_Contr.Margin = new System.Windows.Forms.Padding(4);
            this.mktCNPJ_Contr.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJ_Contr.Name = "mktCNPJ_Contr";
            this.mktCNPJ_Contr.Size = new System.Drawing.Size(150, 23);
            this.mktCNPJ_Contr.TabIndex = 3;
            this.mktCNPJ_Contr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mktCNPJ_Contr.Visible = false;

            this.mktCPF_Contr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.mktCPF_Contr.Location = new System.Drawing.Point(170, 27);
            this.mktCPF_Contr.Margin = new System.Windows.Forms.Padding(4);
            this.mktCPF_Contr.Mask = "000\\.000\\.000-00";
            this.mktCPF_Contr.Name = "mktCPF_Contr";
            this.mktCPF_Contr.Size = new System.Drawing.Size(120, 23);
            this.mktCPF_Contr.TabIndex = 2;
            this.mktCPF_Contr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.rbCPFContr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCPFContr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCPFContr.Location = new System.Drawing.Point(20, 27);
            this.rbCPFContr.Margin = new System.Windows.Forms.Padding(4);
            this.rbCPFContr.Name = "rbCPFContr";
            this.rbCPFContr.Size = new System.Drawing.Size(60, 23);
            this.rbCPFContr.TabIndex = 0;
            this.rbCPFContr.Checked = true;
            this.rbCPFContr.TabStop = true;
            this.rbCPFContr.Text = "CPF";
            this.rbCPFContr.UseVisualStyleBackColor = true;
            this.rbCPFContr.Click += new System.EventHandler(this.RbCpfCnpjClick);

            this.rbCNPJContr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCNPJContr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCNPJContr.Location = new System.Drawing.Point(85, 27);
            this.rbCNPJContr.Margin = new System.Windows.Forms.Padding(4);
            this.rbCNPJContr.Name = "rbCNPJContr";
            this.rbCNPJContr.Size = new System.Drawing.Size(65, 23);
            this.rbCNPJContr.TabIndex = 1;
            this.rbCNPJContr.TabStop = true;
            this.rbCNPJContr.Text = "CNPJ";
            this.rbCNPJContr.UseVisualStyleBackColor = true;
            this.rbCNPJContr.Click += new System.EventHandler(this.RbCpfCnpjClick);

            this.groupBox10.Controls.Add(this.dgvContratante);
            this.groupBox10.Controls.Add(this.btExcluirContr);
            this.groupBox10.Controls.Add(this.btIncluirContr);
            this.groupBox10.Location = new System.Drawing.Point(8, 125);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox10.Size = new System.Drawing.Size(1280, 470);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Contratantes";

            this.dgvContratante.AllowUserToAddRows = false;
            this.dgvContratante.AllowUserToDeleteRows = false;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvContratante.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvContratante.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvContratante.BackgroundColor = System.Drawing.Color.White;
            this.dgvContratante.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvContratante.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContratante.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CPF_CNPJ_Contratante,
            this.Seq_Contratante,
            this.Nome_Con,
            this.ID_Estrang});
            this.dgvContratante.Location = new System.Drawing.Point(8, 23);
            this.dgvContratante.Margin = new System.Windows.Forms.Padding(4);
            this.dgvContratante.MultiSelect = false;
            this.dgvContratante.Name = "dgvContratante";
            this.dgvContratante.ReadOnly = true;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvContratante.RowsDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvContratante.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContratante.Size = new System.Drawing.Size(1264, 380);
            this.dgvContratante.TabIndex = 0;
            this.dgvContratante.TabStop = false;

            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CPF_CNPJ_Contratante.DefaultCellStyle = dataGridViewCellStyle26;
            this.CPF_CNPJ_Contratante.HeaderText = "CPF/CNPJ";
            this.CPF_CNPJ_Contratante.Name = "CPF_CNPJ_Contratante";
            this.CPF_CNPJ_Contratante.ReadOnly = true;
            this.CPF_CNPJ_Contratante.Width = 150;

            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seq_Contratante.DefaultCellStyle = dataGridViewCellStyle27;
            this.Seq_Contratante.HeaderText = "Seq";
            this.Seq_Contratante.Name = "Seq_Contratante";
            this.Seq_Contratante.ReadOnly = true;
            this.Seq_Contratante.Visible = false;

            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Nome_Con.DefaultCellStyle = dataGridViewCellStyle28;
            this.Nome_Con.HeaderText = "Nome";
            this.Nome_Con.Name = "Nome_Con";
            this.Nome_Con.ReadOnly = true;
            this.Nome_Con.Width = 400;

            dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ID_Estrang.DefaultCellStyle = dataGridViewCellStyle29;
            this.ID_Estrang.HeaderText = "ID Estrangeiro";
            this.ID_Estrang.Name = "ID_Estrang";
            this.ID_Estrang.ReadOnly = true;
            this.ID_Estrang.Width = 150;

            this.btExcluirContr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirContr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirContr.FlatAppearance.BorderSize = 0;
            this.btExcluirContr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirContr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirContr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirContr.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirContr.Image")));
            this.btExcluirContr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirContr.Location = new System.Drawing.Point(116, 420);
            this.btExcluirContr.Margin = new System.Windows.Forms.Padding(4);
            this.btExcluirContr.Name = "btExcluirContr";
            this.btExcluirContr.Size = new System.Drawing.Size(97, 34);
            this.btExcluirContr.TabIndex = 2;
            this.btExcluirContr.Text = "EXCLUIR";
            this.btExcluirContr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirContr.UseVisualStyleBackColor = false;
            this.btExcluirContr.Click += new System.EventHandler(this.BtExcluirContrClick);

            this.btIncluirContr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirContr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirContr.FlatAppearance.BorderSize = 0;
            this.btIncluirContr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirContr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirContr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirContr.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirContr.Image")));
            this.btIncluirContr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirContr.Location = new System.Drawing.Point(8, 420);
            this.btIncluirContr.Margin = new System.Windows.Forms.Padding(4);
            this.btIncluirContr.Name = "btIncluirContr";
            this.btIncluirContr.Size = new System.Drawing.Size(100, 34);
            this.btIncluirContr.TabIndex = 1;
            this.btIncluirContr.Text = "INCLUIR";
            this.btIncluirContr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirContr.UseVisualStyleBackColor = false;
            this.btIncluirContr.Click += new System.EventHandler(this.BtIncluirContrClick);

            this.tbpValePedagio.AutoScroll = true;
            this.tbpValePedagio.BackColor = System.Drawing.Color.White;
            this.tbpValePedagio.Controls.Add(this.groupBox11);
            this.tbpValePedagio.Location = new System.Drawing.Point(4, 25);
            this.tbpValePedagio.Margin = new System.Windows.Forms.Padding(4);
            this.tbpValePedagio.Name = "tbpValePedagio";
            this.tbpValePedagio.Padding = new System.Windows.Forms.Padding(4);
            this.tbpValePedagio.Size = new System.Drawing.Size(1304, 627);
            this.tbpValePedagio.TabIndex = 4;
            this.tbpValePedagio.Text = "Vale Pedágio";

            this.groupBox11.Controls.Add(this.btEditarVale);
            this.groupBox11.Controls.Add(this.dgvValePedagio);
            this.groupBox11.Controls.Add(this.btExcluirVale);
            this.groupBox11.Controls.Add(this.btIncluirVale);
            this.groupBox11.Location = new System.Drawing.Point(8, 7);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox11.Size = new System.Drawing.Size(1280, 598);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Informações do Vale Pedágio";

            this.btEditarVale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btEditarVale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditarVale.FlatAppearance.BorderSize = 0;
            this.btEditarVale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEditarVale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btEditarVale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btEditarVale.Image = ((System.Drawing.Image)(resources.GetObject("btEditarVale.Image")));
            this.btEditarVale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEditarVale.Location = new System.Drawing.Point(116, 475);
            this.btEditarVale.Margin = new System.Windows.Forms.Padding(4);
            this.btEditarVale.Name = "btEditarVale";
            this.btEditarVale.Size = new System.Drawing.Size(103, 34);
            this.btEditarVale.TabIndex = 9;
            this.btEditarVale.Text = "EDITAR";
            this.btEditarVale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btEditarVale.UseVisualStyleBackColor = false;
            this.btEditarVale.Click += new System.EventHandler(this.BtEditarValeClick);

            this.dgvValePedagio.AllowUserToAddRows = false;
            this.dgvValePedagio.AllowUserToDeleteRows = false;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvValePedagio.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle30;
            this.dgvValePedagio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvValePedagio.BackgroundColor = System.Drawing.Color.White;
            this.dgvValePedagio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvValePedagio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValePedagio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CNPJFornec,
            this.CPF_CNPJ_Pag,
            this.NumComprov,
            this.ValorVale,
            this.Seq_Vale});
            this.dgvValePedagio.Location = new System.Drawing.Point(8, 23);
            this.dgvValePedagio.Margin = new System.Windows.Forms.Padding(4);
            this.dgvValePedagio.MultiSelect = false;
            this.dgvValePedagio.Name = "dgvValePedagio";
            this.dgvValePedagio.ReadOnly = true;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvValePedagio.RowsDefaultCellStyle = dataGridViewCellStyle31;
            this.dgvValePedagio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvValePedagio.Size = new System.Drawing.Size(1264, 440);
            this.dgvValePedagio.TabIndex = 6;
            this.dgvValePedagio.TabStop = false;

            dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CNPJFornec.DefaultCellStyle = dataGridViewCellStyle32;
		}
	}
}
