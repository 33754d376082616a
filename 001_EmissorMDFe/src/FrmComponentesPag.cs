/*
 * Dialog that collects one payment component of a freight payment: a type chosen from a list, an
 * optional other-description and a value. The constructor fills and enables the type list and
 * keeps the sequence numbers, the caller's list and the event id. Confirm checks the required
 * fields, builds a CompPagamento carrying those numbers and replaces listaCompPag with a new list
 * holding only that item before disposing the form. The caller reads listaCompPag after the form
 * is gone; closing with FECHAR leaves the list passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    public class FrmComponentesPag : Form
    {
        Button btSair;
        Button btConfirma;
        TextBox txtValorComponente;
        TextBox txtDescOutros;
        Label label1;
        Label lbValorComponente;
        ComboBox cbTipoComponente;
        Label lbTipoComponente;
        Label lbComponentePag;
        TmdfeCompPag.CompPagamento dadosComponente = new TmdfeCompPag.CompPagamento();
        /// <summary>
        /// These three values are copied onto the component built at confirm, tying it to its
        /// freight payment and, when non-zero, to an event.
        /// </summary>
        int giseq_comppag = 0;
        int giseq_pagamentofrete = 0;
        int id_Evento = 0;

        /// <summary>
        /// Result read by the caller after the dialog ends: the caller's own list if the user
        /// closed, or a new one-item list if the user confirmed.
        /// </summary>
        public List<TmdfeCompPag.CompPagamento> listaCompPag = new List<TmdfeCompPag.CompPagamento>();


        private System.ComponentModel.IContainer components = null;

        public FrmComponentesPag(int piSeq_pagamentoFrete , int piSeq_CompPag , List<TmdfeCompPag.CompPagamento> listaComponentes, int id_evento)
        {
            InitializeComponent();
            cbTipoComponente.DataSource = Genericos.TcTipoComponenteLista();
            cbTipoComponente.DisplayMember = "descricao";
            cbTipoComponente.ValueMember = "tpCom";
            cbTipoComponente.SelectedValue = "";

            HabilitaCamposPag();
            // The caller's list reference is kept, so closing without confirming hands the same
            // list back.
            listaCompPag = listaComponentes;
            giseq_comppag = piSeq_CompPag;
            giseq_pagamentofrete = piSeq_pagamentoFrete;
            id_Evento = id_evento;
        }



        private void HabilitaCamposPag()
        {
            cbTipoComponente.Enabled = true;
        }

        void txtValorComponenteValidated(object sender, EventArgs e)
        {
            // Empty text is left untouched, so the confirm check still sees it as missing.
            if (!txtValorComponente.Text.Trim().Equals(""))
            {
                // Parsing uses the current culture, so with a comma decimal separator
                // "1234,5" becomes 1.234,50 after formatting as N2.
                decimal valor;
                if (decimal.TryParse(txtValorComponente.Text.Trim(), out valor))
                    txtValorComponente.Text = valor.ToString("N2");
                else
                    txtValorComponente.Text = "";
            }
        }

        void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Cancel equals 3, the character Ctrl+C produces, so copying is allowed through.
            if (e.KeyChar == (int)Keys.Cancel) return;
            // Char 22 is Ctrl+V, which lets paste through, so pasted text is not filtered and is
            // cleared on validation if it is not a number.
            if (e.KeyChar == (char)22) return;
            // Only digits, backspace and comma are typed through; a period is blocked, so "1.5"
            // cannot be keyed in directly.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (int)Keys.Back && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        void BtConfirmaClick(object sender, EventArgs e)
        {
            // The combo is a DropDownList, so its text is empty only when no type is selected.
            if (this.cbTipoComponente.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Tipo Componente " + this.cbTipoComponente.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.cbTipoComponente.Focus();
            }
            else if (this.txtValorComponente.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Valor Componente " + this.txtValorComponente.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtValorComponente.Focus();
            }
            else
            {
                List<TmdfeCompPag.CompPagamento> listaComponentes = new List<TmdfeCompPag.CompPagamento>();
                TmdfeCompPag.CompPagamento dadosComponente = new TmdfeCompPag.CompPagamento();
                dadosComponente.seq_pagfrete = giseq_pagamentofrete;
                dadosComponente.seq_comppag = giseq_comppag;
                if (this.cbTipoComponente.Text.Trim() != "")
                {
                    dadosComponente.tpcomp = this.cbTipoComponente.SelectedValue.ToString();
                    dadosComponente.tpcomp_desc = this.cbTipoComponente.Text.Trim();
                }
                else
                {
                    dadosComponente.tpcomp = "01";
                    dadosComponente.tpcomp_desc = "";
                }
                if (this.txtDescOutros.Text.Trim() != "")
                {
                    dadosComponente.desc_outros = this.txtDescOutros.Text.Trim();
                }
                else
                {
                    dadosComponente.desc_outros = "";
                }
                // The value is kept as the formatted text shown, e.g. "1.234,50", not as a number.
                dadosComponente.valor_comp = this.txtValorComponente.Text.Trim();
                // idevento is set only for a non-zero event id; otherwise it keeps the default
                // from CompPagamento.
                if (id_Evento != 0)
                {
                    dadosComponente.idevento = id_Evento;
                }
                listaComponentes.Add(dadosComponente);
                // Replacing rather than appending leaves the caller's list unchanged and gives
                // back a list with just this component.
                this.listaCompPag = listaComponentes;
                // Disposing closes the dialog; listaCompPag stays readable on the object
                // afterwards.
                this.Dispose();
            }
        }
        void BtSairClick(object sender, EventArgs e)
        {
            this.Dispose();
        }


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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmComponentesPag));
            this.lbComponentePag = new System.Windows.Forms.Label();
            this.lbTipoComponente = new System.Windows.Forms.Label();
            this.cbTipoComponente = new System.Windows.Forms.ComboBox();
            this.lbValorComponente = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescOutros = new System.Windows.Forms.TextBox();
            this.txtValorComponente = new System.Windows.Forms.TextBox();
            this.btConfirma = new System.Windows.Forms.Button();
            this.btSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbComponentePag
            // 
            this.lbComponentePag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbComponentePag.ForeColor = System.Drawing.Color.Indigo;
            this.lbComponentePag.Location = new System.Drawing.Point(80, 9);
            this.lbComponentePag.Name = "lbComponentePag";
            this.lbComponentePag.Size = new System.Drawing.Size(183, 23);
            this.lbComponentePag.TabIndex = 0;
            this.lbComponentePag.Text = "Componente Pagamento";
            // 
            // lbTipoComponente
            // 
            this.lbTipoComponente.Location = new System.Drawing.Point(9, 42);
            this.lbTipoComponente.Name = "lbTipoComponente";
            this.lbTipoComponente.Size = new System.Drawing.Size(110, 23);
            this.lbTipoComponente.TabIndex = 1;
            this.lbTipoComponente.Text = "Tipo Componente";
            this.lbTipoComponente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbTipoComponente
            // 
            this.cbTipoComponente.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbTipoComponente.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTipoComponente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoComponente.Enabled = false;
            this.cbTipoComponente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbTipoComponente.FormattingEnabled = true;
            this.cbTipoComponente.Location = new System.Drawing.Point(122, 42);
            this.cbTipoComponente.Name = "cbTipoComponente";
            this.cbTipoComponente.Size = new System.Drawing.Size(170, 21);
            this.cbTipoComponente.TabIndex = 2;
            // 
            // lbValorComponente
            // 
            this.lbValorComponente.Location = new System.Drawing.Point(9, 118);
            this.lbValorComponente.Name = "lbValorComponente";
            this.lbValorComponente.Size = new System.Drawing.Size(110, 18);
            this.lbValorComponente.TabIndex = 5;
            this.lbValorComponente.Text = "Valor do Componente";
            this.lbValorComponente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Desc. Outros";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDescOutros
            // 
            this.txtDescOutros.Location = new System.Drawing.Point(122, 80);
            this.txtDescOutros.Name = "txtDescOutros";
            this.txtDescOutros.Size = new System.Drawing.Size(170, 20);
            this.txtDescOutros.TabIndex = 4;
            // 
            // txtValorComponente
            // 
            this.txtValorComponente.Location = new System.Drawing.Point(122, 116);
            this.txtValorComponente.Name = "txtValorComponente";
            this.txtValorComponente.Size = new System.Drawing.Size(170, 20);
            this.txtValorComponente.TabIndex = 6;
            this.txtValorComponente.KeyPress += this.SoNumeroVirgulaKeyPress;
            this.txtValorComponente.Validated += this.txtValorComponenteValidated;
            // 
            // btConfirma
            // 
            this.btConfirma.BackColor = System.Drawing.Color.Orange;
            this.btConfirma.FlatAppearance.BorderSize = 0;
            this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirma.ForeColor = System.Drawing.Color.Indigo;
            this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
            this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConfirma.Location = new System.Drawing.Point(12, 153);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(91, 28);
            this.btConfirma.TabIndex = 7;
            this.btConfirma.Text = "CONFIRMA";
            this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfirma.UseVisualStyleBackColor = false;
            this.btConfirma.Click += this.BtConfirmaClick;
            // 
            // btSair
            // 
            this.btSair.BackColor = System.Drawing.Color.Orange;
            this.btSair.FlatAppearance.BorderSize = 0;
            this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSair.ForeColor = System.Drawing.Color.Indigo;
            this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
            this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSair.Location = new System.Drawing.Point(109, 153);
            this.btSair.Name = "btSair";
            this.btSair.Size = new System.Drawing.Size(75, 28);
            this.btSair.TabIndex = 8;
            this.btSair.Text = "FECHAR";
            this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSair.UseVisualStyleBackColor = false;
            this.btSair.Click += this.BtSairClick;
            // 
            // FrmComponentesPag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(304, 193);
            this.Controls.Add(this.btSair);
            this.Controls.Add(this.btConfirma);
            this.Controls.Add(this.txtValorComponente);
            this.Controls.Add(this.txtDescOutros);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbValorComponente);
            this.Controls.Add(this.cbTipoComponente);
            this.Controls.Add(this.lbTipoComponente);
            this.Controls.Add(this.lbComponentePag);
            this.Name = "FrmComponentesPag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmComponentesPag";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
