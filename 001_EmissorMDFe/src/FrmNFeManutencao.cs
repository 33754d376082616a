/*
 * Collects one fiscal document entry (access key, issue date and time, recipient CPF/CNPJ, value,
 * re-delivery flag) and the transport units attached to it, in either NF-e or CT-e mode. The
 * constructor fills the fields and builds the grid from the caller's lists, keeping only rows
 * whose idMDFe and seq_nfe match this entry. Include and edit open one FrmUnidTransporte at a
 * time, and its Disposed handler merges that form's results back into the grid and the lists.
 * Delete removes a unit and everything keyed to it. Confirm validates the fields, publishes a
 * single DadosNFe through listaNFe and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    public partial class FrmNFeManutencao : Form
    {
        /// <summary>
        /// First part of the (idMDFe, seq_nfe, seq_unidtransp) key used to filter every list
        /// handled here.
        /// </summary>
        private int gidMDFe;
        
        /// <summary>
        /// Result of the form. Neither constructor assigns it, so it stays an empty list unless
        /// BtConfirmaClick succeeds, when it becomes a one-element list.
        /// </summary>
        public List<DadosNFe> listaNFe = new List<DadosNFe>();


        /// <summary>
        /// After PreencheUnidTransp these fields point at the caller's own list objects, not
        /// copies, so adds and removals made here change the caller's data directly.
        /// </summary>
        public List<TcUnidadeTransporte.UnidTransp> listaUnidTransp = new List<TcUnidadeTransporte.UnidTransp>();
        public List<TcUnidadeTransporte.LacresTransp> listaLacreUnidTranspMan = new List<TcUnidadeTransporte.LacresTransp>();


        public List<EmissorMDFe.Entidades.TcUnidadeCarga.UnidCarga> listaUnidCarga = new List<EmissorMDFe.Entidades.TcUnidadeCarga.UnidCarga>();
        public List<EmissorMDFe.Entidades.TcUnidadeCarga.LacresCarga> listaLacreUnidCarga = new List<EmissorMDFe.Entidades.TcUnidadeCarga.LacresCarga>();


        /// <summary>
        /// Second key part; it is stamped on every unit, seal and grid row this form creates.
        /// </summary>
        private int giSeqNfe = 0;
        /// <summary>
        /// True for NF-e mode. False switches to CT-e mode, where date, hour and recipient are
        /// disabled and never loaded.
        /// </summary>
        private bool gbNFe = true;

        #region Passagem Form

        /// <summary>
        /// Non-null while a unit form is open; the include and edit handlers check it so only one
        /// can be open, and the Disposed handler resets it.
        /// </summary>
        public FrmUnidTransporte frm_FrmUnidTransporte = null;

        #endregion

        public FrmNFeManutencao(bool bNFe, string chaveAcesso, string data, string cpfcnpj, string valor, int indReentrega, int idMDFe, int seqnfe, bool editar, List<TcUnidadeTransporte.UnidTransp> listaUnidTransp, List<TcUnidadeTransporte.LacresTransp> listaLacreUnidTransp, List<EmissorMDFe.Entidades.TcUnidadeCarga.UnidCarga> listaUnidCarga, List<EmissorMDFe.Entidades.TcUnidadeCarga.LacresCarga> listaLacreUnidCarga)
        {
            InitializeComponent();

            gbNFe = bNFe;


            txtChaveAcesso.Text = chaveAcesso;

            if (gbNFe)
            {
                // Precondition: any non-empty data must be at least 10 characters long, because
                // the first 10 are taken as the masked date.
                if (data != "" && data != null)
                {
                    dtDataEmissao.Text = data.Substring(0, 10);                    
                }

                if (data != null && data.Trim().Length > 10)
                {
                    // The hour mask has four groups. Longer strings supply all four from position
                    // 11 (11 characters). Shorter ones supply HH:mm:ss and get ":00" appended, so
                    // a date followed by " 14:30:15" shows as 14:30:15:00.
                    if(data.Length > 19)
                        mkbHora.Text = data.Substring(11, 11);
                    else
                        mkbHora.Text = data.Substring(11, 8) + ":00";
                }

                
                txtDestinatario.Text = cpfcnpj;                
            }
            else
            {
                dtDataEmissao.Enabled = false;
                mkbHora.Enabled = false;
                txtDestinatario.Enabled = false;
                this.lblNFe.Text = "CT-E (Conhecimento de Transporte Eletrônico)";
            }

            
            txtValor.Text = valor;

            // Only the value 1 checks the box; any other number leaves it unchecked.
            ckbIndReentrega.Checked = (indReentrega == 1);
            
            gidMDFe = idMDFe;

            giSeqNfe = seqnfe;


            PreencheUnidTransp(listaUnidTransp, listaLacreUnidTransp, listaUnidCarga, listaLacreUnidCarga);

            // When editing, the access key is locked so the entry keeps its identity; focus goes
            // to the date field.
            if (editar)
            {
                dtDataEmissao.Focus();

                txtChaveAcesso.ReadOnly = true;
            }
        }

        /// <summary>
        /// Constructor for a new, empty entry. It loads no unit lists, so the list fields keep
        /// their empty initial lists and the grid starts empty.
        /// </summary>
        public FrmNFeManutencao(int idMDFe, int seqnfe, bool bNFe)
        {
            InitializeComponent();

            gidMDFe = idMDFe;

            giSeqNfe = seqnfe;

            gbNFe = bNFe;

            if (!gbNFe)
            {                
                dtDataEmissao.Enabled = false;
                 mkbHora.Enabled = false;
                txtDestinatario.Enabled = false;
                lblNFe.Text =  "CT-E (Conhecimento de Transporte Eletrônico)";
            }
        }
        
        private void BtSairClick(object sender, EventArgs e)
        {
            // Closes without touching listaNFe, so a cancelled form still exposes the empty list.
            Dispose();
        }
        
        /// <summary>
        /// Checks run in this order and stop at the first failure: key present, key valid, no hour
        /// without a date, a valid recipient document if one is given, value present and numeric.
        /// Only when every check passes is the result built.
        /// </summary>
        private void BtConfirmaClick(object sender, EventArgs e)
        {
            if (txtChaveAcesso.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbChaveAcesso.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (!ChaveAcessoMDFe.ValidaChaveAcesso(txtChaveAcesso.Text.Trim()))
                {
                    MessageBox.Show("Chave de Acesso '" + txtChaveAcesso.Text.Trim() + "' inválida!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtChaveAcesso.Focus();
                }
                else
                {
                    // The masks keep their literal separators in Text, so stripping ':' or '/' and
                    // trimming leaves an empty string exactly when nothing was typed.
                    if (!mkbHora.Text.Replace(":", "").Trim().Equals("") && dtDataEmissao.Text.Replace("/", "").Trim().Equals(""))
                    {
                        MessageBox.Show("Hora de Emissão preenchida sem o preenchimento do campo Data Emissão", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        dtDataEmissao.Focus();
                    }
                    else
                    {
                        if (!txtDestinatario.Text.Trim().Equals(""))
                        {
                            // Length picks the document type. Up to 11 digits is checked as a CPF
                            // and 12 to 14 as a CNPJ; the field's MaxLength is 14. An empty
                            // recipient is allowed and skips both checks.
                            if (txtDestinatario.Text.Trim().Length > 11)
                            {
                                if (!Genericos.ValidaCNPJ(txtDestinatario.Text.Trim()))
                                {
                                    MessageBox.Show("CNPJ '" + txtDestinatario.Text.Trim() + "', inválido!", "Erro no Preenchimento do CPF", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }
                            else
                            {
                                if (!Genericos.ValidaCPF(txtDestinatario.Text.Trim()))
                                {
                                    MessageBox.Show("CPF '" + txtDestinatario.Text.Trim() + "', inválido!", "Erro no Preenchimento do CPF", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }

                        }

                        if (txtValor.Text.Trim().Equals(""))
                        {
                            MessageBox.Show("É obrigatório o preenchimento do campo '" + lbValor.Text.Trim() + "'!", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            List<DadosNFe> l = new List<DadosNFe>();

                            DadosNFe nf = new DadosNFe();

                            nf.ChaveAcesso = txtChaveAcesso.Text.Trim();

                            string hora = "";

                            if(!mkbHora.Text.Replace(":", "").Trim().Equals(""))
                                hora = mkbHora.Text.Trim();
                            else
                                hora = "";

                            // With a date but no hour the stored value is the date plus a trailing
                            // space. With no date, Emissao is empty even if an hour was typed,
                            // which the earlier check prevents.
                            if (!dtDataEmissao.Text.Replace("/", "").Trim().Equals(""))
                                nf.Emissao = dtDataEmissao.Text.Trim() + " " + hora;
                            else
                                nf.Emissao = "";

                            nf.CPFCNPJDestinatario = txtDestinatario.Text.Trim();


                            if (!txtValor.Text.Trim().Equals(""))
                            {
                                decimal dValor;
                                // decimal.TryParse uses the current culture, so how the comma
                                // typed into this field is read depends on the machine's culture.
                                if (!decimal.TryParse(txtValor.Text.Trim(), out dValor))
                                {
                                    MessageBox.Show("Campo '" + lbValor.Text.Trim() + "' inválido!", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    txtValor.Focus();
                                    return;
                                }
                                nf.Valor = dValor;
                            }

                            // indReentrega is only assigned when the box is checked; otherwise it
                            // keeps DadosNFe's default.
                            if (ckbIndReentrega.Checked)
                                nf.indReentrega = 1;

                            nf.seqnfe = giSeqNfe;

                            l.Add(nf);

                            // The caller reads the outcome from this field once the form is
                            // disposed on the next line.
                            this.listaNFe = l;

                            Dispose();
                        }
                    }
                }
            }
        }
                
        private void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
        {
            // Control code 3 is Ctrl+C and 22 is Ctrl+V, so copy and paste pass through. Pasted
            // text is therefore not filtered to digits here.
            if (e.KeyChar == (char)3)
                return;
            else if (e.KeyChar == (char)22)
                return;
            else if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        private void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace and commas. Repeated commas are not blocked while typing;
            // the text is only checked when TryParse runs on confirm.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08 && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adds one grid row per unit of this entry. Each row also shows how many cargo units and
        /// how many seals share its seq_unidtransp, found by counting the matching records in the
        /// other lists.
        /// </summary>
        private void PreencheUnidTransp(List<TcUnidadeTransporte.UnidTransp> plistaUnidTransp, List<TcUnidadeTransporte.LacresTransp> plistaLacreUnidTransp, List<EmissorMDFe.Entidades.TcUnidadeCarga.UnidCarga> plistaUnidCarga, List<EmissorMDFe.Entidades.TcUnidadeCarga.LacresCarga> plistaLacreUnidCarga)
        {
            Int32 qtdRegUCarga, qtdRegLacreUnidTransp;

            if (plistaUnidTransp != null)
            {
                for (int i = 0; i < plistaUnidTransp.Count; i++)
                {
                    // Units that belong to another MDF-e or another entry are skipped, but they
                    // stay in the stored list.
                    if (plistaUnidTransp[i].idMDFe == gidMDFe && plistaUnidTransp[i].seq_nfe == giSeqNfe)
                    {
                        qtdRegUCarga = 0;
                        qtdRegLacreUnidTransp = 0;

                        if (plistaUnidCarga != null)
                        {                            
                            qtdRegUCarga = plistaUnidCarga.FindAll(r => r.idMDFe == gidMDFe && r.seq_nfe == this.giSeqNfe && r.seq_unidtransp == plistaUnidTransp[i].seq_unidtransp).Count;
                        }

                        if (plistaLacreUnidTransp != null)
                        {
                            qtdRegLacreUnidTransp = plistaLacreUnidTransp.FindAll(r => r.idMDFe == gidMDFe && r.seq_nfe == this.giSeqNfe && r.seq_unidtransp == plistaUnidTransp[i].seq_unidtransp).Count;
                        }

                        // Argument order must match the grid column order: type, identification,
                        // apportioned quantity, cargo count, seal count, hidden unit sequence,
                        // hidden entry sequence.
                        dgvUnidTransp.Rows.Add(plistaUnidTransp[i].tpUnidTransp_des, plistaUnidTransp[i].idUnidTransp, plistaUnidTransp[i].qtdRat, qtdRegUCarga, qtdRegLacreUnidTransp, plistaUnidTransp[i].seq_unidtransp, giSeqNfe);
                    }
                }

            }


            // The fields are assigned even when an argument is null, which replaces the initial
            // empty list with null.
            listaUnidTransp = plistaUnidTransp;
            listaLacreUnidTranspMan = plistaLacreUnidTransp;
            listaUnidCarga = plistaUnidCarga;
            listaLacreUnidCarga = plistaLacreUnidCarga;
            
        }        

        private void BtIncluirUnidTranspClick(object sender, EventArgs e)
        {            
            // A second click while a unit form is open does nothing.
            if (frm_FrmUnidTransporte == null)
            {
                int linha = 0;
                
                // The new unit's sequence is the highest sequence plus 1, or 1 when the grid is
                // empty. Selecting the last row moves the grid's current cell.
                if(this.dgvUnidTransp.RowCount > 0)
                {
                    this.dgvUnidTransp.CurrentCell = dgvUnidTransp.Rows[dgvUnidTransp.Rows.Count-1].Cells[0];
                    linha = frmEmiteMDFe.ProximaSeq(dgvUnidTransp, "seq_unidTransp");
                }
                else
                {
                    linha = 1;
                }

                // The new form is shown modeless and receives the shared seal and cargo lists; its
                // results come back only through the Disposed handler below.
                frm_FrmUnidTransporte = new FrmUnidTransporte(gidMDFe, giSeqNfe, linha, listaLacreUnidTranspMan, listaUnidCarga, listaLacreUnidCarga);

                frm_FrmUnidTransporte.Disposed += new System.EventHandler(frm_FrmUnidTransporte_Disposed);
                frm_FrmUnidTransporte.Show();
            }
        }

        private void BtExcluirUnidTranspClick(object sender, EventArgs e)
        {
            // Nothing happens when the grid is empty or the current row is the new-row
            // placeholder.
            if (dgvUnidTransp.RowCount > 0)
            {
                if (!dgvUnidTransp.CurrentRow.IsNewRow)
                {

                    Int32 iSeq = 0;
                    
                    if(dgvUnidTransp.CurrentRow.Cells["seq_unidTransp"] != null)
                        iSeq = (Int32)dgvUnidTransp.CurrentRow.Cells["seq_unidTransp"].Value;

                    // SingleOrDefault requires that at most one unit matches the key; two units
                    // with the same sequence make it throw.
                    TcUnidadeTransporte.UnidTransp unidtransp = listaUnidTransp.Where(r => r.idMDFe == gidMDFe && r.seq_nfe == this.giSeqNfe && r.seq_unidtransp == iSeq).SingleOrDefault();

                    if (unidtransp != null)
                        listaUnidTransp.Remove(unidtransp);

                    // Seals, cargo units and cargo seals tied to the unit are removed by the same
                    // three-part key, so no dependent record is left behind once its unit is
                    // deleted.
                    listaLacreUnidTranspMan.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == this.giSeqNfe && r.seq_unidtransp == iSeq);

                    listaUnidCarga.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == this.giSeqNfe && r.seq_unidtransp == iSeq);
                    listaLacreUnidCarga.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == this.giSeqNfe && r.seq_unidtransp == iSeq);


                    // The grid row goes last, after every list entry keyed to it has been removed.
                    dgvUnidTransp.Rows.Remove(dgvUnidTransp.CurrentRow);
                }
            }
        }


        private void BtEditarUnidTranspClick(object sender, EventArgs e)
        {
            //le dados do grid para envio para a tela seguinte
            if (frm_FrmUnidTransporte == null)
            {
                String sTipoTransp = "";
                String sIdUnidTransp = "";
                Decimal sQtdRateada = 0;
                int iSeqUnidTransp = 0;

                // With an empty grid, the defaults (empty strings, 0 quantity, sequence 0) are
                // sent, so the unit form opens blank.
                if (dgvUnidTransp.RowCount > 0)
                {
                    sTipoTransp = dgvUnidTransp.CurrentRow.Cells["tipoTransp"].Value.ToString().Trim();
                    sIdUnidTransp = dgvUnidTransp.CurrentRow.Cells["Identificacao"].Value.ToString().Trim();
                    // The quantity is read from the N3 display text, not the raw value, so it
                    // comes back rounded to three decimals: 1.23456 is shown as 1.235 and returned
                    // as 1.235.
                    sQtdRateada = Convert.ToDecimal(dgvUnidTransp.CurrentRow.Cells["QtdRateada"].FormattedValue.ToString().Trim());
                    iSeqUnidTransp = Convert.ToInt32(dgvUnidTransp.CurrentRow.Cells["seq_unidTransp"].Value.ToString().Trim());
                }


                frm_FrmUnidTransporte = new FrmUnidTransporte(gidMDFe, sTipoTransp, sIdUnidTransp, sQtdRateada, giSeqNfe, iSeqUnidTransp, listaLacreUnidTranspMan, listaUnidCarga, listaLacreUnidCarga);

                frm_FrmUnidTransporte.Disposed += new System.EventHandler(frm_FrmUnidTransporte_Disposed);
                frm_FrmUnidTransporte.Show();
            }
        }


        /// <summary>
        /// Runs when the unit form closes. Results are merged only when its bFechouTransp is false,
        /// and only the first unit in its listaUnidTransp is used. In every case the reference is
        /// cleared at the end so another unit form can be opened.
        /// </summary>
        public void frm_FrmUnidTransporte_Disposed(System.Object sender, System.EventArgs e)
        {
            if (this.frm_FrmUnidTransporte.bFechouTransp == false)
            {

                if (this.frm_FrmUnidTransporte.listaUnidTransp != null)
                {
                    if (this.frm_FrmUnidTransporte.listaUnidTransp.Count > 0)
                    {
                        bool novo = false;

                        // The displayed counts are the Count of the unit form's whole lists as
                        // they were returned.
                        int qtdUnidCarga = frm_FrmUnidTransporte.listaUnidCarga.Count;
                        int qtdLacre = frm_FrmUnidTransporte.listaLacreUnidTransp.Count;

                        // The row is matched on seq_nfe and seq_unidTransp. A match updates the
                        // row in place and sets novo to true; without a match a new row and a new
                        // unit are added below.
                        for (int i = 0; i < dgvUnidTransp.Rows.Count; i++)
                        {
                            if ((Int32)dgvUnidTransp.Rows[i].Cells["seq_nfe"].Value == frm_FrmUnidTransporte.listaUnidTransp[0].seq_nfe && (Int32)dgvUnidTransp.Rows[i].Cells["seq_unidTransp"].Value == frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp)
                            {
                                dgvUnidTransp.Rows[i].Cells["tipoTransp"].Value = frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp_des;

                                dgvUnidTransp.Rows[i].Cells["Identificacao"].Value = frm_FrmUnidTransporte.listaUnidTransp[0].idUnidTransp;


                                dgvUnidTransp.Rows[i].Cells["QtdRateada"].Value = frm_FrmUnidTransporte.listaUnidTransp[0].qtdRat;

                                dgvUnidTransp.Rows[i].Cells["qtdUnidCarga"].Value = qtdUnidCarga;
                                dgvUnidTransp.Rows[i].Cells["QdtLacre"].Value = qtdLacre;

                                // Keeps the stored unit in step with the grid row. The key fields
                                // idMDFe and seq_nfe are not overwritten.
                                for (int j = 0; j < listaUnidTransp.Count; j++)
                                {
                                    if (listaUnidTransp[j].seq_nfe == frm_FrmUnidTransporte.listaUnidTransp[0].seq_nfe && listaUnidTransp[j].seq_unidtransp == frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp)
                                    {
                                        listaUnidTransp[j].tpUnidTransp = frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp;
                                        listaUnidTransp[j].idUnidTransp = frm_FrmUnidTransporte.listaUnidTransp[0].idUnidTransp;
                                        listaUnidTransp[j].qtdRat = frm_FrmUnidTransporte.listaUnidTransp[0].qtdRat;
                                        listaUnidTransp[j].seq_unidtransp = frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp;
                                        listaUnidTransp[j].tpUnidTransp_des = frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp_des;
                                    }
                                }

                                novo = true;
                            }
                        }
                        if (!novo)
                        {
                            dgvUnidTransp.Rows.Add(frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp_des,
                                                   frm_FrmUnidTransporte.listaUnidTransp[0].idUnidTransp,
                                                   frm_FrmUnidTransporte.listaUnidTransp[0].qtdRat,
                                                   qtdUnidCarga,
                                                   qtdLacre,
                                                    frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp,
                                                    giSeqNfe
                                                   );
                            
                            // The new unit is stamped with this form's idMDFe and seq_nfe rather
                            // than values from the unit form, so it matches this entry's filters.
                            this.listaUnidTransp.Add(new TcUnidadeTransporte.UnidTransp
                            {
                                idMDFe = gidMDFe,
                                seq_nfe = giSeqNfe,
                                seq_unidtransp = frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp,
                                tpUnidTransp = Convert.ToInt32(frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp),
                                idUnidTransp = frm_FrmUnidTransporte.listaUnidTransp[0].idUnidTransp,
                                qtdRat = frm_FrmUnidTransporte.listaUnidTransp[0].qtdRat,
                                tpUnidTransp_des = frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp_des
                            });
                            
                        }
                    }
                }


                // An empty or null seal list leaves the stored seals for the unit untouched.
                if (this.frm_FrmUnidTransporte.listaLacreUnidTransp != null && this.frm_FrmUnidTransporte.listaLacreUnidTransp.Count > 0)
                {
                    // The unit's existing seals are removed before the returned ones are added, so
                    // saving the same unit twice does not duplicate seals. The unit sequence comes
                    // from the first returned seal.
                    listaLacreUnidTranspMan.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == this.giSeqNfe && r.seq_unidtransp == frm_FrmUnidTransporte.listaLacreUnidTransp[0].seq_unidtransp);

                    int iQtd = frm_FrmUnidTransporte.listaLacreUnidTransp.Count;				

                    for (int z = 0; z < iQtd; z++)
                    {
                        // Only seals for that same unit sequence are copied, each re-stamped with
                        // this entry's idMDFe and seq_nfe.
                        if (frm_FrmUnidTransporte.listaLacreUnidTransp[z].seq_unidtransp == frm_FrmUnidTransporte.listaLacreUnidTransp[0].seq_unidtransp)
                            listaLacreUnidTranspMan.Add(new TcUnidadeTransporte.LacresTransp
                            {
                                idMDFe = gidMDFe,
                                seq_nfe = giSeqNfe,
                                seq_unidtransp = frm_FrmUnidTransporte.listaLacreUnidTransp[z].seq_unidtransp,
                                seq_lacunidtransp = frm_FrmUnidTransporte.listaLacreUnidTransp[z].seq_lacunidtransp,
                                nlacre = frm_FrmUnidTransporte.listaLacreUnidTransp[z].nlacre
                            });
                    }
                }

                // The cargo lists are replaced outright by the unit form's lists rather than
                // merged.
                listaUnidCarga = this.frm_FrmUnidTransporte.listaUnidCarga;
                listaLacreUnidCarga = this.frm_FrmUnidTransporte.listaLacreUnidCargaMan;

            }

            
            // Runs whether or not the results were merged, so the include and edit buttons work
            // again.
            frm_FrmUnidTransporte = null;
        }        

        private void DgvUnidTranspCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click anywhere in the grid, the header included, edits the current row
            // rather than the clicked cell's row.
            BtEditarUnidTranspClick(sender, e);
        }

        
    }
}
