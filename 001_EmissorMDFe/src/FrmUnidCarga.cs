/*
 * Edits one cargo unit and its seals, then hands the result back through public fields. The full
 * constructor fills the type combo, identification and apportioned quantity, and passes the seal
 * list to PreencheLacresCarga, which loads only the seals whose four keys match this form's. The
 * short constructor leaves the grid empty and keeps the list as given. The seal buttons add and
 * remove grid rows. CONFIRMA validates the fields, rebuilds both public lists from the controls
 * and disposes the form. FECHAR disposes it with bFechouCarga set to true, so callers should read
 * the fields only after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime;
using System.Security.Cryptography;
using System.Xml.Serialization;
using static EmissorMDFe.Entidades.TcUnidadeCarga;
using EmissorMDFe.Entidades;
#pragma warning disable 414, 219
namespace EmissorMDFe
{
    /// <summary>
    /// Description of FrmUnidCarga.
    /// </summary>
    public partial class FrmUnidCarga : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true by FECHAR and to false by a successful CONFIRMA. It stays false if neither
        /// runs.
        /// </summary>
        public bool bFechouCarga;
        /// <summary>
        /// These four values are the key that PreencheLacresCarga filters on and that CONFIRMA
        /// writes onto every unit and seal it builds. The short constructor leaves gidMDFe and
        /// giSeqnfe at 0.
        /// </summary>
        private int gidMDFe = 0;
        /// <summary>
        /// CONFIRMA replaces this with a new one-item list; it never appends.
        /// </summary>
        public List<UnidCarga> listaUnidCarga = new List<UnidCarga>();
        /// <summary>
        /// Holds the full list received until CONFIRMA replaces it with only the seals in the grid,
        /// each stamped with this unit's key.
        /// </summary>
        public List<LacresCarga> listaLacreUnidCarga = new List<LacresCarga>();
        private int giSeqnfe = 0;
        private int giSeqUnidTransp = 0;
        private int giSeqUnidCarga = 0;
        public FrmUnidCarga(int idMDFe, int seqnfe, string tpUnidCarga_Des, string idUnidCarga, decimal qtdRat, int seq_unidtranspnfe, int seq_unidcarganfe, List<LacresCarga> listaLacreUnidCarga)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            gidMDFe = idMDFe;
            giSeqnfe = seqnfe;
            giSeqUnidTransp = seq_unidtranspnfe;
            giSeqUnidCarga = seq_unidcarganfe;

            //Tipo Unidade Carga
            cbTipoUnidCarga.DataSource = Genericos.UnidadeCargaLista();
            cbTipoUnidCarga.DisplayMember = "desUnidCarga";
            cbTipoUnidCarga.ValueMember = "tpUnidCarga";
            // Matches the combo item by its description, not by its tpUnidCarga value.
            cbTipoUnidCarga.Text = tpUnidCarga_Des;

            //Identificação
            txtIdentificacao.Text = idUnidCarga;

            //Qtde Rateio
            txtQtdRateada.Text = qtdRat.ToString().Trim();

            //====== Lacres =======
            PreencheLacresCarga(listaLacreUnidCarga);
        }

        #region Construtores
        /// <summary>
        /// Leaves the seal grid empty. CONFIRMA will therefore return only the seals the user adds
        /// here.
        /// </summary>
        public FrmUnidCarga(int seq_unidtranspnfe, int seq_unidcarganfe, List<LacresCarga> plistaLacreUnidCarga)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            giSeqUnidTransp = seq_unidtranspnfe;
            giSeqUnidCarga = seq_unidcarganfe;

            //Tipo Unidade Carga
            cbTipoUnidCarga.DataSource = Genericos.UnidadeCargaLista();
            cbTipoUnidCarga.DisplayMember = "desUnidCarga";
            cbTipoUnidCarga.ValueMember = "tpUnidCarga";
            // CONFIRMA rejects a null SelectedValue, so the user must pick a type before
            // confirming.
            cbTipoUnidCarga.SelectedValue = "";

            listaLacreUnidCarga = plistaLacreUnidCarga;
        }

        #endregion

        #region Lacres

        private void PreencheLacresCarga(List<LacresCarga> plistaLacreUnidCarga)
        {
            if (plistaLacreUnidCarga != null)
            {
                for (int i = 0; i < plistaLacreUnidCarga.Count; i++)
                {
                    // A seal is shown only when all four keys match. For example, with key (5, 2,
                    // 1, 3), a seal keyed (5, 2, 1, 4) belongs to another cargo unit and is
                    // skipped.
                    if (plistaLacreUnidCarga[i].idMDFe == gidMDFe && plistaLacreUnidCarga[i].seq_nfe == giSeqnfe && plistaLacreUnidCarga[i].seq_unidtransp == giSeqUnidTransp && plistaLacreUnidCarga[i].seq_UnidCarga == giSeqUnidCarga)
                    {

                        dgvLacres.Rows.Add(plistaLacreUnidCarga[i].nlacre, 
                                            plistaLacreUnidCarga[i].seq_LacUnidCarga
                                            );
                    }
                }
            }
          
            // The whole list is kept, including seals of other units, and this happens even when
            // the argument is null.
            this.listaLacreUnidCarga = plistaLacreUnidCarga;
        }
        #endregion
        
        #region Eventos 
        /// <summary>
        /// Lets through digits, backspace (8) and comma, plus the Ctrl+C and Ctrl+V control
        /// characters. Pasted text bypasses this filter, so CONFIRMA still checks the quantity with
        /// TryParse.
        /// </summary>
        void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
        {
            //Ctrl+C
            if ((int)e.KeyChar == 3)
                return;

            //Ctrl+V
            if ((int)e.KeyChar == 22)
                return;

            if ((!Char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && e.KeyChar != ',')
            {
                e.Handled = true;
            }

        }
        
        void BtSairClick(object sender, EventArgs e)
        {
            // Dispose closes the form without touching the two lists, so a caller checking this
            // flag sees what it received back.
            bFechouCarga = true;
            Dispose();
        }
        
        void BtConfirmaClick(object sender, EventArgs e)
        {
            // Checks both the text and the value, so an empty description or an item with no value
            // each fail.
            if (cbTipoUnidCarga.Text.Trim().Equals("") || cbTipoUnidCarga.SelectedValue == null)
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbTipo.Text + "'!", "Erro", MessageBoxButtons.OK,MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                cbTipoUnidCarga.Focus();
            }
            else if (txtIdentificacao.Text.Trim().Equals(""))
            {
                MessageBox.Show("É obrigatório o preenchimento do campo '" + lbIdentific.Text.Trim() + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtIdentificacao.Focus();
            }
            else
            {
                //Unid Carga
                List<UnidCarga> listaUnidCarga = new List<UnidCarga>();
                UnidCarga unidCarga = new UnidCarga();
                // The ValueMember value is read as text and parsed as an int.
                unidCarga.tpUnidCarga = int.Parse(cbTipoUnidCarga.SelectedValue.ToString().Trim());
                unidCarga.idUnidCarga = txtIdentificacao.Text.Trim();

                decimal qtdRateada;
                // A blank quantity is allowed. qtdRat then keeps whatever value a new UnidCarga
                // holds.
                if (txtQtdRateada.Text.Trim() != "")
                {
                    if (!decimal.TryParse(txtQtdRateada.Text.Trim(), out qtdRateada))
                    {
                        MessageBox.Show("Quantidade rateada inválida!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        txtQtdRateada.Focus();
                        // Returns before the lacre list is rebuilt, so the form stays open and
                        // both public lists keep their earlier contents.
                        return;
                    }
                    unidCarga.qtdRat = qtdRateada;
                }
                unidCarga.tpUnidCarga_des = cbTipoUnidCarga.Text.Trim();

                unidCarga.idMDFe = gidMDFe;
                unidCarga.seq_nfe = giSeqnfe;
                unidCarga.seq_unidtransp = giSeqUnidTransp;
                unidCarga.seq_unidcarga = giSeqUnidCarga;

                listaUnidCarga.Add(unidCarga);
                this.listaUnidCarga = listaUnidCarga;

                //Lacres
                List<LacresCarga> listaLacreUnidCarga = new List<LacresCarga>();
                // Seal sequences come from the hidden Seq_LacUnid column, so gaps left by
                // deletions carry through unchanged. For example, rows with Seq 1 and 4 give seals
                // 1 and 4.
                for (int i = 0; i < dgvLacres.Rows.Count; i++)
                {
                    LacresCarga lacreUnidCarga = new LacresCarga();
                    lacreUnidCarga.idMDFe = gidMDFe;
                    lacreUnidCarga.seq_nfe =giSeqnfe;
                    lacreUnidCarga.seq_unidtransp = giSeqUnidTransp;
                    lacreUnidCarga.seq_UnidCarga = giSeqUnidCarga;
                    lacreUnidCarga.seq_LacUnidCarga = Convert.ToInt32(dgvLacres.Rows[i].Cells["Seq_LacUnid"].Value);
                    lacreUnidCarga.nlacre = dgvLacres.Rows[i].Cells["NumLacre"].Value.ToString().Trim();
                    listaLacreUnidCarga.Add(lacreUnidCarga);
                }
                this.listaLacreUnidCarga = listaLacreUnidCarga;

                // The false flag and the rebuilt lists are how the caller tells a confirmed edit
                // apart from FECHAR.
                this.bFechouCarga = false;
                this.Dispose();

            }
        }
        #endregion
        #region incluir / Excluir Lista
        void BtIncluirLacreClick(object sender, EventArgs e)
        {
            string numeroLacre = txtNumLacre.Text.Trim();

            int cont = 0;
            if (dgvLacres.RowCount > 0) 
            {
                dgvLacres.CurrentCell = dgvLacres.Rows[dgvLacres.Rows.Count-1].Cells[0];
                // The next seal sequence is the highest Seq in the grid plus one, not the row
                // count, so numbers stay unique after deletions. Example: rows with Seq 1 and 3
                // give 4 for the next seal. Selecting the last cell moves the grid's current row
                // as a side effect.
                cont = frmEmiteMDFe.ProximaSeq(dgvLacres, "Seq_LacUnid");
            }
            else
            {
                cont = 1;
            }

            if (txtNumLacre.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbNumLacre.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtNumLacre.Focus();
            }
            else
            {
                for (int i = 0; i < dgvLacres.Rows.Count; i++)
                {
                  // The match is exact and case-sensitive against the trimmed input, so "ab1" and
                  // "AB1" count as different seals.
                  if ((string)dgvLacres.Rows[i].Cells[0].Value == numeroLacre)
                   {
                        MessageBox.Show("Já existe o lacre '"+ numeroLacre +"'!" , "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                // Columns are added in designer order: the seal number goes into NumLacre and its
                // sequence into the hidden Seq_LacUnid.
                dgvLacres.Rows.Add(numeroLacre, cont);
                txtNumLacre.Clear();
            }
        }
        
        void BtExcluirLacreClick(object sender, EventArgs e)
        {
            // Removes whichever row is current. After an insert, that is the last row, which
            // BtIncluirLacreClick selected.
            int celulaAtiva = dgvLacres.RowCount;
            if (celulaAtiva > 0)
            {
                if (dgvLacres.CurrentRow.IsNewRow == false)
                {
                    dgvLacres.Rows.Remove(dgvLacres.CurrentRow);
                }
            }
        }
        #endregion
    }
}
