/*
 * Edits one cargo insurance entry of an MDFe together with its list of averbação numbers, and
 * leaves the outcome in three public fields: bFechouSeguroCarga, listaSeguroCarga and
 * listaAverbacoes. A constructor receives the MDFe id and insurance sequence, plus the stored
 * values when editing an existing entry. The grid is the working copy while the form is open:
 * include and delete change only its rows. Confirm validates the fields, then rebuilds both lists
 * from the controls and grid. Fechar only sets the flag. The CPF and CNPJ radio buttons switch
 * between two masked boxes placed at the same spot.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    public partial class FrmSeguroCarga : Form
    {
        /// <summary>
        /// gidMDFe and giSeqSeguro key the averbações: only list entries matching both are shown,
        /// and every averbação built on confirm is stamped with them.
        /// </summary>
        private int gidMDFe;
        private int giSeqSeguro = 0;
        /// <summary>
        /// Set to true by Fechar and to false by a successful confirm, so it tells the two ways of
        /// closing apart.
        /// </summary>
        public bool bFechouSeguroCarga;
        /// <summary>
        /// Confirm replaces this with a new list holding exactly one entry built from the fields.
        /// </summary>
        public List<TcSeguroCarga.SeguroCarga> listaSeguroCarga = new List<TcSeguroCarga.SeguroCarga>();
        /// <summary>
        /// Starts as the list given to a constructor; confirm replaces it with a list built only
        /// from the grid rows, so entries for other MDFe ids or sequences in the original list are
        /// not carried over.
        /// </summary>
        public List<TcSeguroCarga.AverbacaoSeguro> listaAverbacoes = new List<TcSeguroCarga.AverbacaoSeguro>();

        /// <summary>
        /// Opens the form prefilled for an existing entry; the responsible document picks which
        /// radio button and masked box are shown.
        /// </summary>
        public FrmSeguroCarga(int idMDFe,
                              int seqSeguro,
                              string RespSeguro_Des,
                              string cpfcnpj_Resp,
                              string nomeSeguradora,
                              string cnpjSeguradora,
                              string nroApolice,
                              List<TcSeguroCarga.AverbacaoSeguro> listaAverbacoes)
        {
            InitializeComponent();

            gidMDFe = idMDFe;
            giSeqSeguro = seqSeguro;

            cbRespSeguro.DataSource = Genericos.RespSeguroLista();
            cbRespSeguro.DisplayMember = "RespSeguro";
            cbRespSeguro.ValueMember = "Id";
            cbRespSeguro.Text = RespSeguro_Des;

            // Both masked boxes sit at the same spot, so one must be hidden; CNPJ is hidden first
            // so the CPF box shows when neither branch below matches.
            mktCNPJRespSeg.Visible = false;

            // CNPJ is tried before CPF; if the value passes neither check, no radio is checked and
            // the CPF box stays visible and empty.
            if (Genericos.ValidaCNPJ(cpfcnpj_Resp))
            {
                mktCNPJRespSeg.Text = cpfcnpj_Resp;
                rbCNPJ.Checked = true;
                mktCPFRespSeg.Visible = false;
                mktCNPJRespSeg.Visible = true;
            }
            else if (Genericos.ValidaCPF(cpfcnpj_Resp))
            {
                mktCPFRespSeg.Text = cpfcnpj_Resp;
                rbCpf.Checked = true;
                mktCPFRespSeg.Visible = true;
                mktCNPJRespSeg.Visible = false;
            }

            txtNomeSeguradora.Text = nomeSeguradora;
            mktCNPJSeguradora.Text = cnpjSeguradora;

            txtNumApolice.Text = nroApolice;

            PreencheAverbacoes(listaAverbacoes);
        }

        /// <summary>
        /// Opens the form empty for a new entry: the grid starts empty, but the given list is kept
        /// in listaAverbacoes until confirm replaces it.
        /// </summary>
        public FrmSeguroCarga(int idMDFe, int seqSeguro, List<TcSeguroCarga.AverbacaoSeguro> plistaAverbacoes)
        {
            InitializeComponent();

            gidMDFe = idMDFe;
            giSeqSeguro = seqSeguro;

            cbRespSeguro.DataSource = Genericos.RespSeguroLista();
            cbRespSeguro.DisplayMember = "RespSeguro";
            cbRespSeguro.ValueMember = "Id";
            cbRespSeguro.SelectedValue = "";

            listaAverbacoes = plistaAverbacoes;
        }

        /// <summary>
        /// Adds a grid row (number, sequence) for each averbação whose idMDFe and seq_seguro match
        /// this form's; a null list adds nothing. The whole list, including entries that did not
        /// match, is then stored.
        /// </summary>
        private void PreencheAverbacoes(List<TcSeguroCarga.AverbacaoSeguro> plistaAverbacoes)
        {
            if (plistaAverbacoes != null)
            {
                for (int i = 0; i < plistaAverbacoes.Count; i++)
                {
                    if (plistaAverbacoes[i].idMDFe == gidMDFe && plistaAverbacoes[i].seq_seguro == giSeqSeguro)
                        dgvAverbacao.Rows.Add(plistaAverbacoes[i].nAverb, plistaAverbacoes[i].seq_averb);
                }
            }

            listaAverbacoes = plistaAverbacoes;
        }

        /// <summary>
        /// Checks fields in order and stops at the first failure with a message: the responsible
        /// combo, then, only when its Id is 2, the responsible CPF/CNPJ and the insurer CNPJ, then
        /// the insurer name in every case. On success it publishes the results and disposes the
        /// form.
        /// </summary>
        private void BtConfirmaClick(object sender, EventArgs e)
        {
            String sCpfCnpjResp = "";
            String sCNPJSeg = "";

            // With neither radio checked, the responsible document stays empty.
            if (rbCpf.Checked == true)
                sCpfCnpjResp = mktCPFRespSeg.Text.Trim();
            else if (rbCNPJ.Checked == true)
                sCpfCnpjResp = mktCNPJRespSeg.Text.Trim();

            // Masks are removed before validation, so the digits alone are checked and stored.
            sCpfCnpjResp = Genericos.RetiraMascaraCPF_CNPJ_IE(sCpfCnpjResp);
            sCNPJSeg = Genericos.RetiraMascaraCPF_CNPJ_IE(mktCNPJSeguradora.Text.Trim());

            if (cbRespSeguro.Text.Trim().Equals(""))
            {                
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbRespSeguro.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbRespSeguro.Focus();
                return;
            }
            else
            {
                // The Id comes from the bound list's "Id" member; int.Parse throws if it is not a
                // whole number.
                if (int.Parse(cbRespSeguro.SelectedValue.ToString().Trim()) == 2)
                {
                    if (sCpfCnpjResp.Trim().Equals(""))
                    {
                        MessageBox.Show("Obrigatório o preenchimento do Campo '" + rbCpf.Text + " ou " + rbCNPJ.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        if (rbCNPJ.Checked == true)
                        {
                            if (!Genericos.ValidaCNPJ(sCpfCnpjResp))
                            {
                                MessageBox.Show("CNPJ '" + sCpfCnpjResp + "', inválido!", "Erro no Preenchimento do CNPJ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                mktCNPJRespSeg.Focus();
                                return;
                            }
                        }
                        else if (rbCpf.Checked == true)
                        {
                            if (!Genericos.ValidaCPF(sCpfCnpjResp))
                            {
                                MessageBox.Show("CPF '" + sCpfCnpjResp + "', inválido!", "Erro no Preenchimento do CPF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                mktCPFRespSeg.Focus();
                                return;
                            }
                        }
                    }

                    if (sCNPJSeg.Trim().Equals(""))
                    {
                        MessageBox.Show("Obrigatório o preenchimento do Campo '" + lblCnpjSeg.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mktCNPJSeguradora.Focus();
                        return;
                    }
                    else
                    {
                        if (!Genericos.ValidaCNPJ(sCNPJSeg))
                        {
                            MessageBox.Show("CNPJ '" + sCNPJSeg + "', inválido!", "Erro no Preenchimento do CNPJ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            mktCNPJSeguradora.Focus();
                            return;
                        }
                    }
                }

                // The name is required whatever the responsible is, while the policy number is
                // never checked.
                if (txtNomeSeguradora.Text.Trim().Equals(""))
                {                    
                    MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbNome.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtNomeSeguradora.Focus();
                    return;
                }
                else
                {
                    List<TcSeguroCarga.SeguroCarga> lCarga = new List<TcSeguroCarga.SeguroCarga>();

                    TcSeguroCarga.SeguroCarga seguroCarga = new TcSeguroCarga.SeguroCarga();
                    seguroCarga.respseg = int.Parse(cbRespSeguro.SelectedValue.ToString().Trim());
                    seguroCarga.cpf_cnpj_resp = sCpfCnpjResp;
                    seguroCarga.xseg = txtNomeSeguradora.Text.Trim();
                    seguroCarga.cnpj_seguradora = sCNPJSeg;
                    seguroCarga.nApol = txtNumApolice.Text.Trim();
                    seguroCarga.resp_seguro_des = cbRespSeguro.Text.Trim();
                    seguroCarga.seq_seguro = giSeqSeguro;

                    lCarga.Add(seguroCarga);
                    listaSeguroCarga = lCarga;

                    List<TcSeguroCarga.AverbacaoSeguro> laverbacoes = new List<TcSeguroCarga.AverbacaoSeguro>();

                    // Cells are read by column name; the sequence comes from the hidden Seq_Averb
                    // column.
                    for (int i = 0; i < dgvAverbacao.Rows.Count; i++)
                    {
                        TcSeguroCarga.AverbacaoSeguro averSeguro = new TcSeguroCarga.AverbacaoSeguro();
                        averSeguro.idMDFe = gidMDFe;
                        averSeguro.seq_seguro = giSeqSeguro;
                        averSeguro.seq_averb = Convert.ToInt32(dgvAverbacao.Rows[i].Cells["Seq_Averb"].Value);
                        averSeguro.nAverb = dgvAverbacao.Rows[i].Cells["Num_Averb"].Value.ToString().Trim();

                        laverbacoes.Add(averSeguro);
                    }

                    listaAverbacoes = laverbacoes;

                    bFechouSeguroCarga = false;
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// Cancels: sets the flag and leaves both lists as they were.
        /// </summary>
        private void BtSairClick(object sender, EventArgs e)
        {
            bFechouSeguroCarga = true;
            Dispose();
        }

        /// <summary>
        /// Adds the typed number as a new row with the next sequence. Empty input, or a number
        /// exactly equal to an existing one (the input is trimmed and the comparison is case
        /// sensitive), shows an error and adds nothing.
        /// </summary>
        private void BtIncluirAverbacaoClick(object sender, EventArgs e)
        {
            String sAverb = txtNumAverbacao.Text.Trim();
            int seq = 0;

            // Next sequence is the highest sequence plus one, e.g. rows 1,2,5 give 6; an empty
            // grid starts at 1. Setting CurrentCell moves the selection to the last row as a side
            // effect.
            if (dgvAverbacao.RowCount > 0)
            {
                dgvAverbacao.CurrentCell = dgvAverbacao.Rows[dgvAverbacao.Rows.Count - 1].Cells[0];
                seq = frmEmiteMDFe.ProximaSeq(dgvAverbacao, "Seq_Averb");
            }
            else
            {
                seq = 1;
            }

            if (txtNumAverbacao.Text.Trim().Equals(""))
            {                
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbNumAverb.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNumAverbacao.Focus();
            }
            else
            {
                for (int i = 0; i < dgvAverbacao.Rows.Count; i++)
                {
                    // Cells[0] is the Num_Averb column.
                    if ((string)dgvAverbacao.Rows[i].Cells[0].Value == sAverb)
                    {                        
                        MessageBox.Show("Já existe a averbação '" + sAverb + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                dgvAverbacao.Rows.Add(sAverb, seq);
                txtNumAverbacao.Clear();
            }
        }

        /// <summary>
        /// Removes the selected row. Remaining sequences are not renumbered: with rows 1, 2 and 3,
        /// deleting 2 leaves 1 and 3.
        /// </summary>
        private void BtExcluirAverbacaoClick(object sender, EventArgs e)
        {            
            int iAverb = dgvAverbacao.RowCount;

            if (iAverb > 0)
            {
                if (!dgvAverbacao.CurrentRow.IsNewRow)
                {                    
                    dgvAverbacao.Rows.Remove(dgvAverbacao.CurrentRow);
                }
            }
        }

        /// <summary>
        /// Clears the CNPJ box before hiding it, so switching back to CNPJ starts empty; confirm
        /// reads only the box of the checked radio.
        /// </summary>
        private void RbCpfClick(object sender, EventArgs e)
        {
            mktCNPJRespSeg.Clear();

            mktCNPJRespSeg.Visible = false;
            mktCPFRespSeg.Visible = true;
        }

        /// <summary>
        /// Mirror of RbCpfClick: clears and hides the CPF box and shows the CNPJ one.
        /// </summary>
        private void RbCNPJClick(object sender, EventArgs e)
        {
            mktCPFRespSeg.Clear();

            mktCPFRespSeg.Visible = false;
            mktCNPJRespSeg.Visible = true;
        }
    }
}
