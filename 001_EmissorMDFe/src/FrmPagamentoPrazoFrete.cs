/*
 * Collects one freight installment (number, due date, value) in a small dialog and returns it
 * through the public listaParcela field. The constructor stores the payment and installment
 * sequence numbers and the event id. BtConfirmaClick copies these, with the typed texts, into a
 * new ParcelaFrete, sets listaParcela to a one-item list and disposes the form, so the caller
 * reads the field after the dialog closes. FECHAR closes without touching the list that was passed
 * in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace EmissorMDFe
{
	/// <summary>
	/// Description of FrmPagamentoPrazoFrete.
	/// </summary>
	public class FrmPagamentoPrazoFrete : Form
	{
		private Button btSair;
		/// <summary>
		/// These ids are copied into the installment built on confirm; an id_Evento of 0 means
		/// idevento is left unset.
		/// </summary>
		int giseq_parcelapag = 0, giseq_pagamentofrete = 0,id_Evento = 0;
		
		Entidades.TmdfeParcelaFrete.ParcelaFrete dadosParcela = new  Entidades.TmdfeParcelaFrete.ParcelaFrete();
		public List<Entidades.TmdfeParcelaFrete.ParcelaFrete> listaParcela = new List<Entidades.TmdfeParcelaFrete.ParcelaFrete>();
		
		private System.ComponentModel.IContainer components = null;
		
		public FrmPagamentoPrazoFrete(int piSeq_pagamentoFrete, int piSeq_parcelaPrazo, List<Entidades.TmdfeParcelaFrete.ParcelaFrete> listaParcelaFrete, int id_evento)
		{
			InitializeComponent();
			listaParcela = listaParcelaFrete;
			giseq_parcelapag = piSeq_parcelaPrazo;
			giseq_pagamentofrete = piSeq_pagamentoFrete;
			id_Evento = id_evento;
		}
		
		private void txtValorParcelaValidated(object sender, EventArgs e)
		{
		    // A blank box stays blank; other text is rewritten with two decimals in the current
		    // culture, or cleared if it does not parse as a decimal.
		    if(!txtValorParcela.Text.Trim().Equals(""))
		    {
		        decimal lValor;
		        if(decimal.TryParse(txtValorParcela.Text.Trim(), out lValor))
		            txtValorParcela.Text = lValor.ToString("N2");				    	
		        else
		            txtValorParcela.Text = "";
		    }            			
		}
		
		 private void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
		    {
			    // Codes 3 and 22 are Ctrl+C and Ctrl+V, let through for copy and paste; other keys
			    // must be a digit, backspace or comma.
			    if(e.KeyChar == (char) 3)
			        return;
			    else if(e.KeyChar == (char) 22)
			        return;
			    if((!Char.IsDigit(e.KeyChar)) && (e.KeyChar !='\b') && (e.KeyChar !=','))
			    {
				    e.Handled = true;
			    }
		    }

		private void BtConfirmaClick(object sender, EventArgs e)
		{
			var lista = new List<Entidades.TmdfeParcelaFrete.ParcelaFrete>();
		    var pFrete = new Entidades.TmdfeParcelaFrete.ParcelaFrete();
            pFrete.seq_pagamentofrete 			=  giseq_pagamentofrete;
            pFrete.seq_parcelafrete				=  giseq_parcelapag;
            // A blank number leaves numero_parcela at its default instead of an empty string.
            if(txtNumeroParcela.Text.Trim() != "")
                pFrete.numero_parcela				=  txtNumeroParcela.Text.Trim();
            // The due date and value are stored as raw text, with no date or number check here.
            pFrete.data_vencimento              = 	dtVencimentoParcela.Text.Trim();
            pFrete.valor_parcela				=	txtValorParcela.Text.Trim();
            if(id_Evento!=0)
            {
	            pFrete.idevento					=	id_Evento;
            }
            lista.Add(pFrete);
            // This reassigns the field; the caller's original list is not changed.
            listaParcela = lista;
            this.Dispose();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPagamentoPrazoFrete));
			this.label2 = new System.Windows.Forms.Label();
			this.lbNumeroParcela = new System.Windows.Forms.Label();
			this.txtNumeroParcela = new System.Windows.Forms.TextBox();
			this.lbDataVencimento = new System.Windows.Forms.Label();
			this.dtVencimentoParcela = new System.Windows.Forms.MaskedTextBox();
			this.lbValorParcela = new System.Windows.Forms.Label();
			this.txtValorParcela = new System.Windows.Forms.TextBox();
			this.btConfirma = new System.Windows.Forms.Button();
			this.btSair = new System.Windows.Forms.Button();
			this.SuspendLayout();
// 
// label2
// 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Indigo;
            this.label2.Location = new System.Drawing.Point(67, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Parcela Frete";
// 
// lbNumeroParcela
// 
            this.lbNumeroParcela.Location = new System.Drawing.Point(12, 48);
            this.lbNumeroParcela.Name = "lbNumeroParcela";
            this.lbNumeroParcela.Size = new System.Drawing.Size(90, 20);
            this.lbNumeroParcela.TabIndex = 1;
            this.lbNumeroParcela.Text = "Número Parcela";
// 
// txtNumeroParcela
// 
            this.txtNumeroParcela.Location = new System.Drawing.Point(108, 45);
            this.txtNumeroParcela.Name = "txtNumeroParcela";
            this.txtNumeroParcela.Size = new System.Drawing.Size(87, 20);
            this.txtNumeroParcela.TabIndex = 2;
// 
// lbDataVencimento
// 
            this.lbDataVencimento.Location = new System.Drawing.Point(12, 82);
            this.lbDataVencimento.Name = "lbDataVencimento";
            this.lbDataVencimento.Size = new System.Drawing.Size(100, 23);
            this.lbDataVencimento.TabIndex = 3;
            this.lbDataVencimento.Text = "Data Vencimento";
// 
// dtVencimentoParcela
// 
            this.dtVencimentoParcela.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dtVencimentoParcela.Location = new System.Drawing.Point(108, 79);
            this.dtVencimentoParcela.Mask = "00/00/0000";
            this.dtVencimentoParcela.Name = "dtVencimentoParcela";
            this.dtVencimentoParcela.Size = new System.Drawing.Size(87, 20);
            this.dtVencimentoParcela.TabIndex = 4;
            this.dtVencimentoParcela.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
// 
// lbValorParcela
// 
            this.lbValorParcela.Location = new System.Drawing.Point(12, 114);
            this.lbValorParcela.Name = "lbValorParcela";
            this.lbValorParcela.Size = new System.Drawing.Size(100, 23);
            this.lbValorParcela.TabIndex = 5;
            this.lbValorParcela.Text = "Valor Parcela";
// 
// txtValorParcela
// 
            this.txtValorParcela.Location = new System.Drawing.Point(108, 111);
            this.txtValorParcela.Name = "txtValorParcela";
            this.txtValorParcela.Size = new System.Drawing.Size(87, 20);
            this.txtValorParcela.TabIndex = 6;
            this.txtValorParcela.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
            this.txtValorParcela.Validated += new System.EventHandler(this.txtValorParcelaValidated);
// 
// btConfirma
// 
            this.btConfirma.BackColor = System.Drawing.Color.Orange;
            this.btConfirma.FlatAppearance.BorderSize = 0;
            this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirma.ForeColor = System.Drawing.Color.Indigo;
            this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
            this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConfirma.Location = new System.Drawing.Point(12, 150);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(91, 28);
            this.btConfirma.TabIndex = 7;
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
            this.btSair.Location = new System.Drawing.Point(122, 150);
            this.btSair.Name = "btSair";
            this.btSair.Size = new System.Drawing.Size(75, 28);
            this.btSair.TabIndex = 8;
            this.btSair.Text = "FECHAR";
            this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSair.UseVisualStyleBackColor = false;
            this.btSair.Click += new System.EventHandler(this.BtSairClick);
// 
// FrmPagamentoPrazoFrete
// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(227, 190);
            this.Controls.Add(this.btSair);
            this.Controls.Add(this.btConfirma);
            this.Controls.Add(this.txtValorParcela);
            this.Controls.Add(this.lbValorParcela);
            this.Controls.Add(this.dtVencimentoParcela);
            this.Controls.Add(this.lbDataVencimento);
            this.Controls.Add(this.txtNumeroParcela);
            this.Controls.Add(this.lbNumeroParcela);
            this.Controls.Add(this.label2);
            this.Name = "FrmPagamentoPrazoFrete";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmPagamentoPrazoFrete";
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		private Label label2;
		private Label lbNumeroParcela;
		private TextBox txtNumeroParcela;
		private Label lbDataVencimento;
		private MaskedTextBox dtVencimentoParcela;
		private Label lbValorParcela;
		private TextBox txtValorParcela;
		private Button btConfirma;
		void BtSairClick(object sender, EventArgs e)
		{
			this.Dispose();
		}
	}
}
