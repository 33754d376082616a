/*
 * A Windows Forms dialog that edits one transport unit of an MDF-e: its type, identification,
 * apportioned quantity, its own seals, and the cargo units it carries with their seals. The edit
 * constructor fills both grids from caller lists, filtered by the key gidMDFe, giSeqnfe and
 * giseqUnidTransp; the insert constructor starts empty. Cargo units are added or edited in a
 * modeless FrmUnidCarga child, and frm_FrmUnidCarga_Disposed merges its result into the shared
 * cargo lists and the grid. CONFIRMA builds listaUnidTransp and listaLacreUnidTransp from the
 * controls, clears bFechouTransp and disposes the form; FECHAR sets bFechouTransp and disposes
 * without building them.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static EmissorMDFe.Entidades.TcUnidadeCarga;

#endregion

namespace EmissorMDFe
{
    public class FrmUnidTransporte : Form
    {
        #region variáveis globais

        /// <summary>
        /// True after FECHAR and false after a successful CONFIRMA. It stays false until either
        /// button runs, so it only means something once the form is disposed.
        /// </summary>
        public bool bFechouTransp;
        /// <summary>
        /// Replaced on confirm by a new list that holds exactly one unit built from the controls.
        /// </summary>
        public List<TcUnidadeTransporte.UnidTransp> listaUnidTransp = new List<TcUnidadeTransporte.UnidTransp>();
        /// <summary>
        /// In edit mode this points at the caller's list, assigned in PreencheLacresTransp. Confirm
        /// replaces it with a new list that holds only this unit's seals, rebuilt from dgvLacres.
        /// </summary>
        public List<TcUnidadeTransporte.LacresTransp> listaLacreUnidTransp = new List<TcUnidadeTransporte.LacresTransp>();
        /// <summary>
        /// Together with giSeqnfe and giseqUnidTransp, this forms the key that every filter,
        /// removal and new record in this form uses.
        /// </summary>
        int gidMDFe;
        /// <summary>
        /// Ends up referencing the list passed to either constructor, not a copy. Removals and
        /// additions made here therefore change the caller's list at once, before any confirm.
        /// </summary>
        public List<UnidCarga> listaUnidCarga = new List<UnidCarga>();
        /// <summary>
        /// Shared by reference in the same way. It is also handed to FrmUnidCarga, so both forms
        /// work on one list of cargo seals.
        /// </summary>
        public List<LacresCarga> listaLacreUnidCargaMan = new List<LacresCarga>();
        int giSeqnfe = 0;
        int giseqUnidTransp = 0;
        #endregion

        #region frmUnidTransporte
        /// <summary>
        /// Edit constructor: shows an existing unit. tpUnidTransp is assigned to the combo's Text,
        /// so it must equal one of the desUnidTransp descriptions to select an item. qtdRat is
        /// turned into text with the current culture.
        /// </summary>
        public FrmUnidTransporte(int idMDFe, string tpUnidTransp, string idUnidTransp, decimal qtdRat, int seqnfe, int seqUnidTransp,
            List<TcUnidadeTransporte.LacresTransp> listaLacreUnidTransp, List<UnidCarga> listaUnidCarga, List<LacresCarga> listaLacreUnidCarga)
        {
            InitializeComponent();

            // The key fields must be set before PreencheLacresTransp and PreencheCargaTransp run,
            // because both filter records by them.
            gidMDFe = idMDFe;
            giSeqnfe = seqnfe;
            giseqUnidTransp = seqUnidTransp;

            // The combo shows desUnidTransp and yields tpUnidTransp as SelectedValue, which
            // BtConfirmaClick later parses as an int.
            cbTipoUnidTransp.DataSource = Genericos.UnidadeTransporteLista();
            cbTipoUnidTransp.DisplayMember = "desUnidTransp";
            cbTipoUnidTransp.ValueMember = "tpUnidTransp";
            //----edição passa os dados
            cbTipoUnidTransp.Text = tpUnidTransp;
            txtIdentificacao.Text = idUnidTransp;
            txtQtdRateada.Text = qtdRat.ToString().Trim();
            //---------------
            PreencheLacresTransp(listaLacreUnidTransp);

            // This call also points listaUnidCarga and listaLacreUnidCargaMan at the caller's
            // lists.
            PreencheCargaTransp(listaUnidCarga, listaLacreUnidCarga);
        }

        /// <summary>
        ///     Construtor para inclusão
        /// </summary>
        /// <param name="idMDFe"></param>
        /// <param name="seqnfe"></param>
        /// <param name="seqUnidTransp"></param>
        /// <param name="listaLacreUnidTransp"></param>
        /// <param name="plistaUnidCarga"></param>
        /// <param name="plistaLacreUnidCarga"></param>
        public FrmUnidTransporte(int idMDFe, int seqnfe, int seqUnidTransp,
            List<TcUnidadeTransporte.LacresTransp> listaLacreUnidTransp, List<UnidCarga> plistaUnidCarga, List<LacresCarga> plistaLacreUnidCarga)
        {
            InitializeComponent();

            // Insert constructor: takes the same key, but fills no grids. The new unit's sequence
            // comes from the caller.
            gidMDFe = idMDFe;
            giSeqnfe = seqnfe;
            giseqUnidTransp = seqUnidTransp;

            cbTipoUnidTransp.DataSource = Genericos.UnidadeTransporteLista();
            cbTipoUnidTransp.DisplayMember = "desUnidTransp";
            cbTipoUnidTransp.ValueMember = "tpUnidTransp";
            //----edição passa os dados
            cbTipoUnidTransp.SelectedValue = "";
            //---------------
            listaUnidCarga = plistaUnidCarga;
            // The cargo lists are kept by reference here as well. The transport-seal list
            // parameter is not read, so the field keeps its empty list until confirm.
            listaLacreUnidCargaMan = plistaLacreUnidCarga;
        }

        /// <summary>
        ///     preenche lacre da unidade de transporte selecionada
        /// </summary>
        /// <param name="plistaLacreUnidTransp"></param>
        void PreencheLacresTransp(List<TcUnidadeTransporte.LacresTransp> plistaLacreUnidTransp)
        {
            // With a null list no rows are added, and the field below becomes null until confirm
            // replaces it.
            if (plistaLacreUnidTransp != null)
            {
                for (int i = 0; i < plistaLacreUnidTransp.Count; i++)
                {
                    // Only seals whose whole three-part key matches are shown. Seals of other
                    // units stay in the list untouched.
                    if (plistaLacreUnidTransp[i].idMDFe == gidMDFe && plistaLacreUnidTransp[i].seq_nfe == giSeqnfe && plistaLacreUnidTransp[i].seq_unidtransp == giseqUnidTransp)
                    {
                        // Values go in column order, NumLacre then the hidden Seq_LacUnid.
                        // BtConfirmaClick reads the sequence back from that column.
                        dgvLacres.Rows.Add(plistaLacreUnidTransp[i].nlacre, plistaLacreUnidTransp[i].seq_lacunidtransp);
                    }
                }
            }
            listaLacreUnidTransp = plistaLacreUnidTransp;
        }

        /// <summary>
        ///     Preenche a carga da unidade de transporte selecionada
        /// </summary>
        /// <param name="plistaUnidCarga"></param>
        /// <param name="plistaLacreUnidCarga"></param>
        void PreencheCargaTransp(List<UnidCarga> plistaUnidCarga, List<LacresCarga> plistaLacreUnidCarga)
        {
            // For each cargo unit of this transport unit, counts its seals for the QdtLacre
            // column.
            int iQtdLacre;

            if (plistaUnidCarga != null)
            {
                List<LacresCarga> LacresCg;
                //----------------------------------------
                for (int i = 0; i < plistaUnidCarga.Count; i++)
                {
                    if (plistaUnidCarga[i].idMDFe == gidMDFe && plistaUnidCarga[i].seq_nfe == giSeqnfe && plistaUnidCarga[i].seq_unidtransp == giseqUnidTransp)
                    {
                        iQtdLacre = 0;
                        if (plistaLacreUnidCarga != null)
                        {
                            // A seal counts when its key matches and its seq_UnidCarga equals the
                            // unit's seq_unidcarga. For example, three seals with seq_UnidCarga 2
                            // and one with 1 make the row for cargo unit 2 show 3.
                            LacresCg = plistaLacreUnidCarga.FindAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqnfe && r.seq_unidtransp == plistaUnidCarga[i].seq_unidtransp && r.seq_UnidCarga == plistaUnidCarga[i].seq_unidcarga);
                            iQtdLacre = LacresCg.Count;
                        }
                        // Values follow the grid's column order. The last three columns are hidden
                        // and carry the key that delete, edit and the Disposed handler look rows
                        // up by.
                        dgvUnidCarga.Rows.Add(plistaUnidCarga[i].tpUnidCarga, plistaUnidCarga[i].tpUnidCarga_des, plistaUnidCarga[i].idUnidCarga, plistaUnidCarga[i].qtdRat, iQtdLacre, plistaUnidCarga[i].seq_unidcarga, giSeqnfe, giseqUnidTransp);

                    }
                }
            }
            // On a null input list the field becomes null as well; the grid was left empty above.
            listaUnidCarga = plistaUnidCarga;
            listaLacreUnidCargaMan = plistaLacreUnidCarga;
        }

        /// <summary>
        /// Lets through digits, backspace (8), Ctrl+C (3) and Ctrl+V (22). Setting Handled swallows
        /// any other key.
        /// </summary>
        private void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)3) return;//Ctrl+C
            if (e.KeyChar == (char)22) return;//Ctrl+V
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void BtSairClick(object sender, EventArgs e)
        {
            // Marks the dialog as cancelled. Cargo-unit changes already merged into the shared
            // lists stay as they are.
            bFechouTransp = true;

            // Dispose closes the form and raises Disposed for any handler attached to it.
            Dispose();
        }

        private void BtIncluirLacreClick(object sender, EventArgs e)
        {
            // Trimmed text is both the duplicate-check key and the value stored in the row.
            string slacre = txtNumLacre.Text.Trim();
            int i = 0;

            // The next seal sequence is the highest one plus 1. For example, sequences 1,2,3
            // give 4, and after deleting 3 the next is 3 again.
            if (dgvLacres.RowCount > 0)
            {
                // Setting CurrentCell moves the selection to the last row.
                dgvLacres.CurrentCell = dgvLacres.Rows[dgvLacres.Rows.Count - 1].Cells[0];
                i = frmEmiteMDFe.ProximaSeq(dgvLacres, "Seq_LacUnid");
            }
            else
            {
                i = 1;
            }
            // Runs after the sequence is computed. An empty entry only moves the grid selection
            // before returning.
            if (txtNumLacre.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbNumLacre.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtNumLacre.Focus();
                return;
            }
            for (int r = 0; r < dgvLacres.Rows.Count; r++)
            {//busca se ja existe o registro
                // Exact, case-sensitive comparison against each NumLacre cell. The same number
                // cannot appear twice for this unit.
                if ((string)dgvLacres.Rows[r].Cells[0].Value == slacre)
                {
                    MessageBox.Show("Já existe o lacre '" + slacre + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            dgvLacres.Rows.Add(slacre, i); //incluir
            txtNumLacre.Clear();
        }

        /// <summary>
        /// Removes the selected seal only from the grid. The seal lists change only when confirm
        /// rebuilds listaLacreUnidTransp from the grid.
        /// </summary>
        private void BtExcluirLacreClick(object sender, EventArgs e)
        {
            int iCont;
            iCont = dgvLacres.RowCount;

            if (iCont > 0)
            {
                if (!dgvLacres.CurrentRow.IsNewRow)
                {
                    dgvLacres.Rows.Remove(dgvLacres.CurrentRow);
                }
            }
        }

        /// <summary>
        /// Deletes the selected cargo unit from listaUnidCarga, then its seals from
        /// listaLacreUnidCargaMan, then its row. Because the lists are shared, the deletion reaches
        /// the caller even if the dialog is later closed with FECHAR.
        /// </summary>
        private void BtExcluirUnidCargaClick(object sender, EventArgs e)
        {
            UnidCarga UnidCg;

            if (dgvUnidCarga.RowCount > 0)
            {
                if (!dgvUnidCarga.CurrentRow.IsNewRow)
                {
                    int iSeq = 0;
                    // The hidden seq_unidcarganfe cell holds an int put there by Rows.Add. When it
                    // is null, iSeq stays 0.
                    if (dgvUnidCarga.CurrentRow.Cells["seq_unidcarganfe"].Value != null) iSeq = (int)dgvUnidCarga.CurrentRow.Cells["seq_unidcarganfe"].Value;

                    // SingleOrDefault throws when two units share this key, so cargo sequences
                    // must be unique within one transport unit.
                    UnidCg = listaUnidCarga.SingleOrDefault(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqnfe && r.seq_unidtransp == giseqUnidTransp && r.seq_unidcarga == iSeq);
                    if (UnidCg != null)
                        listaUnidCarga.Remove(UnidCg);

                    // Removes every seal of the cargo unit, matched on the same key plus
                    // seq_UnidCarga.
                    listaLacreUnidCargaMan.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqnfe && r.seq_unidtransp == giseqUnidTransp && r.seq_UnidCarga == iSeq);

                    dgvUnidCarga.Rows.Remove(dgvUnidCarga.CurrentRow);

                }
            }
        }

        /// <summary>
        /// frm_FrmUnidCarga doubles as a guard: while a child is open, clicks do nothing. The
        /// Disposed handler resets it to null.
        /// </summary>
        private void BtIncluirUnidCargaClick(object sender, EventArgs e)
        {
            if (frm_FrmUnidCarga == null)
            {
                int i = 0;

                // The highest sequence in the grid plus one: with rows 1 and 2, the new cargo unit
                // gets 3.
                if (dgvUnidCarga.RowCount > 0)
                {
                    dgvUnidCarga.CurrentCell = dgvUnidCarga.Rows[dgvUnidCarga.Rows.Count - 1].Cells[1];
                    i = frmEmiteMDFe.ProximaSeq(dgvUnidCarga, "seq_unidcarganfe");
                }
                else
                {
                    i = 1;
                }

                // The child gets this transport unit's sequence, the new cargo sequence and the
                // shared seal list. Show is modeless, so results arrive only through the Disposed
                // handler.
                frm_FrmUnidCarga = new FrmUnidCarga(giseqUnidTransp, i, listaLacreUnidCargaMan);
                frm_FrmUnidCarga.Disposed += frm_FrmUnidCarga_Disposed;
                frm_FrmUnidCarga.Show();
            }
        }

        /// <summary>
        /// Opens the child for the selected row. With an empty grid, the child opens with blank
        /// values and sequence 0.
        /// </summary>
        private void BtEditarUnidCargaClick(object sender, EventArgs e)
        {
            if (frm_FrmUnidCarga == null)
            {
                string stpcarga = "";
                string sidentificacao = "";
                decimal dqtdrate = 0.000M;
                int isequnidcarg = 0;

                if (dgvUnidCarga.RowCount > 0)
                {
                    // Passes the description column, TipoCarga_Des, not the hidden code column.
                    stpcarga = dgvUnidCarga.CurrentRow.Cells["TipoCarga_Des"].Value.ToString().Trim();
                    sidentificacao = dgvUnidCarga.CurrentRow.Cells["Identificacao"].Value.ToString().Trim();
                    // FormattedValue is the text shown in N3 format. Convert.ToDecimal reads it
                    // back in the same current culture; for example, 12.5 is shown with three
                    // decimals and parses back to 12.5.
                    dqtdrate = Convert.ToDecimal(dgvUnidCarga.CurrentRow.Cells["QtdRateada"].FormattedValue.ToString().Trim());
                    isequnidcarg = Convert.ToInt32(dgvUnidCarga.CurrentRow.Cells["seq_unidcarganfe"].Value.ToString().Trim());

                }

                // Unlike the insert call, this passes gidMDFe and giSeqnfe as well as the current
                // values.
                frm_FrmUnidCarga = new FrmUnidCarga(gidMDFe, giSeqnfe, stpcarga, sidentificacao, dqtdrate, giseqUnidTransp, isequnidcarg, listaLacreUnidCargaMan);
                frm_FrmUnidCarga.Disposed += frm_FrmUnidCarga_Disposed;
                frm_FrmUnidCarga.Show();

            }
        }

        /// <summary>
        /// Checks the required fields in order and stops at the first one that fails, focusing its
        /// control. Only after all checks pass are the result lists and bFechouTransp set.
        /// </summary>
        private void BtConfirmaClick(object sender, EventArgs e)
        {
            List<TcUnidadeTransporte.UnidTransp> tcUnidTransp = new List<TcUnidadeTransporte.UnidTransp>();
            TcUnidadeTransporte.UnidTransp UnidTransp = new TcUnidadeTransporte.UnidTransp();

            List<TcUnidadeTransporte.LacresTransp> tcLacresTransp = new List<TcUnidadeTransporte.LacresTransp>();
            TcUnidadeTransporte.LacresTransp LacresTransp;

            if (cbTipoUnidTransp.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbTipo.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                cbTipoUnidTransp.Focus();
                return;
            }
            if (txtIdentificacao.Text.Trim().Equals(""))
            {
                MessageBox.Show("É obrigatório o preenchimento do campo '" + lbIdentific.Text.Trim() + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtIdentificacao.Focus();
                return;
            }
            // SelectedValue must be the tpUnidTransp of the chosen item in numeric text form, or
            // int.Parse throws.
            UnidTransp.tpUnidTransp = int.Parse(cbTipoUnidTransp.SelectedValue.ToString());
            UnidTransp.idUnidTransp = txtIdentificacao.Text.Trim();
            // An empty quantity leaves qtdRat at its default. Non-empty text is parsed with the
            // current culture, which fits the comma that SoNumeroVirgulaKeyPress allows.
            if (txtQtdRateada.Text.Trim() != "")
            {
                decimal dQtdRat;
                if (!decimal.TryParse(txtQtdRateada.Text.Trim(), out dQtdRat))
                {
                    MessageBox.Show("Valor inválido no campo '" + lbQtdRateada.Text.Trim() + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtQtdRateada.Focus();
                    return;
                }
                UnidTransp.qtdRat = dQtdRat;
            }
            // The key fields are copied onto the record so it lines up with the seals and cargo
            // units that share them.
            UnidTransp.seq_unidtransp = giseqUnidTransp;
            UnidTransp.seq_nfe = giSeqnfe;
            UnidTransp.idMDFe = gidMDFe;
            UnidTransp.tpUnidTransp_des = cbTipoUnidTransp.Text.Trim();
            tcUnidTransp.Add(UnidTransp);

            listaUnidTransp = tcUnidTransp;

            //------------------------------
            for (int i = 0; i < dgvLacres.Rows.Count; i++)
            {
                LacresTransp = new TcUnidadeTransporte.LacresTransp();

                LacresTransp.idMDFe = gidMDFe;
                LacresTransp.seq_nfe = giSeqnfe;
                LacresTransp.seq_unidtransp = giseqUnidTransp;
                LacresTransp.seq_lacunidtransp = Convert.ToInt32(dgvLacres.Rows[i].Cells["Seq_LacUnid"].Value);
                LacresTransp.nlacre = dgvLacres.Rows[i].Cells["NumLacre"].Value.ToString().Trim();

                tcLacresTransp.Add(LacresTransp);
            }
            // Swaps in the new list. The list given to the edit constructor is not modified by
            // this step.
            listaLacreUnidTransp = tcLacresTransp;
            //--------------------

            bFechouTransp = false;

            Dispose();
        }

        /// <summary>
        /// Like SoNumeroKeyPress, but it also accepts commas. Several commas can be typed; the
        /// TryParse in BtConfirmaClick then rejects the text.
        /// </summary>
        private void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)3) return;//Ctrl+C
            if (e.KeyChar == (char)22) return;//Ctrl+V
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }
        #endregion

        #region frmConsignatoFatura
        /// <summary>
        /// evento disposed frmUnidCarga- usado saber que frmunidcarga selecionado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void frm_FrmUnidCarga_Disposed(object sender, EventArgs e)
        {
            // Merges only when the child was confirmed. Element 0 of the child's listaUnidCarga is
            // the unit that was added or edited.
            if (!frm_FrmUnidCarga.bFechouCarga)
            {
                if (frm_FrmUnidCarga.listaUnidCarga != null && frm_FrmUnidCarga.listaUnidCarga.Count > 0)
                {
                    // Remove-then-add replaces any earlier entry for that cargo sequence. The new
                    // entry is stamped with this form's key fields.
                    listaUnidCarga.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqnfe && r.seq_unidtransp == frm_FrmUnidCarga.listaUnidCarga[0].seq_unidtransp && r.seq_unidcarga == frm_FrmUnidCarga.listaUnidCarga[0].seq_unidcarga);

                    listaUnidCarga.Add(new UnidCarga
                    {
                        idMDFe = gidMDFe,
                        seq_nfe = giSeqnfe,
                        seq_unidtransp = giseqUnidTransp,
                        seq_unidcarga = frm_FrmUnidCarga.listaUnidCarga[0].seq_unidcarga,
                        tpUnidCarga = frm_FrmUnidCarga.listaUnidCarga[0].tpUnidCarga,
                        idUnidCarga = frm_FrmUnidCarga.listaUnidCarga[0].idUnidCarga,
                        qtdRat = frm_FrmUnidCarga.listaUnidCarga[0].qtdRat,
                        tpUnidCarga_des = frm_FrmUnidCarga.listaUnidCarga[0].tpUnidCarga_des
                    });

                    bool bEncontr = false;
                    // The QdtLacre value is the count of the child's whole seal list.
                    int iqtdLac = frm_FrmUnidCarga.listaLacreUnidCarga.Count;
                    for (int i = 0; i < dgvUnidCarga.Rows.Count; i++)
                    {
                        // Looks for the row with the same hidden key and updates it in place. If
                        // none is found, it is a new unit.
                        if ((int)dgvUnidCarga.Rows[i].Cells["seq_nfe"].Value == giSeqnfe && (int)dgvUnidCarga.Rows[i].Cells["seq_unidtransp"].Value == giseqUnidTransp &&
                            (int)dgvUnidCarga.Rows[i].Cells["seq_unidcarganfe"].Value == frm_FrmUnidCarga.listaUnidCarga[0].seq_unidcarga)
                        {
                            dgvUnidCarga.Rows[i].Cells["TipoCarga"].Value = frm_FrmUnidCarga.listaUnidCarga[0].tpUnidCarga;
                            dgvUnidCarga.Rows[i].Cells["TipoCarga_Des"].Value = frm_FrmUnidCarga.listaUnidCarga[0].tpUnidCarga_des;
                            dgvUnidCarga.Rows[i].Cells["Identificacao"].Value = frm_FrmUnidCarga.listaUnidCarga[0].idUnidCarga;
                            dgvUnidCarga.Rows[i].Cells["QtdRateada"].Value = frm_FrmUnidCarga.listaUnidCarga[0].qtdRat;
                            dgvUnidCarga.Rows[i].Cells["QdtLacre"].Value = iqtdLac;

                            bEncontr = true;
                        }
                    }
                    if (!bEncontr)
                    {
                        // A row is added only when the child's unit belongs to this transport
                        // unit.
                        if (frm_FrmUnidCarga.listaUnidCarga[0].seq_unidtransp == giseqUnidTransp)
                        {
                            //inclui somente na unid. de transporte a que pertence
                            dgvUnidCarga.Rows.Add(frm_FrmUnidCarga.listaUnidCarga[0].tpUnidCarga, frm_FrmUnidCarga.listaUnidCarga[0].tpUnidCarga_des,
                                frm_FrmUnidCarga.listaUnidCarga[0].idUnidCarga, frm_FrmUnidCarga.listaUnidCarga[0].qtdRat, iqtdLac,
                                frm_FrmUnidCarga.listaUnidCarga[0].seq_unidcarga, giSeqnfe, giseqUnidTransp);
                        }
                    }
                }
                // Replaces the seals of that cargo unit: old entries with its key are removed,
                // then the child's seals are added back. For example, the child returning two
                // seals for cargo unit 2 leaves exactly those two. When the child returns no
                // seals, this block is skipped and the earlier seals remain.
                if (frm_FrmUnidCarga.listaLacreUnidCarga != null && frm_FrmUnidCarga.listaLacreUnidCarga.Count > 0)
                {
                    listaLacreUnidCargaMan.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqnfe && r.seq_unidtransp == frm_FrmUnidCarga.listaLacreUnidCarga[0].seq_unidtransp && r.seq_UnidCarga == frm_FrmUnidCarga.listaLacreUnidCarga[0].seq_UnidCarga);

                    int iQtd = frm_FrmUnidCarga.listaLacreUnidCarga.Count;

                    for (int i = 0; i < iQtd; i++)
                    {
                        //se for da mesma unid. de transporte inclui 
                        if (frm_FrmUnidCarga.listaLacreUnidCarga[i].seq_unidtransp == giseqUnidTransp && frm_FrmUnidCarga.listaLacreUnidCarga[i].seq_UnidCarga == frm_FrmUnidCarga.listaLacreUnidCarga[0].seq_UnidCarga)
                            listaLacreUnidCargaMan.Add(new LacresCarga
                            {
                                idMDFe = gidMDFe,
                                seq_nfe = giSeqnfe,
                                seq_unidtransp = giseqUnidTransp,
                                seq_UnidCarga = frm_FrmUnidCarga.listaLacreUnidCarga[0].seq_UnidCarga,
                                seq_LacUnidCarga = frm_FrmUnidCarga.listaLacreUnidCarga[i].seq_LacUnidCarga,
                                nlacre = frm_FrmUnidCarga.listaLacreUnidCarga[i].nlacre
                            });

                    }
                }
            }
            // Reset whether or not the child was confirmed, so INCLUIR and EDITAR can open a new
            // child.
            frm_FrmUnidCarga = null;
        }
        //---------------------------------------------------

        private void DgvUnidCargaCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on any cell behaves like EDITAR for the current row.
            BtEditarUnidCargaClick(sender, e);
        }


        #endregion

        #region códigoGerado

        /// <summary>
        /// Releases the designer's component container, then lets Form release the controls.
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
        /// Designer layout: both grids are read-only, select full rows and don't let users add or
        /// delete rows, so the buttons are the only way to change them. The key columns are hidden.
        /// ControlBox is off, so the dialog can only be left through CONFIRMA or FECHAR.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUnidTransporte));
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
            this.gbUnidTransp = new System.Windows.Forms.GroupBox();
            this.txtQtdRateada = new System.Windows.Forms.TextBox();
            this.lbQtdRateada = new System.Windows.Forms.Label();
            this.btSair = new System.Windows.Forms.Button();
            this.btConfirma = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btEditarUnidCarga = new System.Windows.Forms.Button();
            this.dgvUnidCarga = new System.Windows.Forms.DataGridView();
            this.TipoCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoCarga_Des = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Identificacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QtdRateada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QdtLacre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seq_unidcarganfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seq_nfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seq_unidtransp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btExcluirUnidCarga = new System.Windows.Forms.Button();
            this.btIncluirUnidCarga = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvLacres = new System.Windows.Forms.DataGridView();
            this.NumLacre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq_LacUnid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btExcluirLacre = new System.Windows.Forms.Button();
            this.btIncluirLacre = new System.Windows.Forms.Button();
            this.txtNumLacre = new System.Windows.Forms.TextBox();
            this.lbNumLacre = new System.Windows.Forms.Label();
            this.txtIdentificacao = new System.Windows.Forms.TextBox();
            this.lbIdentific = new System.Windows.Forms.Label();
            this.cbTipoUnidTransp = new System.Windows.Forms.ComboBox();
            this.lbTipo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbUnidTransp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnidCarga)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLacres)).BeginInit();
            this.SuspendLayout();
            // 
            // gbUnidTransp
            // 
            this.gbUnidTransp.Controls.Add(this.txtQtdRateada);
            this.gbUnidTransp.Controls.Add(this.lbQtdRateada);
            this.gbUnidTransp.Controls.Add(this.btSair);
            this.gbUnidTransp.Controls.Add(this.btConfirma);
            this.gbUnidTransp.Controls.Add(this.groupBox2);
            this.gbUnidTransp.Controls.Add(this.groupBox5);
            this.gbUnidTransp.Controls.Add(this.txtIdentificacao);
            this.gbUnidTransp.Controls.Add(this.lbIdentific);
            this.gbUnidTransp.Controls.Add(this.cbTipoUnidTransp);
            this.gbUnidTransp.Controls.Add(this.lbTipo);
            this.gbUnidTransp.Controls.Add(this.label2);
            this.gbUnidTransp.Location = new System.Drawing.Point(5, 2);
            this.gbUnidTransp.Name = "gbUnidTransp";
            this.gbUnidTransp.Size = new System.Drawing.Size(728, 638);
            this.gbUnidTransp.TabIndex = 0;
            this.gbUnidTransp.TabStop = false;
            // 
            // txtQtdRateada
            // 
            this.txtQtdRateada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtQtdRateada.Location = new System.Drawing.Point(624, 21);
            this.txtQtdRateada.MaxLength = 7;
            this.txtQtdRateada.Name = "txtQtdRateada";
            this.txtQtdRateada.Size = new System.Drawing.Size(73, 20);
            this.txtQtdRateada.TabIndex = 2;
            this.txtQtdRateada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
            // 
            // lbQtdRateada
            // 
            this.lbQtdRateada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbQtdRateada.Location = new System.Drawing.Point(534, 24);
            this.lbQtdRateada.Name = "lbQtdRateada";
            this.lbQtdRateada.Size = new System.Drawing.Size(84, 17);
            this.lbQtdRateada.TabIndex = 62;
            this.lbQtdRateada.Text = "Qtde Rateada";
            this.lbQtdRateada.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btSair
            // 
            this.btSair.BackColor = System.Drawing.Color.Orange;
            this.btSair.FlatAppearance.BorderSize = 0;
            this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSair.ForeColor = System.Drawing.Color.Indigo;
            this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
            this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSair.Location = new System.Drawing.Point(367, 601);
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
            this.btConfirma.Location = new System.Drawing.Point(272, 601);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(91, 28);
            this.btConfirma.TabIndex = 5;
            this.btConfirma.Text = "CONFIRMA";
            this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfirma.UseVisualStyleBackColor = false;
            this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btEditarUnidCarga);
            this.groupBox2.Controls.Add(this.dgvUnidCarga);
            this.groupBox2.Controls.Add(this.btExcluirUnidCarga);
            this.groupBox2.Controls.Add(this.btIncluirUnidCarga);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(13, 332);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(703, 259);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Unidades de Carga";
            // 
            // btEditarUnidCarga
            // 
            this.btEditarUnidCarga.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btEditarUnidCarga.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditarUnidCarga.FlatAppearance.BorderSize = 0;
            this.btEditarUnidCarga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEditarUnidCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btEditarUnidCarga.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btEditarUnidCarga.Image = ((System.Drawing.Image)(resources.GetObject("btEditarUnidCarga.Image")));
            this.btEditarUnidCarga.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEditarUnidCarga.Location = new System.Drawing.Point(88, 220);
            this.btEditarUnidCarga.Name = "btEditarUnidCarga";
            this.btEditarUnidCarga.Size = new System.Drawing.Size(77, 28);
            this.btEditarUnidCarga.TabIndex = 2;
            this.btEditarUnidCarga.Text = "EDITAR";
            this.btEditarUnidCarga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btEditarUnidCarga.UseVisualStyleBackColor = false;
            this.btEditarUnidCarga.Click += new System.EventHandler(this.BtEditarUnidCargaClick);
            // 
            // dgvUnidCarga
            // 
            this.dgvUnidCarga.AllowUserToAddRows = false;
            this.dgvUnidCarga.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvUnidCarga.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUnidCarga.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUnidCarga.BackgroundColor = System.Drawing.Color.White;
            this.dgvUnidCarga.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUnidCarga.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnidCarga.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TipoCarga,
            this.TipoCarga_Des,
            this.Identificacao,
            this.QtdRateada,
            this.QdtLacre,
            this.seq_unidcarganfe,
            this.seq_nfe,
            this.seq_unidtransp});
            this.dgvUnidCarga.Location = new System.Drawing.Point(6, 19);
            this.dgvUnidCarga.MultiSelect = false;
            this.dgvUnidCarga.Name = "dgvUnidCarga";
            this.dgvUnidCarga.ReadOnly = true;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvUnidCarga.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUnidCarga.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUnidCarga.Size = new System.Drawing.Size(691, 190);
            this.dgvUnidCarga.TabIndex = 0;
            this.dgvUnidCarga.TabStop = false;
            this.dgvUnidCarga.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvUnidCargaCellDoubleClick);
            // 
            // TipoCarga
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipoCarga.DefaultCellStyle = dataGridViewCellStyle3;
            this.TipoCarga.HeaderText = "Tipo de Carga";
            this.TipoCarga.Name = "TipoCarga";
            this.TipoCarga.ReadOnly = true;
            this.TipoCarga.Visible = false;
            this.TipoCarga.Width = 200;
            // 
            // TipoCarga_Des
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipoCarga_Des.DefaultCellStyle = dataGridViewCellStyle4;
            this.TipoCarga_Des.HeaderText = "Tipo de Carga";
            this.TipoCarga_Des.Name = "TipoCarga_Des";
            this.TipoCarga_Des.ReadOnly = true;
            this.TipoCarga_Des.Width = 200;
            // 
            // Identificacao
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Identificacao.DefaultCellStyle = dataGridViewCellStyle5;
            this.Identificacao.HeaderText = "Identificação";
            this.Identificacao.Name = "Identificacao";
            this.Identificacao.ReadOnly = true;
            this.Identificacao.Width = 200;
            // 
            // QtdRateada
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.Format = "N3";
            dataGridViewCellStyle6.NullValue = null;
            this.QtdRateada.DefaultCellStyle = dataGridViewCellStyle6;
            this.QtdRateada.HeaderText = "Qdte Rateada";
            this.QtdRateada.Name = "QtdRateada";
            this.QtdRateada.ReadOnly = true;
            this.QtdRateada.Width = 150;
            // 
            // QdtLacre
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QdtLacre.DefaultCellStyle = dataGridViewCellStyle7;
            this.QdtLacre.HeaderText = "Qtde Lacres";
            this.QdtLacre.Name = "QdtLacre";
            this.QdtLacre.ReadOnly = true;
            // 
            // seq_unidcarganfe
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seq_unidcarganfe.DefaultCellStyle = dataGridViewCellStyle8;
            this.seq_unidcarganfe.HeaderText = "Seq";
            this.seq_unidcarganfe.Name = "seq_unidcarganfe";
            this.seq_unidcarganfe.ReadOnly = true;
            this.seq_unidcarganfe.Visible = false;
            // 
            // seq_nfe
            // 
            this.seq_nfe.HeaderText = "SeqNfe";
            this.seq_nfe.Name = "seq_nfe";
            this.seq_nfe.ReadOnly = true;
            this.seq_nfe.Visible = false;
            // 
            // seq_unidtransp
            // 
            this.seq_unidtransp.HeaderText = "Seq_UnidTransp";
            this.seq_unidtransp.Name = "seq_unidtransp";
            this.seq_unidtransp.ReadOnly = true;
            this.seq_unidtransp.Visible = false;
            // 
            // btExcluirUnidCarga
            // 
            this.btExcluirUnidCarga.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirUnidCarga.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirUnidCarga.FlatAppearance.BorderSize = 0;
            this.btExcluirUnidCarga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirUnidCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirUnidCarga.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirUnidCarga.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirUnidCarga.Image")));
            this.btExcluirUnidCarga.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirUnidCarga.Location = new System.Drawing.Point(175, 220);
            this.btExcluirUnidCarga.Name = "btExcluirUnidCarga";
            this.btExcluirUnidCarga.Size = new System.Drawing.Size(73, 28);
            this.btExcluirUnidCarga.TabIndex = 3;
            this.btExcluirUnidCarga.Text = "EXCLUIR";
            this.btExcluirUnidCarga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirUnidCarga.UseVisualStyleBackColor = false;
            this.btExcluirUnidCarga.Click += new System.EventHandler(this.BtExcluirUnidCargaClick);
            // 
            // btIncluirUnidCarga
            // 
            this.btIncluirUnidCarga.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirUnidCarga.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirUnidCarga.FlatAppearance.BorderSize = 0;
            this.btIncluirUnidCarga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirUnidCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirUnidCarga.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirUnidCarga.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirUnidCarga.Image")));
            this.btIncluirUnidCarga.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirUnidCarga.Location = new System.Drawing.Point(7, 220);
            this.btIncluirUnidCarga.Name = "btIncluirUnidCarga";
            this.btIncluirUnidCarga.Size = new System.Drawing.Size(75, 28);
            this.btIncluirUnidCarga.TabIndex = 1;
            this.btIncluirUnidCarga.Text = "INCLUIR";
            this.btIncluirUnidCarga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirUnidCarga.UseVisualStyleBackColor = false;
            this.btIncluirUnidCarga.Click += new System.EventHandler(this.BtIncluirUnidCargaClick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox3);
            this.groupBox5.Controls.Add(this.txtNumLacre);
            this.groupBox5.Controls.Add(this.lbNumLacre);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(13, 50);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(709, 273);
            this.groupBox5.TabIndex = 3;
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
            this.groupBox3.Size = new System.Drawing.Size(696, 224);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Lista de Lacres";
            // 
            // dgvLacres
            // 
            this.dgvLacres.AllowUserToAddRows = false;
            this.dgvLacres.AllowUserToDeleteRows = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvLacres.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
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
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvLacres.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvLacres.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLacres.Size = new System.Drawing.Size(393, 162);
            this.dgvLacres.TabIndex = 0;
            this.dgvLacres.TabStop = false;
            // 
            // NumLacre
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumLacre.DefaultCellStyle = dataGridViewCellStyle11;
            this.NumLacre.HeaderText = "Lacre";
            this.NumLacre.Name = "NumLacre";
            this.NumLacre.ReadOnly = true;
            this.NumLacre.Width = 250;
            // 
            // Seq_LacUnid
            // 
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seq_LacUnid.DefaultCellStyle = dataGridViewCellStyle12;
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
            this.btExcluirLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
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
            this.btIncluirLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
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
            this.txtNumLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNumLacre.Location = new System.Drawing.Point(109, 19);
            this.txtNumLacre.MaxLength = 14;
            this.txtNumLacre.Name = "txtNumLacre";
            this.txtNumLacre.Size = new System.Drawing.Size(206, 20);
            this.txtNumLacre.TabIndex = 0;
            // 
            // lbNumLacre
            // 
            this.lbNumLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbNumLacre.Location = new System.Drawing.Point(18, 22);
            this.lbNumLacre.Name = "lbNumLacre";
            this.lbNumLacre.Size = new System.Drawing.Size(85, 17);
            this.lbNumLacre.TabIndex = 62;
            this.lbNumLacre.Text = "Número  Lacres";
            this.lbNumLacre.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtIdentificacao
            // 
            this.txtIdentificacao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIdentificacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtIdentificacao.Location = new System.Drawing.Point(382, 22);
            this.txtIdentificacao.MaxLength = 7;
            this.txtIdentificacao.Name = "txtIdentificacao";
            this.txtIdentificacao.Size = new System.Drawing.Size(139, 20);
            this.txtIdentificacao.TabIndex = 1;
            this.txtIdentificacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbIdentific
            // 
            this.lbIdentific.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbIdentific.Location = new System.Drawing.Point(305, 25);
            this.lbIdentific.Name = "lbIdentific";
            this.lbIdentific.Size = new System.Drawing.Size(71, 14);
            this.lbIdentific.TabIndex = 58;
            this.lbIdentific.Text = "Identificação";
            this.lbIdentific.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbTipoUnidTransp
            // 
            this.cbTipoUnidTransp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoUnidTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbTipoUnidTransp.FormattingEnabled = true;
            this.cbTipoUnidTransp.Location = new System.Drawing.Point(54, 22);
            this.cbTipoUnidTransp.Name = "cbTipoUnidTransp";
            this.cbTipoUnidTransp.Size = new System.Drawing.Size(229, 21);
            this.cbTipoUnidTransp.TabIndex = 0;
            // 
            // lbTipo
            // 
            this.lbTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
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
            this.label2.Location = new System.Drawing.Point(282, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Unidade de Transporte";
            // 
            // FrmUnidTransporte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(737, 643);
            this.ControlBox = false;
            this.Controls.Add(this.gbUnidTransp);
            this.Name = "FrmUnidTransporte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unidade de Transporte";            
            this.gbUnidTransp.ResumeLayout(false);
            this.gbUnidTransp.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnidCarga)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLacres)).EndInit();
            this.ResumeLayout(false);

        }



        private GroupBox gbUnidTransp;
        /// <summary>
        /// Hidden grid columns that hold each cargo row's key. The Disposed handler compares them
        /// as ints.
        /// </summary>
        private DataGridViewTextBoxColumn seq_unidtransp;
        private DataGridViewTextBoxColumn seq_nfe;
        private Label lbQtdRateada;
        private TextBox txtQtdRateada;
        private DataGridViewTextBoxColumn TipoCarga_Des;
        private DataGridViewTextBoxColumn seq_unidcarganfe;
        private DataGridViewTextBoxColumn QdtLacre;
        private DataGridViewTextBoxColumn QtdRateada;
        private DataGridViewTextBoxColumn Identificacao;
        private DataGridViewTextBoxColumn TipoCarga;
        private GroupBox groupBox3;
        private Label lbNumLacre;
        private TextBox txtNumLacre;
        private DataGridViewTextBoxColumn Seq_LacUnid;
        private DataGridViewTextBoxColumn NumLacre;
        private Button btEditarUnidCarga;
        private Button btConfirma;
        private Button btSair;
        private Button btIncluirUnidCarga;
        private Button btExcluirUnidCarga;
        private DataGridView dgvUnidCarga;
        private GroupBox groupBox2;
        private Button btIncluirLacre;
        private Button btExcluirLacre;
        private DataGridView dgvLacres;
        private GroupBox groupBox5;
        private Label lbIdentific;
        private TextBox txtIdentificacao;
        private Label lbTipo;
        private ComboBox cbTipoUnidTransp;
        private Label label2;
        //--------------
        public FrmUnidCarga frm_FrmUnidCarga = null;
        /// <summary>
        /// Container for designer components; Dispose(bool) disposes it when it is not null.
        /// </summary>
        private IContainer components = null;
        #endregion
    }
}
