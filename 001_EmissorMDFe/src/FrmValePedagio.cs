/*
 * Runs a small dialog that collects one toll-voucher entry: the supplier CNPJ, a voucher number, a
 * value, and the payer's CPF or CNPJ. The caller builds it either prefilled, for editing an entry,
 * or with only a sequence number, for a new one, and reads the outcome from listaVales. CONFIRMA
 * runs a fixed chain of checks and stops at the first failure. Only when every check passes does
 * it replace listaVales with a one-item list tagged with the sequence number and dispose the form.
 * FECHAR disposes without touching the list. The CPF/CNPJ radio buttons decide which masked box is
 * shown and which one is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static EmissorMDFe.Entidades.Tmdfe;

namespace EmissorMDFe
{
	public class FrmValePedagio : Form
	{
        /// <summary>
        /// Result of the dialog. It is only replaced on a successful confirm, and then always with
        /// exactly one entry, so a list left as it started means the user closed without
        /// confirming.
        /// </summary>
        public List<DadosVale> listaVales = new List<DadosVale>();
	    /// <summary>
	    /// Sequence number received from either constructor and copied unchanged into the confirmed
	    /// entry, so the caller can tell which vale the result belongs to.
	    /// </summary>
	    private int giSeqVale = 0;
        private System.ComponentModel.IContainer components = null;
        #region Elementos do Form (generated)
        private System.Windows.Forms.Label lbNumeroComprov;
        private System.Windows.Forms.TextBox txtNumComprov;
        private System.Windows.Forms.Label lbValor;
        private System.Windows.Forms.TextBox txtValorVale;
        private System.Windows.Forms.Label lbCNPJFornec;
        private System.Windows.Forms.RadioButton rbCNPJ;
        private System.Windows.Forms.RadioButton rbCpf;
        private System.Windows.Forms.MaskedTextBox mktCNPJDoc;
        private System.Windows.Forms.MaskedTextBox mktCPFDoc;
        private System.Windows.Forms.GroupBox gbDocumento;
        private System.Windows.Forms.MaskedTextBox mktCNPJFornec;
        private System.Windows.Forms.Button btConfirma;
        private System.Windows.Forms.Button btSair;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbValePedagio;

        #endregion
		/// <summary>
		/// Edit-mode constructor. The controls must exist before the fields are filled, which is
		/// why IniciaComponente runs first. Digit-only strings drop into the masks: 14 digits fill
		/// the CNPJ pattern 00.000.000/0000-00. The payer document is tried as a CNPJ first and
		/// then as a CPF. If it passes neither, no radio is checked, and only the CPF box stays
		/// visible.
		/// </summary>
		public FrmValePedagio(string cnpjFornec, string numCompr, string valorVale, string cpfcnpj, int seqVale)
		{
            IniciaComponente();
		
            mktCNPJFornec.Text = cnpjFornec;
		    txtNumComprov.Text = numCompr;
		    txtValorVale.Text = valorVale;

            // Hidden up front so that only a document recognised as a CNPJ reveals this box. The
            // CPF box keeps its default visibility.
            mktCNPJDoc.Visible = false;
		    if (Genericos.ValidaCNPJ(cpfcnpj))
		    {
		        mktCNPJDoc.Text = cpfcnpj;
		        rbCNPJ.Checked = true;
		        mktCNPJDoc.Visible = true;
		        mktCPFDoc.Visible = false;
		    }
		    else if (Genericos.ValidaCPF(cpfcnpj))
		    {
		        mktCPFDoc.Text = cpfcnpj;
		        rbCpf.Checked = true;
		        mktCNPJDoc.Visible = false;
		    }
		    giSeqVale = seqVale;
		}
        /// <summary>
        /// New-entry constructor: all fields start empty, no radio is checked, and the CNPJ payer
        /// box is hidden until the user picks CNPJ.
        /// </summary>
        public FrmValePedagio(int seqVale)
        {
             IniciaComponente();
            giSeqVale = seqVale;
            mktCNPJDoc.Visible = false;
        }
	
		/// <summary>
		/// Closes without assigning listaVales, so the caller sees whatever list the form held
		/// before.
		/// </summary>
		void BtSairClick(object sender, EventArgs e)
		{
			Dispose();
		}
		/// <summary>
		/// Key filter for the voucher number. Digits and character codes 3, 22 and 8 pass through.
		/// Any other key is swallowed by setting Handled, so it never reaches the text box.
		/// </summary>
		void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
		{
			if( e.KeyChar == (char) 3 ) return;
			if( e.KeyChar == (char) 22 ) return; 
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
			{
				e.Handled = true;
			}
		}
        /// <summary>
        /// Key filter for the value: digits and codes 8 and 44 are kept. Nothing limits how many
        /// non-digits are typed or where they go, so malformed text can still reach the TryParse
        /// check in BtConfirmaClick.
        /// </summary>
        void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar!=(char)44)
            {
                e.Handled = true;
            }
        }
		/// <summary>
		/// Validates the form and, only when it is fully valid, publishes the result. Both
		/// documents have their mask literals removed first, for example 12.345.678/0001-95 becomes
		/// 12345678000195. The Trim calls let a masked box holding only blanks count as empty.
		/// </summary>
		void BtConfirmaClick(object sender, EventArgs e)
		{
		    string sCNPJ = "";
		    sCNPJ = mktCNPJFornec.Text;
            sCNPJ = sCNPJ.Replace(".", "");
            sCNPJ = sCNPJ.Replace("-", "");
            sCNPJ = sCNPJ.Replace("/", "");
            
		    string sCPFCNPJ = "";
		    decimal dValor;
		    if (rbCpf.Checked)
		        sCPFCNPJ = mktCPFDoc.Text;
		    else if (rbCNPJ.Checked)
		        sCPFCNPJ = mktCNPJDoc.Text;
            sCPFCNPJ = sCPFCNPJ.Replace(".", "");
            sCPFCNPJ = sCPFCNPJ.Replace("-", "");
            sCPFCNPJ = sCPFCNPJ.Replace("/", "");
		    // An else-if chain, so only the first failing check shows its message and moves focus.
		    // No later check runs and nothing is stored.
		    if (sCNPJ.Trim().Equals(""))
		    {
		        MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbCNPJFornec.Text + "'!", "Erro",
		                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		        mktCNPJFornec.Focus();
		    }
            else if(!Genericos.ValidaCNPJ(sCNPJ))
            {
                MessageBox.Show("CNPJ '" + sCNPJ + "', inválido!", "Erro no Preenchimento do CNPJ",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                mktCNPJFornec.Focus();
            }
		    else if (txtNumComprov.Text.Trim().Equals(""))
		    {
		        MessageBox.Show("É obrigatório o preenchimento do campo '" + lbNumeroComprov.Text.Trim() + "'!", "Erro",
		                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		        txtNumComprov.Focus();
		    }
		    else if (txtValorVale.Text.Trim().Equals(""))
		    {
		        MessageBox.Show("É obrigatório o preenchimento do campo '" + lbValor.Text.Trim() + "'!", "Erro",
		                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		        txtValorVale.Focus();
		    }
		    else if (!decimal.TryParse(txtValorVale.Text.Trim(), out dValor))
		    {
		        MessageBox.Show("Valor do campo '" + lbValor.Text.Trim() + "' inválido!", "Erro",
		                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		        txtValorVale.Focus();
		    }
		    else if (sCNPJ.Trim().Equals(""))
		    {
		        MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbCNPJFornec.Text + "'!", "Erro",
		                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		        mktCNPJFornec.Focus();
		    }
		    else
		    {
		        // The payer document is checked against the type chosen by the radio, not against
		        // whatever it looks like. A valid CPF typed while CNPJ is selected is rejected.
		        // The explicit return is needed here because these checks sit inside the final
		        // else branch.
		        if (rbCNPJ.Checked)
		        {
		            if (!Genericos.ValidaCNPJ(sCPFCNPJ))
		            {
		                MessageBox.Show("CNPJ '" + sCPFCNPJ + "', inválido!", "Erro no Preenchimento do CNPJ",
		                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		                mktCNPJDoc.Focus();
		                return;
		            }
		        }
		        else if (rbCpf.Checked)
		        {
		            if (!Genericos.ValidaCPF(sCPFCNPJ))
		            {
		                MessageBox.Show("CPF '" + sCPFCNPJ + "', inválido!", "Erro no Preenchimento do CPF",
		                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		                mktCPFDoc.Focus();
		                return;
		            }
		        }
                // A fresh list is built and assigned instead of appending to listaVales, so any
                // earlier entry is replaced and the result always holds one item.
                List<DadosVale> tmpLista = new List<DadosVale>();
                tmpLista.Add(new DadosVale()
		        {cnpjFornec=sCNPJ, numCompr = txtNumComprov.Text.Trim(), 
                valorVale = Convert.ToDecimal(txtValorVale.Text.Trim()), cpfcnpjPag=sCPFCNPJ,seqVale=giSeqVale});
                listaVales = tmpLista;
		        // Disposing ends the dialog. listaVales is a plain field, so the caller can still
		        // read it afterwards.
		        Dispose();
		    }
		}
		
		/// <summary>
		/// Switching to CPF clears the CNPJ box, so a half-typed CNPJ does not come back if the
		/// user switches back.
		/// </summary>
		void RbCpfClick(object sender, EventArgs e)
		{
		    mktCNPJDoc.Clear();
            mktCNPJDoc.Visible = false;
            mktCPFDoc.Visible = true;
		}
		
		/// <summary>
		/// Mirror of RbCpfClick: clears and hides the CPF box and shows the CNPJ box.
		/// </summary>
		void RbCNPJClick(object sender, EventArgs e)
		{
            mktCPFDoc.Clear();
            mktCPFDoc.Visible = false;
            mktCNPJDoc.Visible = true;
		}
		
		#region Initialize Component
        /// <summary>
        /// Releases the components container when disposing is true, then lets Form release the
        /// controls. Both button handlers end here through Dispose().
        /// </summary>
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
        /// Builds and lays out every control and wires the four event handlers. Both constructors
        /// call it before touching any control, because the control fields are null until it runs.
        /// Layout is suspended while children are added and resumed at the end.
        /// </summary>
        private void IniciaComponente()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmValePedagio));
            this.gbValePedagio = new System.Windows.Forms.GroupBox();
            this.txtNumComprov = new System.Windows.Forms.TextBox();
            this.lbNumeroComprov = new System.Windows.Forms.Label();
            this.txtValorVale = new System.Windows.Forms.TextBox();
            this.lbValor = new System.Windows.Forms.Label();
            this.lbCNPJFornec = new System.Windows.Forms.Label();
            this.mktCNPJFornec = new System.Windows.Forms.MaskedTextBox();
            this.gbDocumento = new System.Windows.Forms.GroupBox();
            this.mktCPFDoc = new System.Windows.Forms.MaskedTextBox();
            this.mktCNPJDoc = new System.Windows.Forms.MaskedTextBox();
            this.rbCpf = new System.Windows.Forms.RadioButton();
            this.rbCNPJ = new System.Windows.Forms.RadioButton();
            this.btSair = new System.Windows.Forms.Button();
            this.btConfirma = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.gbValePedagio.SuspendLayout();
            this.gbDocumento.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbValePedagio
            // 
            this.gbValePedagio.Controls.Add(this.txtNumComprov);
            this.gbValePedagio.Controls.Add(this.lbNumeroComprov);
            this.gbValePedagio.Controls.Add(this.txtValorVale);
            this.gbValePedagio.Controls.Add(this.lbValor);
            this.gbValePedagio.Controls.Add(this.lbCNPJFornec);
            this.gbValePedagio.Controls.Add(this.mktCNPJFornec);
            this.gbValePedagio.Controls.Add(this.gbDocumento);
            this.gbValePedagio.Controls.Add(this.btSair);
            this.gbValePedagio.Controls.Add(this.btConfirma);
            this.gbValePedagio.Controls.Add(this.label2);
            this.gbValePedagio.Location = new System.Drawing.Point(3, 8);
            this.gbValePedagio.Name = "gbValePedagio";
            this.gbValePedagio.Size = new System.Drawing.Size(422, 209);
            this.gbValePedagio.TabIndex = 0;
            this.gbValePedagio.TabStop = false;
            // 
            // txtNumComprov
            // 
            this.txtNumComprov.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNumComprov.Location = new System.Drawing.Point(258, 54);
            // Up to 20 characters, restricted to digits by SoNumeroKeyPress.
            this.txtNumComprov.MaxLength = 20;
            this.txtNumComprov.Name = "txtNumComprov";
            this.txtNumComprov.Size = new System.Drawing.Size(147, 20);
            this.txtNumComprov.TabIndex = 1;
            this.txtNumComprov.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
            // 
            // lbNumeroComprov
            // 
            this.lbNumeroComprov.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbNumeroComprov.Location = new System.Drawing.Point(68, 57);
            this.lbNumeroComprov.Name = "lbNumeroComprov";
            this.lbNumeroComprov.Size = new System.Drawing.Size(184, 16);
            this.lbNumeroComprov.TabIndex = 71;
            this.lbNumeroComprov.Text = "Número do Comprovante de Compra";
            this.lbNumeroComprov.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtValorVale
            // 
            this.txtValorVale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtValorVale.Location = new System.Drawing.Point(257, 80);
            // Up to 17 characters for the value. The text is right-aligned, and the characters
            // allowed are set by SoNumeroVirgulaKeyPress.
            this.txtValorVale.MaxLength = 17;
            this.txtValorVale.Name = "txtValorVale";
            this.txtValorVale.Size = new System.Drawing.Size(119, 20);
            this.txtValorVale.TabIndex = 2;
            this.txtValorVale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorVale.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
            // 
            // lbValor
            // 
            this.lbValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbValor.Location = new System.Drawing.Point(136, 83);
            this.lbValor.Name = "lbValor";
            this.lbValor.Size = new System.Drawing.Size(115, 16);
            this.lbValor.TabIndex = 69;
            this.lbValor.Text = "Valor do Vale Pedágio";
            this.lbValor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbCNPJFornec
            // 
            this.lbCNPJFornec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCNPJFornec.Location = new System.Drawing.Point(9, 31);
            this.lbCNPJFornec.Name = "lbCNPJFornec";
            this.lbCNPJFornec.Size = new System.Drawing.Size(247, 15);
            this.lbCNPJFornec.TabIndex = 67;
            this.lbCNPJFornec.Text = "CNPJ da Empresa Fornecedora do Vale Pedágio ";
            this.lbCNPJFornec.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mktCNPJFornec
            // 
            this.mktCNPJFornec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCNPJFornec.Location = new System.Drawing.Point(258, 28);
            // Fourteen digit slots with literal dots, slash and dash. BtConfirmaClick strips those
            // literals before validation.
            this.mktCNPJFornec.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJFornec.Name = "mktCNPJFornec";
            this.mktCNPJFornec.Size = new System.Drawing.Size(107, 20);
            this.mktCNPJFornec.TabIndex = 0;
            // 
            // gbDocumento
            // 
            this.gbDocumento.Controls.Add(this.mktCPFDoc);
            this.gbDocumento.Controls.Add(this.mktCNPJDoc);
            this.gbDocumento.Controls.Add(this.rbCpf);
            this.gbDocumento.Controls.Add(this.rbCNPJ);
            this.gbDocumento.Location = new System.Drawing.Point(39, 110);
            this.gbDocumento.Name = "gbDocumento";
            this.gbDocumento.Size = new System.Drawing.Size(337, 45);
            this.gbDocumento.TabIndex = 3;
            this.gbDocumento.TabStop = false;
            this.gbDocumento.Text = "Documento do responsável pelo Pagamento do Vale Pedágio";
            // 
            // mktCPFDoc
            // 
            this.mktCPFDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Placed at the same point as mktCNPJDoc, so the two payer boxes overlap. Visibility,
            // set by the constructors and radio handlers, decides which one the user sees.
            this.mktCPFDoc.Location = new System.Drawing.Point(156, 19);
            // Eleven digit slots for a CPF, whose dots and dash are stripped the same way before
            // ValidaCPF.
            this.mktCPFDoc.Mask = "000\\.000\\.000-00";
            this.mktCPFDoc.Name = "mktCPFDoc";
            this.mktCPFDoc.Size = new System.Drawing.Size(86, 20);
            this.mktCPFDoc.TabIndex = 2;
            // 
            // mktCNPJDoc
            // 
            this.mktCNPJDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCNPJDoc.Location = new System.Drawing.Point(156, 19);
            this.mktCNPJDoc.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJDoc.Name = "mktCNPJDoc";
            this.mktCNPJDoc.Size = new System.Drawing.Size(107, 20);
            this.mktCNPJDoc.TabIndex = 2;
            // 
            // rbCpf
            // 
            this.rbCpf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCpf.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCpf.Location = new System.Drawing.Point(13, 17);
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
            this.rbCNPJ.Location = new System.Drawing.Point(68, 16);
            this.rbCNPJ.Name = "rbCNPJ";
            this.rbCNPJ.Size = new System.Drawing.Size(52, 23);
            this.rbCNPJ.TabIndex = 1;
            this.rbCNPJ.TabStop = true;
            this.rbCNPJ.Text = "CNPJ";
            this.rbCNPJ.UseVisualStyleBackColor = true;
            this.rbCNPJ.Click += new System.EventHandler(this.RbCNPJClick);
            // 
            // btSair
            // 
            this.btSair.BackColor = System.Drawing.Color.Orange;
            this.btSair.FlatAppearance.BorderSize = 0;
            this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSair.ForeColor = System.Drawing.Color.Indigo;
            // Button images come from the form's resource file through the
            // ComponentResourceManager created at the top of this method.
            this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
            this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSair.Location = new System.Drawing.Point(216, 170);
            this.btSair.Name = "btSair";
            this.btSair.Size = new System.Drawing.Size(75, 28);
            this.btSair.TabIndex = 5;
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
            this.btConfirma.Location = new System.Drawing.Point(121, 170);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(91, 28);
            this.btConfirma.TabIndex = 4;
            this.btConfirma.Text = "CONFIRMA";
            this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfirma.UseVisualStyleBackColor = false;
            this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Indigo;
            this.label2.Location = new System.Drawing.Point(167, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Vale Pedágio";
            // 
            // FrmValePedagio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(431, 221);
            // No title-bar buttons are shown, so CONFIRMA and FECHAR are the on-form ways to leave
            // the dialog.
            this.ControlBox = false;
            this.Controls.Add(this.gbValePedagio);
            this.Name = "FrmValePedagio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vale Pedágio";
            this.gbValePedagio.ResumeLayout(false);
            this.gbValePedagio.PerformLayout();
            this.gbDocumento.ResumeLayout(false);
            this.gbDocumento.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
		
	}
}
