
namespace EmissorMDFe
{
	public partial class frmEmiteMDFe
	{
		private void InitializeComponentPart6()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmiteMDFe));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvRetornoEvento.GridColor = System.Drawing.SystemColors.GrayText;
			this.dgvRetornoEvento.Location = new System.Drawing.Point(8, 23);
			this.dgvRetornoEvento.Margin = new System.Windows.Forms.Padding(4);
			this.dgvRetornoEvento.MultiSelect = false;
			this.dgvRetornoEvento.Name = "dgvRetornoEvento";
			this.dgvRetornoEvento.ReadOnly = true;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvRetornoEvento.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvRetornoEvento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvRetornoEvento.Size = new System.Drawing.Size(1268, 202);
			this.dgvRetornoEvento.StandardTab = true;
			this.dgvRetornoEvento.TabIndex = 5;
			this.dgvRetornoEvento.TabStop = false;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewTextBoxColumn4.HeaderText = "Campo";
			this.dataGridViewTextBoxColumn4.MinimumWidth = 50;
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.Width = 150;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewTextBoxColumn5.HeaderText = "Valor";
			this.dataGridViewTextBoxColumn5.MinimumWidth = 120;
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.ReadOnly = true;
			this.dataGridViewTextBoxColumn5.Width = 720;
			this.dgvEvento.AllowUserToAddRows = false;
			this.dgvEvento.AllowUserToDeleteRows = false;
			this.dgvEvento.AllowUserToOrderColumns = true;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvEvento.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvEvento.BackgroundColor = System.Drawing.Color.White;
			this.dgvEvento.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvEvento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvEvento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.devento,
            this.hevento,
            this.tpevento,
            this.descricao_ev,
            this.nseqevento,
            this.idevento,
            this.idmdfe_ev});
			this.dgvEvento.Dock = System.Windows.Forms.DockStyle.Top;
			this.dgvEvento.GridColor = System.Drawing.SystemColors.GrayText;
			this.dgvEvento.Location = new System.Drawing.Point(4, 4);
			this.dgvEvento.Margin = new System.Windows.Forms.Padding(4);
			this.dgvEvento.MultiSelect = false;
			this.dgvEvento.Name = "dgvEvento";
			this.dgvEvento.ReadOnly = true;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvEvento.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvEvento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvEvento.Size = new System.Drawing.Size(1315, 406);
			this.dgvEvento.StandardTab = true;
			this.dgvEvento.TabIndex = 5;
			this.dgvEvento.TabStop = false;
			this.dgvEvento.SelectionChanged += new System.EventHandler(this.DgvEventoSelectionChanged);
			// 
			// devento
			// 
			this.devento.HeaderText = "Data";
			this.devento.Name = "devento";
			this.devento.ReadOnly = true;
			// 
			// hevento
			// 
			this.hevento.HeaderText = "Hora";
			this.hevento.Name = "hevento";
			this.hevento.ReadOnly = true;
			// 
			// tpevento
			// 
			this.tpevento.HeaderText = "Evento";
			this.tpevento.Name = "tpevento";
			this.tpevento.ReadOnly = true;
			this.tpevento.Width = 400;
			// 
			// descricao_ev
			// 
			this.descricao_ev.HeaderText = "Situação";
			this.descricao_ev.Name = "descricao_ev";
			this.descricao_ev.ReadOnly = true;
			this.descricao_ev.Width = 200;
			// 
			// nseqevento
			// 
			this.nseqevento.HeaderText = "Seq. Evento";
			this.nseqevento.Name = "nseqevento";
			this.nseqevento.ReadOnly = true;
			// 
			// idevento
			// 
			this.idevento.HeaderText = "idevento";
			this.idevento.Name = "idevento";
			this.idevento.ReadOnly = true;
			this.idevento.Visible = false;
			// 
			// idmdfe_ev
			// 
			this.idmdfe_ev.HeaderText = "idmdfe_ev";
			this.idmdfe_ev.Name = "idmdfe_ev";
			this.idmdfe_ev.ReadOnly = true;
			this.idmdfe_ev.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.cbStatus);
			this.groupBox1.Controls.Add(this.tbVersaoXML);
			this.groupBox1.Controls.Add(this.lbVersaoXML);
			this.groupBox1.Controls.Add(this.txtNumeroMDFe);
			this.groupBox1.Controls.Add(this.lbNumero);
			this.groupBox1.Controls.Add(this.txtChaveAcesso);
			this.groupBox1.Controls.Add(this.lbChaveAcesso);
			this.groupBox1.Controls.Add(this.lbStatus);
			this.groupBox1.Location = new System.Drawing.Point(8, 15);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(1329, 53);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// cbStatus
			// 
			this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStatus.Enabled = false;
			this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbStatus.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.cbStatus.FormattingEnabled = true;
			this.cbStatus.Location = new System.Drawing.Point(67, 17);
			this.cbStatus.Margin = new System.Windows.Forms.Padding(4);
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.Size = new System.Drawing.Size(204, 24);
			this.cbStatus.TabIndex = 0;
			// 
			// tbVersaoXML
			// 
			this.tbVersaoXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbVersaoXML.Location = new System.Drawing.Point(1240, 17);
			this.tbVersaoXML.Margin = new System.Windows.Forms.Padding(4);
			this.tbVersaoXML.Name = "tbVersaoXML";
			this.tbVersaoXML.ReadOnly = true;
			this.tbVersaoXML.Size = new System.Drawing.Size(40, 23);
			this.tbVersaoXML.TabIndex = 7;
			this.tbVersaoXML.TabStop = false;
			this.tbVersaoXML.Text = "3,00";
			this.tbVersaoXML.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbVersaoXML
			// 
			this.lbVersaoXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbVersaoXML.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbVersaoXML.Location = new System.Drawing.Point(1147, 21);
			this.lbVersaoXML.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbVersaoXML.Name = "lbVersaoXML";
			this.lbVersaoXML.Size = new System.Drawing.Size(91, 23);
			this.lbVersaoXML.TabIndex = 6;
			this.lbVersaoXML.Text = "Versão XML";
			this.lbVersaoXML.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNumeroMDFe
			// 
			this.txtNumeroMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtNumeroMDFe.Location = new System.Drawing.Point(1041, 20);
			this.txtNumeroMDFe.Margin = new System.Windows.Forms.Padding(4);
			this.txtNumeroMDFe.MaxLength = 9;
			this.txtNumeroMDFe.Name = "txtNumeroMDFe";
			this.txtNumeroMDFe.ReadOnly = true;
			this.txtNumeroMDFe.Size = new System.Drawing.Size(96, 23);
			this.txtNumeroMDFe.TabIndex = 5;
			this.txtNumeroMDFe.TabStop = false;
			this.txtNumeroMDFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNumeroMDFe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbKeyPress);
			// 
			// lbNumero
			// 
			this.lbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbNumero.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbNumero.Location = new System.Drawing.Point(972, 22);
			this.lbNumero.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbNumero.Name = "lbNumero";
			this.lbNumero.Size = new System.Drawing.Size(61, 22);
			this.lbNumero.TabIndex = 4;
			this.lbNumero.Text = "Número";
			this.lbNumero.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtChaveAcesso
			// 
			this.txtChaveAcesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtChaveAcesso.Location = new System.Drawing.Point(487, 18);
			this.txtChaveAcesso.Margin = new System.Windows.Forms.Padding(4);
			this.txtChaveAcesso.MaxLength = 44;
			this.txtChaveAcesso.Name = "txtChaveAcesso";
			this.txtChaveAcesso.ReadOnly = true;
			this.txtChaveAcesso.Size = new System.Drawing.Size(423, 23);
			this.txtChaveAcesso.TabIndex = 3;
			this.txtChaveAcesso.TabStop = false;
			this.txtChaveAcesso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtChaveAcesso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbKeyPress);
			// 
			// lbChaveAcesso
			// 
			this.lbChaveAcesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbChaveAcesso.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbChaveAcesso.Location = new System.Drawing.Point(357, 23);
			this.lbChaveAcesso.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbChaveAcesso.Name = "lbChaveAcesso";
			this.lbChaveAcesso.Size = new System.Drawing.Size(121, 21);
			this.lbChaveAcesso.TabIndex = 2;
			this.lbChaveAcesso.Text = "Chave de Acesso";
			this.lbChaveAcesso.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbStatus
			// 
			this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbStatus.Location = new System.Drawing.Point(13, 21);
			this.lbStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(52, 22);
			this.lbStatus.TabIndex = 0;
			this.lbStatus.Text = "Status";
			this.lbStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btExportar
			// 
			this.btExportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btExportar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btExportar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExportar.FlatAppearance.BorderSize = 0;
			this.btExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExportar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btExportar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btExportar.Image = ((System.Drawing.Image)(resources.GetObject("btExportar.Image")));
			this.btExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExportar.Location = new System.Drawing.Point(476, 817);
			this.btExportar.Margin = new System.Windows.Forms.Padding(4);
			this.btExportar.Name = "btExportar";
			this.btExportar.Size = new System.Drawing.Size(113, 34);
			this.btExportar.TabIndex = 5;
			this.btExportar.Text = "EXPORTAR";
			this.btExportar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExportar.UseVisualStyleBackColor = false;
			this.btExportar.Click += new System.EventHandler(this.BtExportarClick);
			// 
			// btSalvar
			// 
			this.btSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btSalvar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btSalvar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btSalvar.FlatAppearance.BorderSize = 0;
			this.btSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSalvar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btSalvar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btSalvar.Image")));
			this.btSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSalvar.Location = new System.Drawing.Point(21, 817);
			this.btSalvar.Margin = new System.Windows.Forms.Padding(4);
			this.btSalvar.Name = "btSalvar";
			this.btSalvar.Size = new System.Drawing.Size(100, 34);
			this.btSalvar.TabIndex = 2;
			this.btSalvar.Text = "SALVAR";
			this.btSalvar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btSalvar.UseVisualStyleBackColor = false;
			this.btSalvar.Click += new System.EventHandler(this.BtSalvarClick);
			// 
			// btTransmitir
			// 
			this.btTransmitir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btTransmitir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btTransmitir.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btTransmitir.FlatAppearance.BorderSize = 0;
			this.btTransmitir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btTransmitir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btTransmitir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btTransmitir.Image = ((System.Drawing.Image)(resources.GetObject("btTransmitir.Image")));
			this.btTransmitir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btTransmitir.Location = new System.Drawing.Point(127, 817);
			this.btTransmitir.Margin = new System.Windows.Forms.Padding(4);
			this.btTransmitir.Name = "btTransmitir";
			this.btTransmitir.Size = new System.Drawing.Size(132, 34);
			this.btTransmitir.TabIndex = 3;
			this.btTransmitir.Text = "TRANSMITIR";
			this.btTransmitir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btTransmitir.UseVisualStyleBackColor = false;
			this.btTransmitir.Click += new System.EventHandler(this.BtTransmitirClick);
			// 
			// btConsultaProtocolo
			// 
			this.btConsultaProtocolo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btConsultaProtocolo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btConsultaProtocolo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btConsultaProtocolo.FlatAppearance.BorderSize = 0;
			this.btConsultaProtocolo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btConsultaProtocolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btConsultaProtocolo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btConsultaProtocolo.Image = ((System.Drawing.Image)(resources.GetObject("btConsultaProtocolo.Image")));
			this.btConsultaProtocolo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btConsultaProtocolo.Location = new System.Drawing.Point(264, 817);
			this.btConsultaProtocolo.Margin = new System.Windows.Forms.Padding(4);
			this.btConsultaProtocolo.Name = "btConsultaProtocolo";
			this.btConsultaProtocolo.Size = new System.Drawing.Size(207, 34);
			this.btConsultaProtocolo.TabIndex = 4;
			this.btConsultaProtocolo.Text = "CONSULTAR PROTOCOLO";
			this.btConsultaProtocolo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btConsultaProtocolo.UseVisualStyleBackColor = false;
			this.btConsultaProtocolo.Click += new System.EventHandler(this.BtConsultaProtocoloClick);
			// 
			// btImprimeMdfe
			// 
			this.btImprimeMdfe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btImprimeMdfe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btImprimeMdfe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btImprimeMdfe.FlatAppearance.BorderSize = 0;
			this.btImprimeMdfe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btImprimeMdfe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btImprimeMdfe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btImprimeMdfe.Image = ((System.Drawing.Image)(resources.GetObject("btImprimeMdfe.Image")));
			this.btImprimeMdfe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btImprimeMdfe.Location = new System.Drawing.Point(595, 817);
			this.btImprimeMdfe.Margin = new System.Windows.Forms.Padding(4);
			this.btImprimeMdfe.Name = "btImprimeMdfe";
			this.btImprimeMdfe.Size = new System.Drawing.Size(148, 34);
			this.btImprimeMdfe.TabIndex = 6;
			this.btImprimeMdfe.Text = "IMPRIME MDFE";
			this.btImprimeMdfe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btImprimeMdfe.UseVisualStyleBackColor = false;
			this.btImprimeMdfe.Click += new System.EventHandler(this.BtImprimeMdfeClick);
			// 
			// btSair
			// 
			this.btSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.btSair.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btSair.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btSair.FlatAppearance.BorderSize = 0;
			this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSair.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btSair.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
			this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSair.Location = new System.Drawing.Point(696, 859);
			this.btSair.Margin = new System.Windows.Forms.Padding(4);
			this.btSair.Name = "btSair";
			this.btSair.Size = new System.Drawing.Size(120, 34);
			this.btSair.TabIndex = 7;
			this.btSair.Text = "FECHAR";
			this.btSair.UseVisualStyleBackColor = false;
			this.btSair.Click += new System.EventHandler(this.BtSairClick);
			// 
			// frmEmiteMDFe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(1360, 913);
			this.ControlBox = false;
			this.Controls.Add(this.btSair);
			this.Controls.Add(this.btImprimeMdfe);
			this.Controls.Add(this.btExportar);
			this.Controls.Add(this.btSalvar);
			this.Controls.Add(this.btTransmitir);
			this.Controls.Add(this.btConsultaProtocolo);
			this.Controls.Add(this.gbManifesto);
			this.ForeColor = System.Drawing.Color.Coral;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEmiteMDFe";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "emiteMDFe";
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FrmEmiteMDFe_Load);
			this.gbManifesto.ResumeLayout(false);
			this.tbcPrincipal.ResumeLayout(false);
			this.tbpDados.ResumeLayout(false);
			this.gbx.ResumeLayout(false);
			this.gbDescarregamento.ResumeLayout(false);
			this.gbPercurso.ResumeLayout(false);
			this.gbUf.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvUfs)).EndInit();
			this.gbLocalCarregamento.ResumeLayout(false);
			this.gbMunicipio.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvMunicipio)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tpbEmitente.ResumeLayout(false);
			this.gbEnderecoEmitente.ResumeLayout(false);
			this.gbEnderecoEmitente.PerformLayout();
			this.gbIdentEmitente.ResumeLayout(false);
			this.gbIdentEmitente.PerformLayout();
			this.tbpRodoviario.ResumeLayout(false);
			this.tbcRodoviario.ResumeLayout(false);
			this.tbpVeiculoTracao.ResumeLayout(false);
			this.tbpVeiculoTracao.PerformLayout();
			this.gbProprietario.ResumeLayout(false);
			this.gbProprietario.PerformLayout();
			this.gbDocumento.ResumeLayout(false);
			this.gbDocumento.PerformLayout();
			this.gbCondutores.ResumeLayout(false);
			this.gbCondutores.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvCondutores)).EndInit();
			this.gbVeiculoTracao.ResumeLayout(false);
			this.gbVeiculoTracao.PerformLayout();
			this.tbpReboque.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvReboque)).EndInit();
			this.tbpCIOT.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvCIOT)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.tbpContratante.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvContratante)).EndInit();
			this.tbpValePedagio.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvValePedagio)).EndInit();
			this.tbpPagamentosdoFrete.ResumeLayout(false);
			this.groupBox18.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvPagamentosFrete)).EndInit();
			this.tbpInfDocumentos.ResumeLayout(false);
			this.tbcInfDocto.ResumeLayout(false);
			this.tbpMunDescarregados.ResumeLayout(false);
			this.gbMunDeDescarregamento.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvMunDeDescarregamento)).EndInit();
			this.tbpNfe.ResumeLayout(false);
			this.gbNFe.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvNFes)).EndInit();
			this.tbpCTe.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvCTes)).EndInit();
			this.tbpSeguroCarga.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvSeguroCarga)).EndInit();
			this.tbProdPredominante.ResumeLayout(false);
			this.gbProdutoPredominante.ResumeLayout(false);
			this.gbProdutoPredominante.PerformLayout();
			this.gbInfLotacao.ResumeLayout(false);
			this.gbInfDescarrega.ResumeLayout(false);
			this.gbInfDescarrega.PerformLayout();
			this.groupBox20.ResumeLayout(false);
			this.groupBox20.PerformLayout();
			this.gbInfCarrega.ResumeLayout(false);
			this.gbInfCarrega.PerformLayout();
			this.groupBox19.ResumeLayout(false);
			this.groupBox19.PerformLayout();
			this.tbpTotalizadores.ResumeLayout(false);
			this.gbAutParaDownloadXML.ResumeLayout(false);
			this.gbAutParaDownloadXML.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvNroDocumento)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvLacre)).EndInit();
			this.gbTotais.ResumeLayout(false);
			this.gbTotais.PerformLayout();
			this.tbpInformacoesAdicionais.ResumeLayout(false);
			this.gbInfCpl.ResumeLayout(false);
			this.gbInfCpl.PerformLayout();
			this.gbInfAdFisco.ResumeLayout(false);
			this.gbInfAdFisco.PerformLayout();
			this.tbHistorico.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvRetornoSefaz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvHistorico)).EndInit();
			this.tbEventos.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvRetornoEvento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvEvento)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
