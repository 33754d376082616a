/*
 * Sets the layout of the header, emitter and road-transport controls, and wires many field edits
 * to DesabilitarTransmitir.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EmissorMDFe
{
	partial class frmEmiteMDFe
	{
		/// <summary>
		/// Creates no controls, so every referenced field must already exist.
		/// </summary>
		private void InitializeComponentPart2()
		 {
		 			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmiteMDFe));
		 			this.cbTipoTransportador.SelectedIndexChanged += new System.EventHandler(this.CbTipoTransportadorSelectedIndexChanged);
		 			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.label4.Location = new System.Drawing.Point(445, 79);
		 			this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.label4.Name = "label4";
		 			this.label4.Size = new System.Drawing.Size(153, 17);
		 			this.label4.TabIndex = 44;
		 			this.label4.Text = "Tipo do Transportador";
		 			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// lbHoraInicioViagem
		 			// 
		 			this.lbHoraInicioViagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbHoraInicioViagem.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbHoraInicioViagem.Location = new System.Drawing.Point(707, 44);
		 			this.lbHoraInicioViagem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbHoraInicioViagem.Name = "lbHoraInicioViagem";
		 			this.lbHoraInicioViagem.Size = new System.Drawing.Size(136, 17);
		 			this.lbHoraInicioViagem.TabIndex = 42;
		 			this.lbHoraInicioViagem.Text = "Hora Início Viagem";
		 			this.lbHoraInicioViagem.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// mkbHoraViagem
		 			// 
		 			this.mkbHoraViagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.mkbHoraViagem.Location = new System.Drawing.Point(845, 42);
		 			this.mkbHoraViagem.Margin = new System.Windows.Forms.Padding(4);
		 			this.mkbHoraViagem.Mask = "90:00:00";
		 			this.mkbHoraViagem.Name = "mkbHoraViagem";
		 			this.mkbHoraViagem.Size = new System.Drawing.Size(68, 23);
		 			this.mkbHoraViagem.TabIndex = 5;
		 			this.mkbHoraViagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.mkbHoraViagem.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// dtViagem
		 			// 
		 			this.dtViagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.dtViagem.Location = new System.Drawing.Point(604, 42);
		 			this.dtViagem.Margin = new System.Windows.Forms.Padding(4);
		 			this.dtViagem.Mask = "00/00/0000";
		 			this.dtViagem.Name = "dtViagem";
		 			this.dtViagem.Size = new System.Drawing.Size(96, 23);
		 			this.dtViagem.TabIndex = 4;
		 			this.dtViagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.dtViagem.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// mkbHoraMDFe
		 			// 
		 			this.mkbHoraMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.mkbHoraMDFe.Location = new System.Drawing.Point(327, 42);
		 			this.mkbHoraMDFe.Margin = new System.Windows.Forms.Padding(4);
		 			this.mkbHoraMDFe.Mask = "90:00:00";
		 			this.mkbHoraMDFe.Name = "mkbHoraMDFe";
		 			this.mkbHoraMDFe.Size = new System.Drawing.Size(71, 23);
		 			this.mkbHoraMDFe.TabIndex = 3;
		 			this.mkbHoraMDFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.mkbHoraMDFe.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// lbHoraEmissaoMDFe
		 			// 
		 			this.lbHoraEmissaoMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbHoraEmissaoMDFe.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbHoraEmissaoMDFe.Location = new System.Drawing.Point(225, 44);
		 			this.lbHoraEmissaoMDFe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbHoraEmissaoMDFe.Name = "lbHoraEmissaoMDFe";
		 			this.lbHoraEmissaoMDFe.Size = new System.Drawing.Size(101, 17);
		 			this.lbHoraEmissaoMDFe.TabIndex = 38;
		 			this.lbHoraEmissaoMDFe.Text = "Hora Emissão";
		 			this.lbHoraEmissaoMDFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// dtEmissaoMDFe
		 			// 
		 			this.dtEmissaoMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.dtEmissaoMDFe.Location = new System.Drawing.Point(131, 42);
		 			this.dtEmissaoMDFe.Margin = new System.Windows.Forms.Padding(4);
		 			this.dtEmissaoMDFe.Mask = "00/00/0000";
		 			this.dtEmissaoMDFe.Name = "dtEmissaoMDFe";
		 			this.dtEmissaoMDFe.Size = new System.Drawing.Size(93, 23);
		 			this.dtEmissaoMDFe.TabIndex = 2;
		 			this.dtEmissaoMDFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.dtEmissaoMDFe.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// cbSerieMDFe
		 			// 
		 			this.cbSerieMDFe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		 			this.cbSerieMDFe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		 			this.cbSerieMDFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		 			this.cbSerieMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.cbSerieMDFe.FormattingEnabled = true;
		 			this.cbSerieMDFe.Location = new System.Drawing.Point(253, 10);
		 			this.cbSerieMDFe.Margin = new System.Windows.Forms.Padding(4);
		 			this.cbSerieMDFe.Name = "cbSerieMDFe";
		 			this.cbSerieMDFe.Size = new System.Drawing.Size(101, 24);
		 			this.cbSerieMDFe.TabIndex = 0;
		 			this.cbSerieMDFe.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// txtDV
		 			// 
		 			this.txtDV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtDV.Location = new System.Drawing.Point(1036, 11);
		 			this.txtDV.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtDV.MaxLength = 1;
		 			this.txtDV.Name = "txtDV";
		 			this.txtDV.ReadOnly = true;
		 			this.txtDV.Size = new System.Drawing.Size(35, 23);
		 			this.txtDV.TabIndex = 7;
		 			this.txtDV.TabStop = false;
		 			this.txtDV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			// 
		 			// lbDV
		 			// 
		 			this.lbDV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbDV.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbDV.Location = new System.Drawing.Point(1001, 14);
		 			this.lbDV.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbDV.Name = "lbDV";
		 			this.lbDV.Size = new System.Drawing.Size(31, 17);
		 			this.lbDV.TabIndex = 21;
		 			this.lbDV.Text = "DV";
		 			this.lbDV.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// txtCodNumerico
		 			// 
		 			this.txtCodNumerico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtCodNumerico.Location = new System.Drawing.Point(845, 11);
		 			this.txtCodNumerico.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtCodNumerico.MaxLength = 8;
		 			this.txtCodNumerico.Name = "txtCodNumerico";
		 			this.txtCodNumerico.ReadOnly = true;
		 			this.txtCodNumerico.Size = new System.Drawing.Size(143, 23);
		 			this.txtCodNumerico.TabIndex = 6;
		 			this.txtCodNumerico.TabStop = false;
		 			this.txtCodNumerico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			// 
		 			// lbCodigoNumerico
		 			// 
		 			this.lbCodigoNumerico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbCodigoNumerico.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbCodigoNumerico.Location = new System.Drawing.Point(721, 14);
		 			this.lbCodigoNumerico.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbCodigoNumerico.Name = "lbCodigoNumerico";
		 			this.lbCodigoNumerico.Size = new System.Drawing.Size(123, 21);
		 			this.lbCodigoNumerico.TabIndex = 19;
		 			this.lbCodigoNumerico.Text = "Código Númerico";
		 			this.lbCodigoNumerico.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// cbTipoEmitente
		 			// 
		 			this.cbTipoEmitente.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		 			this.cbTipoEmitente.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		 			this.cbTipoEmitente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		 			this.cbTipoEmitente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.cbTipoEmitente.FormattingEnabled = true;
		 			this.cbTipoEmitente.Location = new System.Drawing.Point(131, 74);
		 			this.cbTipoEmitente.Margin = new System.Windows.Forms.Padding(4);
		 			this.cbTipoEmitente.Name = "cbTipoEmitente";
		 			this.cbTipoEmitente.Size = new System.Drawing.Size(271, 24);
		 			this.cbTipoEmitente.TabIndex = 7;
		 			this.cbTipoEmitente.SelectedIndexChanged += new System.EventHandler(this.CbTipoEmitenteSelectedIndexChanged);
		 			// 
		 			// cbFormaEmissao
		 			// 
		 			this.cbFormaEmissao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		 			this.cbFormaEmissao.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		 			this.cbFormaEmissao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		 			this.cbFormaEmissao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.cbFormaEmissao.FormattingEnabled = true;
		 			this.cbFormaEmissao.Location = new System.Drawing.Point(1148, 73);
		 			this.cbFormaEmissao.Margin = new System.Windows.Forms.Padding(4);
		 			this.cbFormaEmissao.Name = "cbFormaEmissao";
		 			this.cbFormaEmissao.Size = new System.Drawing.Size(137, 24);
		 			this.cbFormaEmissao.TabIndex = 9;
		 			this.cbFormaEmissao.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// lbFormaEmissao
		 			// 
		 			this.lbFormaEmissao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbFormaEmissao.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbFormaEmissao.Location = new System.Drawing.Point(1036, 76);
		 			this.lbFormaEmissao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbFormaEmissao.Name = "lbFormaEmissao";
		 			this.lbFormaEmissao.Size = new System.Drawing.Size(112, 20);
		 			this.lbFormaEmissao.TabIndex = 14;
		 			this.lbFormaEmissao.Text = "Forma Emissão";
		 			this.lbFormaEmissao.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// lbTipoEmitente
		 			// 
		 			this.lbTipoEmitente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbTipoEmitente.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbTipoEmitente.Location = new System.Drawing.Point(27, 78);
		 			this.lbTipoEmitente.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbTipoEmitente.Name = "lbTipoEmitente";
		 			this.lbTipoEmitente.Size = new System.Drawing.Size(101, 17);
		 			this.lbTipoEmitente.TabIndex = 12;
		 			this.lbTipoEmitente.Text = "Tipo Emitente";
		 			this.lbTipoEmitente.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// cbUF
		 			// 
		 			this.cbUF.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		 			this.cbUF.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		 			this.cbUF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		 			this.cbUF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.cbUF.FormattingEnabled = true;
		 			this.cbUF.Location = new System.Drawing.Point(987, 42);
		 			this.cbUF.Margin = new System.Windows.Forms.Padding(4);
		 			this.cbUF.Name = "cbUF";
		 			this.cbUF.Size = new System.Drawing.Size(84, 24);
		 			this.cbUF.TabIndex = 6;
		 			this.cbUF.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// lbUf
		 			// 
		 			this.lbUf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbUf.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbUf.Location = new System.Drawing.Point(953, 44);
		 			this.lbUf.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbUf.Name = "lbUf";
		 			this.lbUf.Size = new System.Drawing.Size(29, 21);
		 			this.lbUf.TabIndex = 10;
		 			this.lbUf.Text = "UF";
		 			// 
		 			// txtNumero
		 			// 
		 			this.txtNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtNumero.Location = new System.Drawing.Point(433, 11);
		 			this.txtNumero.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtNumero.MaxLength = 9;
		 			this.txtNumero.Name = "txtNumero";
		 			this.txtNumero.Size = new System.Drawing.Size(96, 23);
		 			this.txtNumero.TabIndex = 1;
		 			this.txtNumero.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.txtNumero.TextChanged += new System.EventHandler(this.TxtNumeroTextChanged);
		 			this.txtNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
		 			// 
		 			// lbDataViagem
		 			// 
		 			this.lbDataViagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbDataViagem.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbDataViagem.Location = new System.Drawing.Point(445, 44);
		 			this.lbDataViagem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbDataViagem.Name = "lbDataViagem";
		 			this.lbDataViagem.Size = new System.Drawing.Size(153, 16);
		 			this.lbDataViagem.TabIndex = 5;
		 			this.lbDataViagem.Text = "Data Início Viagem";
		 			this.lbDataViagem.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// lbDataEmissao
		 			// 
		 			this.lbDataEmissao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbDataEmissao.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbDataEmissao.Location = new System.Drawing.Point(27, 44);
		 			this.lbDataEmissao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbDataEmissao.Name = "lbDataEmissao";
		 			this.lbDataEmissao.Size = new System.Drawing.Size(101, 20);
		 			this.lbDataEmissao.TabIndex = 4;
		 			this.lbDataEmissao.Text = "Data Emissão";
		 			this.lbDataEmissao.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// blNumero
		 			// 
		 			this.blNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.blNumero.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.blNumero.Location = new System.Drawing.Point(364, 12);
		 			this.blNumero.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.blNumero.Name = "blNumero";
		 			this.blNumero.Size = new System.Drawing.Size(63, 21);
		 			this.blNumero.TabIndex = 3;
		 			this.blNumero.Text = "Número";
		 			this.blNumero.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// lbSerie
		 			// 
		 			this.lbSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbSerie.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbSerie.Location = new System.Drawing.Point(208, 14);
		 			this.lbSerie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbSerie.Name = "lbSerie";
		 			this.lbSerie.Size = new System.Drawing.Size(43, 18);
		 			this.lbSerie.TabIndex = 2;
		 			this.lbSerie.Text = "Série";
		 			this.lbSerie.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tbModelo
		 			// 
		 			this.tbModelo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbModelo.Location = new System.Drawing.Point(131, 11);
		 			this.tbModelo.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbModelo.MaxLength = 2;
		 			this.tbModelo.Name = "tbModelo";
		 			this.tbModelo.ReadOnly = true;
		 			this.tbModelo.Size = new System.Drawing.Size(25, 23);
		 			this.tbModelo.TabIndex = 1;
		 			this.tbModelo.TabStop = false;
		 			this.tbModelo.Text = "58";
		 			this.tbModelo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			// 
		 			// lbModelo
		 			// 
		 			this.lbModelo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbModelo.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbModelo.Location = new System.Drawing.Point(27, 14);
		 			this.lbModelo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbModelo.Name = "lbModelo";
		 			this.lbModelo.Size = new System.Drawing.Size(101, 16);
		 			this.lbModelo.TabIndex = 0;
		 			this.lbModelo.Text = "Modelo";
		 			this.lbModelo.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tpbEmitente
		 			// 
		 			this.tpbEmitente.AutoScroll = true;
		 			this.tpbEmitente.BackColor = System.Drawing.Color.White;
		 			this.tpbEmitente.Controls.Add(this.gbEnderecoEmitente);
		 			this.tpbEmitente.Controls.Add(this.gbIdentEmitente);
		 			this.tpbEmitente.Location = new System.Drawing.Point(4, 26);
		 			this.tpbEmitente.Margin = new System.Windows.Forms.Padding(4);
		 			this.tpbEmitente.Name = "tpbEmitente";
		 			this.tpbEmitente.Padding = new System.Windows.Forms.Padding(4);
		 			this.tpbEmitente.Size = new System.Drawing.Size(1323, 678);
		 			this.tpbEmitente.TabIndex = 1;
		 			this.tpbEmitente.Text = "Emitente";
		 			// 
		 			// gbEnderecoEmitente
		 			// 
		 			this.gbEnderecoEmitente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		 			this.gbEnderecoEmitente.BackColor = System.Drawing.Color.White;
		 			this.gbEnderecoEmitente.Controls.Add(this.tbEmail);
		 			this.gbEnderecoEmitente.Controls.Add(this.lbEmail);
		 			this.gbEnderecoEmitente.Controls.Add(this.tbTelefone);
		 			this.gbEnderecoEmitente.Controls.Add(this.lbTelefone);
		 			this.gbEnderecoEmitente.Controls.Add(this.lblMunicipioEmitente);
		 			this.gbEnderecoEmitente.Controls.Add(this.cbMunEndEmitente);
		 			this.gbEnderecoEmitente.Controls.Add(this.cbPais);
		 			this.gbEnderecoEmitente.Controls.Add(this.lbPais);
		 			this.gbEnderecoEmitente.Controls.Add(this.cbUfEmitente);
		 			this.gbEnderecoEmitente.Controls.Add(this.lbUfEndEmitente);
		 			this.gbEnderecoEmitente.Controls.Add(this.tbCep);
		 			this.gbEnderecoEmitente.Controls.Add(this.lbCep);
		 			this.gbEnderecoEmitente.Controls.Add(this.tbBairro);
		 			this.gbEnderecoEmitente.Controls.Add(this.lbBairro);
		 			this.gbEnderecoEmitente.Controls.Add(this.tbComplemento);
		 			this.gbEnderecoEmitente.Controls.Add(this.lbComplemento);
		 			this.gbEnderecoEmitente.Controls.Add(this.tbNumeroLogradouro);
		 			this.gbEnderecoEmitente.Controls.Add(this.tbLogradouro);
		 			this.gbEnderecoEmitente.Controls.Add(this.lblNumero);
		 			this.gbEnderecoEmitente.Controls.Add(this.label5);
		 			this.gbEnderecoEmitente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		 			this.gbEnderecoEmitente.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.gbEnderecoEmitente.Location = new System.Drawing.Point(8, 143);
		 			this.gbEnderecoEmitente.Margin = new System.Windows.Forms.Padding(4);
		 			this.gbEnderecoEmitente.Name = "gbEnderecoEmitente";
		 			this.gbEnderecoEmitente.Padding = new System.Windows.Forms.Padding(4);
		 			this.gbEnderecoEmitente.Size = new System.Drawing.Size(1305, 279);
		 			this.gbEnderecoEmitente.TabIndex = 1;
		 			this.gbEnderecoEmitente.TabStop = false;
		 			this.gbEnderecoEmitente.Text = "Endereço do Emitente";
		 			// 
		 			// tbEmail
		 			// 
		 			this.tbEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbEmail.Location = new System.Drawing.Point(161, 235);
		 			this.tbEmail.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbEmail.Name = "tbEmail";
		 			this.tbEmail.Size = new System.Drawing.Size(1123, 23);
		 			this.tbEmail.TabIndex = 9;
		 			// 
		 			// lbEmail
		 			// 
		 			this.lbEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbEmail.Location = new System.Drawing.Point(109, 239);
		 			this.lbEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbEmail.Name = "lbEmail";
		 			this.lbEmail.Size = new System.Drawing.Size(45, 21);
		 			this.lbEmail.TabIndex = 20;
		 			this.lbEmail.Text = "Email";
		 			this.lbEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tbTelefone
		 			// 
		 			this.tbTelefone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbTelefone.Location = new System.Drawing.Point(161, 201);
		 			this.tbTelefone.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbTelefone.Name = "tbTelefone";
		 			this.tbTelefone.Size = new System.Drawing.Size(247, 23);
		 			this.tbTelefone.TabIndex = 8;
		 			this.tbTelefone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			// 
		 			// lbTelefone
		 			// 
		 			this.lbTelefone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbTelefone.Location = new System.Drawing.Point(92, 203);
		 			this.lbTelefone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbTelefone.Name = "lbTelefone";
		 			this.lbTelefone.Size = new System.Drawing.Size(65, 18);
		 			this.lbTelefone.TabIndex = 18;
		 			this.lbTelefone.Text = "Telefone";
		 			this.lbTelefone.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// lblMunicipioEmitente
		 			// 
		 			this.lblMunicipioEmitente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lblMunicipioEmitente.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lblMunicipioEmitente.Location = new System.Drawing.Point(305, 169);
		 			this.lblMunicipioEmitente.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lblMunicipioEmitente.Name = "lblMunicipioEmitente";
		 			this.lblMunicipioEmitente.Size = new System.Drawing.Size(73, 20);
		 			this.lblMunicipioEmitente.TabIndex = 17;
		 			this.lblMunicipioEmitente.Text = "Município";
		 			this.lblMunicipioEmitente.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// cbMunEndEmitente
		 			// 
		 			this.cbMunEndEmitente.DisplayMember = "MunicipioDes";
		 			this.cbMunEndEmitente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		 			this.cbMunEndEmitente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.cbMunEndEmitente.FormattingEnabled = true;
		 			this.cbMunEndEmitente.Location = new System.Drawing.Point(387, 165);
		 			this.cbMunEndEmitente.Margin = new System.Windows.Forms.Padding(4);
		 			this.cbMunEndEmitente.Name = "cbMunEndEmitente";
		 			this.cbMunEndEmitente.Size = new System.Drawing.Size(433, 24);
		 			this.cbMunEndEmitente.TabIndex = 7;
		 			this.cbMunEndEmitente.ValueMember = "MunicipioCod";
		 			// 
		 			// cbPais
		 			// 
		 			this.cbPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.cbPais.FormattingEnabled = true;
		 			this.cbPais.Location = new System.Drawing.Point(387, 128);
		 			this.cbPais.Margin = new System.Windows.Forms.Padding(4);
		 			this.cbPais.Name = "cbPais";
		 			this.cbPais.Size = new System.Drawing.Size(304, 24);
		 			this.cbPais.TabIndex = 5;
		 			// 
		 			// lbPais
		 			// 
		 			this.lbPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbPais.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbPais.Location = new System.Drawing.Point(340, 132);
		 			this.lbPais.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbPais.Name = "lbPais";
		 			this.lbPais.Size = new System.Drawing.Size(39, 17);
		 			this.lbPais.TabIndex = 14;
		 			this.lbPais.Text = "País";
		 			this.lbPais.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// cbUfEmitente
		 			// 
		 			this.cbUfEmitente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		 			this.cbUfEmitente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.cbUfEmitente.FormattingEnabled = true;
		 			this.cbUfEmitente.Location = new System.Drawing.Point(161, 165);
		 			this.cbUfEmitente.Margin = new System.Windows.Forms.Padding(4);
		 			this.cbUfEmitente.Name = "cbUfEmitente";
		 			this.cbUfEmitente.Size = new System.Drawing.Size(115, 24);
		 			this.cbUfEmitente.TabIndex = 6;
		 			// 
		 			// lbUfEndEmitente
		 			// 
		 			this.lbUfEndEmitente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbUfEndEmitente.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbUfEndEmitente.Location = new System.Drawing.Point(128, 169);
		 			this.lbUfEndEmitente.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbUfEndEmitente.Name = "lbUfEndEmitente";
		 			this.lbUfEndEmitente.Size = new System.Drawing.Size(29, 21);
		 			this.lbUfEndEmitente.TabIndex = 12;
		 			this.lbUfEndEmitente.Text = "UF";
		 			this.lbUfEndEmitente.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tbCep
		 			// 
		 			this.tbCep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbCep.Location = new System.Drawing.Point(161, 129);
		 			this.tbCep.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbCep.Name = "tbCep";
		 			this.tbCep.Size = new System.Drawing.Size(116, 23);
		 			this.tbCep.TabIndex = 4;
		 			this.tbCep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			// 
		 			// lbCep
		 			// 
		 			this.lbCep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbCep.Location = new System.Drawing.Point(119, 129);
		 			this.lbCep.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbCep.Name = "lbCep";
		 			this.lbCep.Size = new System.Drawing.Size(39, 16);
		 			this.lbCep.TabIndex = 10;
		 			this.lbCep.Text = "CEP";
		 			this.lbCep.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tbBairro
		 			// 
		 			this.tbBairro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbBairro.Location = new System.Drawing.Point(161, 95);
		 			this.tbBairro.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbBairro.Name = "tbBairro";
		 			this.tbBairro.Size = new System.Drawing.Size(429, 23);
		 			this.tbBairro.TabIndex = 3;
		 			// 
		 			// lbBairro
		 			// 
		 			this.lbBairro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbBairro.Location = new System.Drawing.Point(112, 98);
		 			this.lbBairro.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbBairro.Name = "lbBairro";
		 			this.lbBairro.Size = new System.Drawing.Size(49, 28);
		 			this.lbBairro.TabIndex = 8;
		 			this.lbBairro.Text = "Bairro";
		 			this.lbBairro.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tbComplemento
		 			// 
		 			this.tbComplemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbComplemento.Location = new System.Drawing.Point(161, 59);
		 			this.tbComplemento.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbComplemento.Name = "tbComplemento";
		 			this.tbComplemento.Size = new System.Drawing.Size(429, 23);
		 			this.tbComplemento.TabIndex = 2;
		 			// 
		 			// lbComplemento
		 			// 
		 			this.lbComplemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbComplemento.Location = new System.Drawing.Point(63, 63);
		 			this.lbComplemento.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbComplemento.Name = "lbComplemento";
		 			this.lbComplemento.Size = new System.Drawing.Size(99, 28);
		 			this.lbComplemento.TabIndex = 4;
		 			this.lbComplemento.Text = "Complemento";
		 			this.lbComplemento.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tbNumeroLogradouro
		 			// 
		 			this.tbNumeroLogradouro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbNumeroLogradouro.Location = new System.Drawing.Point(1184, 26);
		 			this.tbNumeroLogradouro.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbNumeroLogradouro.Name = "tbNumeroLogradouro";
		 			this.tbNumeroLogradouro.Size = new System.Drawing.Size(107, 23);
		 			this.tbNumeroLogradouro.TabIndex = 1;
		 			this.tbNumeroLogradouro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.tbNumeroLogradouro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbKeyPress);
		 			// 
		 			// tbLogradouro
		 			// 
		 			this.tbLogradouro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbLogradouro.Location = new System.Drawing.Point(161, 26);
		 			this.tbLogradouro.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbLogradouro.Name = "tbLogradouro";
		 			this.tbLogradouro.Size = new System.Drawing.Size(944, 23);
		 			this.tbLogradouro.TabIndex = 0;
		 			// 
		 			// lblNumero
		 			// 
		 			this.lblNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lblNumero.Location = new System.Drawing.Point(1120, 30);
		 			this.lblNumero.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lblNumero.Name = "lblNumero";
		 			this.lblNumero.Size = new System.Drawing.Size(61, 18);
		 			this.lblNumero.TabIndex = 1;
		 			this.lblNumero.Text = "Número";
		 			this.lblNumero.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// label5
		 			// 
		 			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.label5.Location = new System.Drawing.Point(75, 30);
		 			this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.label5.Name = "label5";
		 			this.label5.Size = new System.Drawing.Size(87, 28);
		 			this.label5.TabIndex = 0;
		 			this.label5.Text = "Logradouro";
		 			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// gbIdentEmitente
		 			// 
		 			this.gbIdentEmitente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		 			this.gbIdentEmitente.BackColor = System.Drawing.Color.White;
		 			this.gbIdentEmitente.Controls.Add(this.tbNomeFantasia);
		 			this.gbIdentEmitente.Controls.Add(this.lbFantasia);
		 			this.gbIdentEmitente.Controls.Add(this.tbRazaoSocial);
		 			this.gbIdentEmitente.Controls.Add(this.lbRazao);
		 			this.gbIdentEmitente.Controls.Add(this.tbInscEstadual);
		 			this.gbIdentEmitente.Controls.Add(this.tbCnpj);
		 			this.gbIdentEmitente.Controls.Add(this.lbInscEstadual);
		 			this.gbIdentEmitente.Controls.Add(this.lbCnpj);
		 			this.gbIdentEmitente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		 			this.gbIdentEmitente.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.gbIdentEmitente.Location = new System.Drawing.Point(8, 7);
		 			this.gbIdentEmitente.Margin = new System.Windows.Forms.Padding(4);
		 			this.gbIdentEmitente.Name = "gbIdentEmitente";
		 			this.gbIdentEmitente.Padding = new System.Windows.Forms.Padding(4);
		 			this.gbIdentEmitente.Size = new System.Drawing.Size(1305, 128);
		 			this.gbIdentEmitente.TabIndex = 0;
		 			this.gbIdentEmitente.TabStop = false;
		 			this.gbIdentEmitente.Text = "Identificação do Emitente";
		 			// 
		 			// tbNomeFantasia
		 			// 
		 			this.tbNomeFantasia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbNomeFantasia.Location = new System.Drawing.Point(161, 92);
		 			this.tbNomeFantasia.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbNomeFantasia.Name = "tbNomeFantasia";
		 			this.tbNomeFantasia.Size = new System.Drawing.Size(1137, 23);
		 			this.tbNomeFantasia.TabIndex = 3;
		 			// 
		 			// lbFantasia
		 			// 
		 			this.lbFantasia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbFantasia.Location = new System.Drawing.Point(45, 96);
		 			this.lbFantasia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbFantasia.Name = "lbFantasia";
		 			this.lbFantasia.Size = new System.Drawing.Size(112, 28);
		 			this.lbFantasia.TabIndex = 6;
		 			this.lbFantasia.Text = "Nome Fantasia";
		 			this.lbFantasia.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tbRazaoSocial
		 			// 
		 			this.tbRazaoSocial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbRazaoSocial.Location = new System.Drawing.Point(161, 60);
		 			this.tbRazaoSocial.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbRazaoSocial.Name = "tbRazaoSocial";
		 			this.tbRazaoSocial.Size = new System.Drawing.Size(1137, 23);
		 			this.tbRazaoSocial.TabIndex = 2;
		 			this.tbRazaoSocial.TextChanged += new System.EventHandler(this.TbRazaoSocialTextChanged);
		 			// 
		 			// lbRazao
		 			// 
		 			this.lbRazao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbRazao.Location = new System.Drawing.Point(11, 64);
		 			this.lbRazao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbRazao.Name = "lbRazao";
		 			this.lbRazao.Size = new System.Drawing.Size(147, 28);
		 			this.lbRazao.TabIndex = 4;
		 			this.lbRazao.Text = "Razão Social / Nome ";
		 			this.lbRazao.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tbInscEstadual
		 			// 
		 			this.tbInscEstadual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbInscEstadual.Location = new System.Drawing.Point(599, 28);
		 			this.tbInscEstadual.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbInscEstadual.Name = "tbInscEstadual";
		 			this.tbInscEstadual.Size = new System.Drawing.Size(271, 23);
		 			this.tbInscEstadual.TabIndex = 1;
		 			this.tbInscEstadual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			// 
		 			// tbCnpj
		 			// 
		 			this.tbCnpj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbCnpj.Location = new System.Drawing.Point(161, 28);
		 			this.tbCnpj.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbCnpj.Name = "tbCnpj";
		 			this.tbCnpj.Size = new System.Drawing.Size(271, 23);
		 			this.tbCnpj.TabIndex = 0;
		 			this.tbCnpj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			// 
		 			// lbInscEstadual
		 			// 
		 			this.lbInscEstadual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbInscEstadual.Location = new System.Drawing.Point(464, 32);
		 			this.lbInscEstadual.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbInscEstadual.Name = "lbInscEstadual";
		 			this.lbInscEstadual.Size = new System.Drawing.Size(129, 28);
		 			this.lbInscEstadual.TabIndex = 1;
		 			this.lbInscEstadual.Text = "Inscrição Estadual";
		 			this.lbInscEstadual.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// lbCnpj
		 			// 
		 			this.lbCnpj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbCnpj.Location = new System.Drawing.Point(112, 32);
		 			this.lbCnpj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbCnpj.Name = "lbCnpj";
		 			this.lbCnpj.Size = new System.Drawing.Size(45, 20);
		 			this.lbCnpj.TabIndex = 0;
		 			this.lbCnpj.Text = "CNPJ";
		 			this.lbCnpj.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// tbpRodoviario
		 			// 
		 			this.tbpRodoviario.AutoScroll = true;
		 			this.tbpRodoviario.BackColor = System.Drawing.Color.White;
		 			this.tbpRodoviario.Controls.Add(this.tbcRodoviario);
		 			this.tbpRodoviario.Location = new System.Drawing.Point(4, 26);
		 			this.tbpRodoviario.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbpRodoviario.Name = "tbpRodoviario";
		 			this.tbpRodoviario.Padding = new System.Windows.Forms.Padding(4);
		 			this.tbpRodoviario.Size = new System.Drawing.Size(1323, 678);
		 			this.tbpRodoviario.TabIndex = 2;
		 			this.tbpRodoviario.Text = "Rodoviário";
		 			// 
		 			// tbcRodoviario
		 			// 
		 			this.tbcRodoviario.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		 						| System.Windows.Forms.AnchorStyles.Left)
		 						| System.Windows.Forms.AnchorStyles.Right)));
		 			this.tbcRodoviario.Controls.Add(this.tbpVeiculoTracao);
		 			this.tbcRodoviario.Controls.Add(this.tbpReboque);
		 			this.tbcRodoviario.Controls.Add(this.tbpCIOT);
		 			this.tbcRodoviario.Controls.Add(this.tbpContratante);
		 			this.tbcRodoviario.Controls.Add(this.tbpValePedagio);
		 			this.tbcRodoviario.Controls.Add(this.tbpPagamentosdoFrete);
		 			this.tbcRodoviario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.tbcRodoviario.Location = new System.Drawing.Point(8, 7);
		 			this.tbcRodoviario.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbcRodoviario.Name = "tbcRodoviario";
		 			this.tbcRodoviario.SelectedIndex = 0;
		 			this.tbcRodoviario.Size = new System.Drawing.Size(1312, 656);
		 			this.tbcRodoviario.TabIndex = 0;
		 			// 
		 			// tbpVeiculoTracao
		 			// 
		 			this.tbpVeiculoTracao.AutoScroll = true;
		 			this.tbpVeiculoTracao.BackColor = System.Drawing.Color.White;
		 			this.tbpVeiculoTracao.Controls.Add(this.gbProprietario);
		 			this.tbpVeiculoTracao.Controls.Add(this.txtModal);
		 			this.tbpVeiculoTracao.Controls.Add(this.lbModal);
		 			this.tbpVeiculoTracao.Controls.Add(this.txtCodAgPorto);
		 			this.tbpVeiculoTracao.Controls.Add(this.label1);
		 			this.tbpVeiculoTracao.Controls.Add(this.gbCondutores);
		 			this.tbpVeiculoTracao.Controls.Add(this.gbVeiculoTracao);
		 			this.tbpVeiculoTracao.Controls.Add(this.txtRntrc);
		 			this.tbpVeiculoTracao.Controls.Add(this.lbRntrc);
		 			this.tbpVeiculoTracao.Location = new System.Drawing.Point(4, 25);
		 			this.tbpVeiculoTracao.Margin = new System.Windows.Forms.Padding(4);
		 			this.tbpVeiculoTracao.Name = "tbpVeiculoTracao";
		 			this.tbpVeiculoTracao.Padding = new System.Windows.Forms.Padding(4);
		 			this.tbpVeiculoTracao.Size = new System.Drawing.Size(1304, 627);
		 			this.tbpVeiculoTracao.TabIndex = 0;
		 			this.tbpVeiculoTracao.Text = "Veículo de Tração";
		 			// 
		 			// gbProprietario
		 			// 
		 			this.gbProprietario.Controls.Add(this.txtIEProprietario);
		 			this.gbProprietario.Controls.Add(this.lbIEProprietario);
		 			this.gbProprietario.Controls.Add(this.txtNomeProprietario);
		 			this.gbProprietario.Controls.Add(this.lbNomeProprietario);
		 			this.gbProprietario.Controls.Add(this.cbUfProprietario);
		 			this.gbProprietario.Controls.Add(this.lbUfProprietario);
		 			this.gbProprietario.Controls.Add(this.cbTipoProprietário);
		 			this.gbProprietario.Controls.Add(this.ckbProprietario);
		 			this.gbProprietario.Controls.Add(this.gbDocumento);
		 			this.gbProprietario.Controls.Add(this.txtRntrcProprietario);
		 			this.gbProprietario.Controls.Add(this.blRntrcProprietario);
		 			this.gbProprietario.Controls.Add(this.label3);
		 			this.gbProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		 			this.gbProprietario.Location = new System.Drawing.Point(13, 130);
		 			this.gbProprietario.Margin = new System.Windows.Forms.Padding(4);
		 			this.gbProprietario.Name = "gbProprietario";
		 			this.gbProprietario.Padding = new System.Windows.Forms.Padding(4);
		 			this.gbProprietario.Size = new System.Drawing.Size(596, 326);
		 			this.gbProprietario.TabIndex = 3;
		 			this.gbProprietario.TabStop = false;
		 			this.gbProprietario.Text = "Proprietário";
		 			// 
		 			// txtIEProprietario
		 			//
		 			this.txtIEProprietario.Enabled = false;
		 			this.txtIEProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtIEProprietario.Location = new System.Drawing.Point(55, 206);
		 			this.txtIEProprietario.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtIEProprietario.Name = "txtIEProprietario";
		 			this.txtIEProprietario.Size = new System.Drawing.Size(271, 23);
		 			this.txtIEProprietario.TabIndex = 6;
		 			this.txtIEProprietario.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.txtIEProprietario.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			this.txtIEProprietario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
		 			// 
		 			// lbIEProprietario
		 			// 
		 			this.lbIEProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbIEProprietario.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbIEProprietario.Location = new System.Drawing.Point(23, 209);
		 			this.lbIEProprietario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbIEProprietario.Name = "lbIEProprietario";
		 			this.lbIEProprietario.Size = new System.Drawing.Size(24, 22);
		 			this.lbIEProprietario.TabIndex = 19;
		 			this.lbIEProprietario.Text = "IE";
		 			this.lbIEProprietario.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// txtNomeProprietario
		 			// 
		 			this.txtNomeProprietario.Enabled = false;
		 			this.txtNomeProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtNomeProprietario.Location = new System.Drawing.Point(56, 172);
		 			this.txtNomeProprietario.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtNomeProprietario.Name = "txtNomeProprietario";
		 			this.txtNomeProprietario.Size = new System.Drawing.Size(535, 23);
		 			this.txtNomeProprietario.TabIndex = 5;
		 			this.txtNomeProprietario.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// lbNomeProprietario
		 			// 
		 			this.lbNomeProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbNomeProprietario.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbNomeProprietario.Location = new System.Drawing.Point(1, 176);
		 			this.lbNomeProprietario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbNomeProprietario.Name = "lbNomeProprietario";
		 			this.lbNomeProprietario.Size = new System.Drawing.Size(49, 22);
		 			this.lbNomeProprietario.TabIndex = 17;
		 			this.lbNomeProprietario.Text = "Nome";
		 			this.lbNomeProprietario.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// cbUfProprietario
		 			// 
		 			this.cbUfProprietario.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		 			this.cbUfProprietario.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		 			this.cbUfProprietario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		 			this.cbUfProprietario.Enabled = false;
		 			this.cbUfProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.cbUfProprietario.FormattingEnabled = true;
		 			this.cbUfProprietario.Location = new System.Drawing.Point(511, 60);
		 			this.cbUfProprietario.Margin = new System.Windows.Forms.Padding(4);
		 			this.cbUfProprietario.Name = "cbUfProprietario";
		 			this.cbUfProprietario.Size = new System.Drawing.Size(71, 24);
		 			this.cbUfProprietario.TabIndex = 3;
		 			this.cbUfProprietario.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// lbUfProprietario
		 			// 
		 			this.lbUfProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbUfProprietario.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbUfProprietario.Location = new System.Drawing.Point(475, 64);
		 			this.lbUfProprietario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbUfProprietario.Name = "lbUfProprietario";
		 			this.lbUfProprietario.Size = new System.Drawing.Size(28, 21);
		 			this.lbUfProprietario.TabIndex = 15;
		 			this.lbUfProprietario.Text = "UF";
		 			this.lbUfProprietario.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// cbTipoProprietário
		 			// 
		 			this.cbTipoProprietário.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		 			this.cbTipoProprietário.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		 			this.cbTipoProprietário.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		 			this.cbTipoProprietário.Enabled = false;
		 			this.cbTipoProprietário.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.cbTipoProprietário.FormattingEnabled = true;
		 			this.cbTipoProprietário.Location = new System.Drawing.Point(299, 60);
		 			this.cbTipoProprietário.Margin = new System.Windows.Forms.Padding(4);
		 			this.cbTipoProprietário.Name = "cbTipoProprietário";
		 			this.cbTipoProprietário.Size = new System.Drawing.Size(160, 24);
		 			this.cbTipoProprietário.TabIndex = 2;
		 			this.cbTipoProprietário.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// ckbProprietario
		 			// 
		 			this.ckbProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		 			this.ckbProprietario.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.ckbProprietario.Location = new System.Drawing.Point(15, 22);
		 			this.ckbProprietario.Margin = new System.Windows.Forms.Padding(4);
		 			this.ckbProprietario.Name = "ckbProprietario";
		 			this.ckbProprietario.Size = new System.Drawing.Size(359, 30);
		 			this.ckbProprietario.TabIndex = 0;
		 			this.ckbProprietario.Text = "O proprietário NÃO é emitente iniciado no aplicativo";
		 			this.ckbProprietario.UseVisualStyleBackColor = true;
		 			this.ckbProprietario.Click += new System.EventHandler(this.CkbProprietarioClick);
		 			// 
		 			// gbDocumento
		 			// 
		 			this.gbDocumento.Controls.Add(this.rbCnpjProprietario);
		 			this.gbDocumento.Controls.Add(this.rbCpfProprietario);
		 			this.gbDocumento.Controls.Add(this.txtCnpjCpfProprietario);
		 			this.gbDocumento.Location = new System.Drawing.Point(12, 101);
		 			this.gbDocumento.Margin = new System.Windows.Forms.Padding(4);
		 			this.gbDocumento.Name = "gbDocumento";
		 			this.gbDocumento.Padding = new System.Windows.Forms.Padding(4);
		 			this.gbDocumento.Size = new System.Drawing.Size(579, 65);
		 			this.gbDocumento.TabIndex = 4;
		 			this.gbDocumento.TabStop = false;
		 			this.gbDocumento.Text = "Documento";
		 			// 
		 			// rbCnpjProprietario
		 			// 
		 			this.rbCnpjProprietario.Enabled = false;
		 			this.rbCnpjProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.rbCnpjProprietario.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.rbCnpjProprietario.Location = new System.Drawing.Point(97, 30);
		 			this.rbCnpjProprietario.Margin = new System.Windows.Forms.Padding(4);
		 			this.rbCnpjProprietario.Name = "rbCnpjProprietario";
		 			this.rbCnpjProprietario.Size = new System.Drawing.Size(75, 25);
		 			this.rbCnpjProprietario.TabIndex = 1;
		 			this.rbCnpjProprietario.TabStop = true;
		 			this.rbCnpjProprietario.Text = "CNPJ";
		 			this.rbCnpjProprietario.UseVisualStyleBackColor = true;
		 			// 
		 			// rbCpfProprietario
		 			// 
		 			this.rbCpfProprietario.Enabled = false;
		 			this.rbCpfProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.rbCpfProprietario.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.rbCpfProprietario.Location = new System.Drawing.Point(20, 30);
		 			this.rbCpfProprietario.Margin = new System.Windows.Forms.Padding(4);
		 			this.rbCpfProprietario.Name = "rbCpfProprietario";
		 			this.rbCpfProprietario.Size = new System.Drawing.Size(69, 23);
		 			this.rbCpfProprietario.TabIndex = 0;
		 			this.rbCpfProprietario.TabStop = true;
		 			this.rbCpfProprietario.Text = "CPF";
		 			this.rbCpfProprietario.UseVisualStyleBackColor = true;
		 			// 
		 			// txtCnpjCpfProprietario
		 			// 
		 			this.txtCnpjCpfProprietario.Enabled = false;
		 			this.txtCnpjCpfProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtCnpjCpfProprietario.Location = new System.Drawing.Point(172, 30);
		 			this.txtCnpjCpfProprietario.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtCnpjCpfProprietario.Name = "txtCnpjCpfProprietario";
		 			this.txtCnpjCpfProprietario.Size = new System.Drawing.Size(299, 23);
		 			this.txtCnpjCpfProprietario.TabIndex = 2;
		 			this.txtCnpjCpfProprietario.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.txtCnpjCpfProprietario.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			this.txtCnpjCpfProprietario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
		 			// 
		 			// txtRntrcProprietario
		 			// 
		 			this.txtRntrcProprietario.Enabled = false;
		 			this.txtRntrcProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtRntrcProprietario.Location = new System.Drawing.Point(81, 60);
		 			this.txtRntrcProprietario.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtRntrcProprietario.MaxLength = 8;
		 			this.txtRntrcProprietario.Name = "txtRntrcProprietario";
		 			this.txtRntrcProprietario.Size = new System.Drawing.Size(85, 23);
		 			this.txtRntrcProprietario.TabIndex = 1;
		 			this.txtRntrcProprietario.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.txtRntrcProprietario.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			this.txtRntrcProprietario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
		 			// 
		 			// blRntrcProprietario
		 			// 
		 			this.blRntrcProprietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.blRntrcProprietario.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.blRntrcProprietario.Location = new System.Drawing.Point(13, 64);
		 			this.blRntrcProprietario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.blRntrcProprietario.Name = "blRntrcProprietario";
		 			this.blRntrcProprietario.Size = new System.Drawing.Size(60, 18);
		 			this.blRntrcProprietario.TabIndex = 5;
		 			this.blRntrcProprietario.Text = "RNTRC";
		 			this.blRntrcProprietario.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// label3
		 			// 
		 			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.label3.Location = new System.Drawing.Point(169, 64);
		 			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.label3.Name = "label3";
		 			this.label3.Size = new System.Drawing.Size(121, 28);
		 			this.label3.TabIndex = 3;
		 			this.label3.Text = "Tipo Proprietário";
		 			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// txtModal
		 			// 
		 			this.txtModal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtModal.Location = new System.Drawing.Point(1249, 9);
		 			this.txtModal.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtModal.Name = "txtModal";
		 			this.txtModal.ReadOnly = true;
		 			this.txtModal.Size = new System.Drawing.Size(36, 23);
		 			this.txtModal.TabIndex = 9;
		 			this.txtModal.TabStop = false;
		 			this.txtModal.Text = "3.00";
		 			this.txtModal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			// 
		 			// lbModal
		 			// 
		 			this.lbModal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		 			this.lbModal.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbModal.Location = new System.Drawing.Point(1119, 12);
		 			this.lbModal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbModal.Name = "lbModal";
		 			this.lbModal.Size = new System.Drawing.Size(125, 18);
		 			this.lbModal.TabIndex = 3;
		 			this.lbModal.Text = "Versão do Modal";
		 			this.lbModal.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// txtCodAgPorto
		 			// 
		 			this.txtCodAgPorto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtCodAgPorto.Location = new System.Drawing.Point(433, 10);
		 			this.txtCodAgPorto.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtCodAgPorto.MaxLength = 16;
		 			this.txtCodAgPorto.Name = "txtCodAgPorto";
		 			this.txtCodAgPorto.Size = new System.Drawing.Size(160, 23);
		 			this.txtCodAgPorto.TabIndex = 1;
		 			this.txtCodAgPorto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			this.txtCodAgPorto.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
		 			// 
		 			// label1
		 			// 
		 			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.label1.Location = new System.Drawing.Point(221, 12);
		 			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.label1.Name = "label1";
		 			this.label1.Size = new System.Drawing.Size(212, 20);
		 			this.label1.TabIndex = 9;
		 			this.label1.Text = "Código de Agendamento Porto";
		 			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
		 			// 
		 			// gbCondutores
		 			// 
		 			this.gbCondutores.Controls.Add(this.btExcluirCondutor);
		 			this.gbCondutores.Controls.Add(this.btIncluirCondutor);
		 			this.gbCondutores.Controls.Add(this.groupBox3);
		 			this.gbCondutores.Controls.Add(this.txtCpfCondutor);
		 			this.gbCondutores.Controls.Add(this.lbCpfCondutor);
		 			this.gbCondutores.Controls.Add(this.txtNomeCondutor);
		 			this.gbCondutores.Controls.Add(this.lbNomeCondutor);
		 			this.gbCondutores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		 			this.gbCondutores.Location = new System.Drawing.Point(617, 129);
		 			this.gbCondutores.Margin = new System.Windows.Forms.Padding(4);
		 			this.gbCondutores.Name = "gbCondutores";
		 			this.gbCondutores.Padding = new System.Windows.Forms.Padding(4);
		 			this.gbCondutores.Size = new System.Drawing.Size(676, 327);
		 			this.gbCondutores.TabIndex = 4;
		 			this.gbCondutores.TabStop = false;
		 			this.gbCondutores.Text = "Condutores";
		 			// 
		 			// btExcluirCondutor
		 			// 
		 			this.btExcluirCondutor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
		 			this.btExcluirCondutor.Cursor = System.Windows.Forms.Cursors.Hand;
		 			this.btExcluirCondutor.FlatAppearance.BorderSize = 0;
		 			this.btExcluirCondutor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		 			this.btExcluirCondutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.btExcluirCondutor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
		 			this.btExcluirCondutor.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirCondutor.Image")));
		 			this.btExcluirCondutor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		 			this.btExcluirCondutor.Location = new System.Drawing.Point(120, 286);
		 			this.btExcluirCondutor.Margin = new System.Windows.Forms.Padding(4);
		 			this.btExcluirCondutor.Name = "btExcluirCondutor";
		 			this.btExcluirCondutor.Size = new System.Drawing.Size(100, 34);
		 			this.btExcluirCondutor.TabIndex = 3;
		 			this.btExcluirCondutor.Text = "EXCLUIR";
		 			this.btExcluirCondutor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		 			this.btExcluirCondutor.UseVisualStyleBackColor = false;
		 			this.btExcluirCondutor.Click += new System.EventHandler(this.BtExcluirCondutorClick);
		 			// 
		 			// btIncluirCondutor
		 			// 
		 			this.btIncluirCondutor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
		 			this.btIncluirCondutor.Cursor = System.Windows.Forms.Cursors.Hand;
		 			this.btIncluirCondutor.FlatAppearance.BorderSize = 0;
		 			this.btIncluirCondutor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		 			this.btIncluirCondutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.btIncluirCondutor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
		 			this.btIncluirCondutor.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirCondutor.Image")));
		 			this.btIncluirCondutor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		 			this.btIncluirCondutor.Location = new System.Drawing.Point(12, 286);
		 			this.btIncluirCondutor.Margin = new System.Windows.Forms.Padding(4);
		 			this.btIncluirCondutor.Name = "btIncluirCondutor";
		 			this.btIncluirCondutor.Size = new System.Drawing.Size(100, 34);
		 			this.btIncluirCondutor.TabIndex = 2;
		 			this.btIncluirCondutor.Text = "INCLUIR";
		 			this.btIncluirCondutor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		 			this.btIncluirCondutor.UseVisualStyleBackColor = false;
		 			this.btIncluirCondutor.Click += new System.EventHandler(this.BtIncluirCondutorClick);
		 			// 
		 			// groupBox3
		 			// 
		 			this.groupBox3.Controls.Add(this.dgvCondutores);
		 			this.groupBox3.Location = new System.Drawing.Point(11, 81);
		 			this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
		 			this.groupBox3.Name = "groupBox3";
		 			this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
		 			this.groupBox3.Size = new System.Drawing.Size(664, 197);
		 			this.groupBox3.TabIndex = 4;
		 			this.groupBox3.TabStop = false;
		 			this.groupBox3.Text = "(10 no Máximo)";
		 			// 
		 			// dgvCondutores
		 			// 
		 			this.dgvCondutores.AllowUserToAddRows = false;
		 			this.dgvCondutores.AllowUserToDeleteRows = false;
		 			this.dgvCondutores.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() {Font = new System.Drawing.Font("Microsoft Sans Serif", 8F)};
		 			this.dgvCondutores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		 						| System.Windows.Forms.AnchorStyles.Left)
		 						| System.Windows.Forms.AnchorStyles.Right)));
		 			this.dgvCondutores.BackgroundColor = System.Drawing.Color.White;
		 			this.dgvCondutores.BorderStyle = System.Windows.Forms.BorderStyle.None;
		 			this.dgvCondutores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		 			this.dgvCondutores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
		 									this.Cpf,
		 									this.Nome});
		 			this.dgvCondutores.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() {
		 								Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
		 								BackColor = System.Drawing.SystemColors.Window,
		 								Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
		 								ForeColor = System.Drawing.Color.Black,
		 								SelectionBackColor = System.Drawing.SystemColors.HotTrack,
		 								SelectionForeColor = System.Drawing.SystemColors.HighlightText,
		 								WrapMode = System.Windows.Forms.DataGridViewTriState.False};
		 			this.dgvCondutores.Location = new System.Drawing.Point(8, 23);
		 			this.dgvCondutores.Margin = new System.Windows.Forms.Padding(4);
		 			this.dgvCondutores.MultiSelect = false;
		 			this.dgvCondutores.Name = "dgvCondutores";
		 			this.dgvCondutores.ReadOnly = true;
		 			this.dgvCondutores.RowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() {
		 								SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235))))),
		 								SelectionForeColor = System.Drawing.Color.Black};
		 			this.dgvCondutores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		 			this.dgvCondutores.Size = new System.Drawing.Size(645, 166);
		 			this.dgvCondutores.TabIndex = 0;
		 			this.dgvCondutores.TabStop = false;
		 			// 
		 			// Cpf
		 			// 
		 			this.Cpf.DataPropertyName = "Cpf";
		 			this.Cpf.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() {Font = new System.Drawing.Font("Microsoft Sans Serif", 8F)};
		 			this.Cpf.HeaderText = "CPF";
		 			this.Cpf.MinimumWidth = 150;
		 			this.Cpf.Name = "Cpf";
		 			this.Cpf.ReadOnly = true;
		 			this.Cpf.Width = 150;
		 			// 
		 			// Nome
		 			// 
		 			this.Nome.DataPropertyName = "Nome";
		 			this.Nome.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() {Font = new System.Drawing.Font("Microsoft Sans Serif", 8F)};
		 			this.Nome.HeaderText = "Nome";
		 			this.Nome.MinimumWidth = 430;
		 			this.Nome.Name = "Nome";
		 			this.Nome.ReadOnly = true;
		 			this.Nome.Width = 430;
		 			// 
		 			// txtCpfCondutor
		 			// 
		 			this.txtCpfCondutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.txtCpfCondutor.Location = new System.Drawing.Point(65, 20);
		 			this.txtCpfCondutor.Margin = new System.Windows.Forms.Padding(4);
		 			this.txtCpfCondutor.MaxLength = 11;
		 			this.txtCpfCondutor.Name = "txtCpfCondutor";
		 			this.txtCpfCondutor.Size = new System.Drawing.Size(113, 23);
		 			this.txtCpfCondutor.TabIndex = 0;
		 			this.txtCpfCondutor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		 			// 
		 			// lbCpfCondutor
		 			// 
		 			this.lbCpfCondutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
		 			this.lbCpfCondutor.ForeColor = System.Drawing.SystemColors.ControlText;
		 			this.lbCpfCondutor.Location = new System.Drawing.Point(20, 23);
		 			this.lbCpfCondutor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		 			this.lbCpfCondutor.Name = "lbCpfCondutor";
		 			this.lbCpfCondutor.Size = new System.Drawing.Size(36, 20);
		 			this.lbCpfCondutor.TabIndex = 5;
		 }
	}
}
