/*
 * Edits one freight payment: the payer's CPF/CNPJ or foreign ID, name, contract value, payment
 * form, bank or payment-institution data, and the payment's instalments and components, shown in
 * two grids. The instalment and component lists are static fields that the constructor points at
 * the caller's lists, so every add, edit and delete here changes those list objects at once, even
 * if the form is later closed without confirming. The include buttons open one child window per
 * kind, and each child's Disposed handler merges what it returns into both the grid and the shared
 * list. BtConfirmaClick checks the fields in a fixed order, stops at the first failure, and
 * otherwise puts one new record in listaPagamentosFrete and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static EmissorMDFe.Entidades.TmdfePagamentosFrete;
using static EmissorMDFe.Entidades.TmdfeParcelaFrete;
using static EmissorMDFe.Entidades.TmdfeCompPag;

namespace EmissorMDFe {
    /// <summary>
    /// Description of FrmPagamentosFrete.
    /// </summary>
    public partial class FrmPagamentosFrete : Form {
        /// <summary>
        /// Replaced by the constructor argument. Load treats null as a new payment and anything
        /// else as a record to show for editing.
        /// </summary>
        PagamentosFrete dadosPagamentosFrete = new PagamentosFrete();
        /// <summary>
        /// Sequence of the payment being edited. It is used to filter and match entries in the
        /// shared lists and is passed to both child windows. Because it is static, constructing a
        /// second instance overwrites it for the first.
        /// </summary>
        private static int giseq_pagamentosfrete = 0;
        /// <summary>
        /// When this is non-zero, the constructor leaves both grids empty and BtConfirmaClick
        /// stamps the value on the result. It is also passed to the child windows.
        /// </summary>
        private static int id_evento = 0;
        /// <summary>
        /// Static and replaced by the constructor, so it refers to the list object the caller
        /// passed in. It holds the instalments of every payment, told apart by seq_pagamentofrete.
        /// </summary>
        public static List<ParcelaFrete> listaParcelaPag = new List<ParcelaFrete>();
        /// <summary>
        /// Static reference to the caller's component list. It holds the components of every
        /// payment, told apart by seq_pagfrete.
        /// </summary>
        public static List<CompPagamento> listaCompPag = new List<CompPagamento>();

        /// <summary>
        /// Filled only by BtConfirmaClick, with exactly one entry. It stays empty when the form is
        /// closed with FECHAR.
        /// </summary>
        public List<PagamentosFrete> listaPagamentosFrete = new List<PagamentosFrete>();

        /// <summary>
        /// Non-null while an instalment window is open, which stops a second one from opening. The
        /// Disposed handler sets it back to null.
        /// </summary>
        public FrmPagamentoPrazoFrete frm_FrmPagamentoPrazoFrete = null;

        /// <summary>
        /// Non-null while a component window is open, and reset to null by its Disposed handler.
        /// </summary>
        public FrmComponentesPag frm_FrmComponentesPagamento = null;

        public FrmPagamentosFrete(int piSeq_pagamentosFrete, PagamentosFrete dadosPagFrete, string numeroMDFeParmetro, List<ParcelaFrete> listaparcelapag, List<CompPagamento> listacomppag, int id_Evento) {

            // Must run first, because the fill methods below add rows to grids that
            // InitializeComponent creates.
            InitializeComponent();

            listaParcelaPag = listaparcelapag;
            listaCompPag = listacomppag;

            giseq_pagamentosfrete = piSeq_pagamentosFrete;
            dadosPagamentosFrete = dadosPagFrete;
            
            id_evento = id_Evento;

            // Only when the event id is zero are the grids filled from the shared lists. Otherwise
            // they start empty while the lists stay as passed in.
            if (id_evento == 0) {
                preencheParcelaFrete(numeroMDFeParmetro, piSeq_pagamentosFrete);
                preencheCompPag(numeroMDFeParmetro, piSeq_pagamentosFrete);
            }
        }


        void FrmPagamentosFreteLoad(object sender, EventArgs e) {
            // Binds the payment-form list, showing descricao and using tpPag as the value. An
            // empty SelectedValue starts the combo with nothing chosen before any stored record is
            // applied.
            cbFormaPagamento.DataSource = Genericos.TcTipoPagamentoLista();
            cbFormaPagamento.DisplayMember = "descricao";
            cbFormaPagamento.ValueMember = "tpPag";
            cbFormaPagamento.SelectedValue = "";

            if (dadosPagamentosFrete != null) {
                txtNomeResp.Text = dadosPagamentosFrete.nome_resp;
                txtIdEstrangeiro.Text = dadosPagamentosFrete.id_estran;
                txtValorContrato.Text = dadosPagamentosFrete.valor_contrato.ToString();
                txtNumeroBanco.Text = dadosPagamentosFrete.numero_banco;
                txtNumeroAgencia.Text = dadosPagamentosFrete.ag_banco;
                cbFormaPagamento.Text = dadosPagamentosFrete.ind_forma_pag_desc.ToString();

                // Both masked boxes sit at the same spot, so hiding one reveals the other. CNPJ is
                // tried before CPF. If neither check passes, no radio is checked and only the CPF
                // box shows.
                if (Genericos.ValidaCNPJ(dadosPagamentosFrete.cpf_cnpj)) {
                    mktCNPJPagamentosFrete.Text = dadosPagamentosFrete.cpf_cnpj;
                    rbCNPJ.Checked = true;
                    mktCPFPagamentosFrete.Visible = false;
                } else if (Genericos.ValidaCPF(dadosPagamentosFrete.cpf_cnpj)) {
                    mktCPFPagamentosFrete.Text = dadosPagamentosFrete.cpf_cnpj;
                    rbCpf.Checked = true;
                    mktCNPJPagamentosFrete.Visible = false;
                } else
                    mktCNPJPagamentosFrete.Visible = false;

                // The institution CNPJ is shown only when it passes the CNPJ check; otherwise the
                // box keeps its empty mask.
                if (Genericos.ValidaCNPJ(dadosPagamentosFrete.cnpj_inst)) {
                    mktCNPJInstPagamentosFrete.Text = dadosPagamentosFrete.cnpj_inst;
                }

                HabilitaCamposPag();
            } else {
                // A new payment starts with a blank payment form, and the CPF box is the one that
                // shows.
                cbFormaPagamento.Text = "";
                mktCNPJPagamentosFrete.Visible = false;
                HabilitaCamposPag();
            }
        }

        /// <summary>
        /// Reformats the value with two decimals using the current culture. For example, under a
        /// culture with a comma decimal separator, "1234,5" becomes "1.234,50". Text that does not
        /// parse is cleared.
        /// </summary>
        void txtValorContratoValidated(object sender, EventArgs e) {
            if (!txtValorContrato.Text.Trim().Equals("")) {
                decimal x;
                if (decimal.TryParse(txtValorContrato.Text.Trim(), out x))
                    txtValorContrato.Text = x.ToString("N2");
                else
                    txtValorContrato.Text = "";
            }
        }

        /// <summary>
        /// Lets through digits, backspace (8) and the comma, plus Ctrl+C (3) and Ctrl+V (22).
        /// Pasted text is not filtered here, but txtValorContratoValidated clears it if it does not
        /// parse.
        /// </summary>
        void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 3) return; //CTRL + C
            if (e.KeyChar == 22) return; //CTRL + V

            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != ',') {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only the payment-form combo is enabled; no other field changes state.
        /// </summary>
        private void HabilitaCamposPag() {
            cbFormaPagamento.Enabled = true;
        }

        /// <summary>
        /// Maps an enabled flag to a background colour: white when true, and a grey of 190 on each
        /// channel when false.
        /// </summary>
        public Color cor(bool habilitado) {
            ColorConverter converter = new ColorConverter();
            if (habilitado)
                return (Color)converter.ConvertFromString("255; 255; 255");
            else
                return (Color)converter.ConvertFromString("190; 190; 190");
        }

        void RbCpfClick(object sender, EventArgs e) {
            // Switching to CPF clears the CNPJ box, so BtConfirmaClick reads only the identity of
            // the checked kind.
            mktCNPJPagamentosFrete.Clear();
            mktCPFPagamentosFrete.Visible = true;
            mktCNPJPagamentosFrete.Visible = false;
        }

        void RbCNPJClick(object sender, EventArgs e) {
            // Switching to CNPJ clears the CPF box and swaps which box shows.
            mktCPFPagamentosFrete.Clear();
            mktCNPJPagamentosFrete.Visible = true;
            mktCPFPagamentosFrete.Visible = false;
        }

        void Label1Click(object sender, EventArgs e) {

        }

        void DgvPagamentoPrazoCellContentClick(object sender, DataGridViewCellEventArgs e) {

        }


        /// <summary>
        /// Carregar Parcelas do Pagamento do Frete e inseri no datagridview.
        /// </summary>
        public void preencheParcelaFrete(string numeroMDFeParmetro, int piSeq_pagamentosFrete) {
            // Copies this payment's instalments into a local list, then adds one grid row per
            // copy. Rows appear in list order, and entries of other payments are skipped.
            List<ParcelaFrete> lista = new List<ParcelaFrete>();

            if (listaParcelaPag != null) {
                for (int i = 0; i < listaParcelaPag.Count; ++i) {
                    if (listaParcelaPag[i].seq_pagamentofrete == piSeq_pagamentosFrete) {
                        ParcelaFrete dadosParcelaFrete = new ParcelaFrete();

                        dadosParcelaFrete.numero_parcela = listaParcelaPag[i].numero_parcela;
                        dadosParcelaFrete.data_vencimento = listaParcelaPag[i].data_vencimento;
                        dadosParcelaFrete.valor_parcela = listaParcelaPag[i].valor_parcela;
                        dadosParcelaFrete.seq_parcelafrete = listaParcelaPag[i].seq_parcelafrete;
                        dadosParcelaFrete.seq_pagamentofrete = listaParcelaPag[i].seq_pagamentofrete;

                        lista.Add(dadosParcelaFrete);
                    }
                }

                for (int i = 0; i < lista.Count; ++i) {
                    // Values are passed by position, so they must follow the designer's column
                    // order: Numero_Parcela, Data_Ven, Valor_Par, Seq_Parcela.
                    dgvParcela.Rows.Add(lista[i].numero_parcela,
                                        lista[i].data_vencimento,
                                        Genericos.retDecimal(lista[i].valor_parcela.ToString()),
                                        lista[i].seq_parcelafrete);
                }
            }
        }

        /// <summary>
        /// Carregar Componentes do Pagamento Frete no datagridview.
        /// </summary>
        public void preencheCompPag(string numeroMDFeParmetro, int piSeq_pagamentosFrete) {
            // Same filtering as for instalments, keyed on seq_pagfrete. Only the description,
            // other-description, value and sequences are copied.
            List<CompPagamento> lista = new List<CompPagamento>();

            if (listaCompPag != null) {
                for (int i = 0; i < listaCompPag.Count; ++i) {
                    if (listaCompPag[i].seq_pagfrete == piSeq_pagamentosFrete) {
                        CompPagamento dadosCmpPag = new CompPagamento();

                        dadosCmpPag.tpcomp_desc = listaCompPag[i].tpcomp_desc;
                        dadosCmpPag.desc_outros = listaCompPag[i].desc_outros;
                        dadosCmpPag.valor_comp = listaCompPag[i].valor_comp;
                        dadosCmpPag.seq_comppag = listaCompPag[i].seq_comppag;
                        dadosCmpPag.seq_pagfrete = listaCompPag[i].seq_pagfrete;

                        lista.Add(dadosCmpPag);
                    }
                }

                for (int i = 0; i < lista.Count; ++i) {
                    // Positional values match the column order Tp_Comp, Desc_Outros, V_Componente,
                    // Seq_Comp.
                    dgvCompPag.Rows.Add(lista[i].tpcomp_desc,
                                        lista[i].desc_outros,
                                        Genericos.retDecimal(lista[i].valor_comp.ToString()),
                                        lista[i].seq_comppag);
                }
            }
        }


        /// <summary>
        /// Incluir  Parcela Pagamento Frete 
        /// </summary>        
        void BtIncluirPagamentoPrazoClick(object sender, EventArgs e) {
            if (frm_FrmPagamentoPrazoFrete == null) {
                int lbSeq_PEP = 0;
                // The next sequence is the highest sequence plus one, for example 3 becomes 4.
                // An empty grid starts at 1. Gaps left by deletions are not reused.
                if (dgvParcela.RowCount > 0) {
                    // Moving the current cell to the last row leaves the selection there.
                    dgvParcela.CurrentCell = dgvParcela.Rows[dgvParcela.Rows.Count - 1].Cells[0];
                    lbSeq_PEP = frmEmiteMDFe.ProximaSeq(dgvParcela, "Seq_Parcela");
                } else {
                    lbSeq_PEP = 1;
                }

                // Receives this payment's sequence, the next instalment sequence, null and the
                // event id.
                frm_FrmPagamentoPrazoFrete = new FrmPagamentoPrazoFrete(giseq_pagamentosfrete, lbSeq_PEP, null, id_evento);

                // Subscribed before Show, so the merge in frm_FrmPagamentoPrazoFrete_Disposed runs
                // when the child window closes. Show does not block, so this form stays usable
                // while the child is open.
                frm_FrmPagamentoPrazoFrete.Disposed += new EventHandler(frm_FrmPagamentoPrazoFrete_Disposed);

                frm_FrmPagamentoPrazoFrete.Show();
            }
        }


        /// <summary>
        /// Excluir  Parcela Pagamento Frete 
        /// </summary>        
        void BtExcluirPagamentoFreteClick(object sender, EventArgs e) {
            int count_dgvDada = dgvParcela.RowCount;
            if (count_dgvDada > 0) {
                // Both the grid row and the matching list entry are removed, keeping the two in
                // step.
                if (!dgvParcela.CurrentRow.IsNewRow) {
                    // The sequence comes from the hidden Seq column of the selected row, not from
                    // the row index.
                    int lbSeq_Parcelafrete = Convert.ToInt32(dgvParcela.CurrentRow.Cells["Seq_Parcela"].Value.ToString().Trim());

                    // The shared list holds every payment's instalments, each numbered from 1, so
                    // the entry is matched by payment and instalment sequence.
                    ParcelaFrete dadosPagamentosFrete = listaParcelaPag.SingleOrDefault(r => r.seq_pagamentofrete == giseq_pagamentosfrete && r.seq_parcelafrete == lbSeq_Parcelafrete);
                    // If no list entry matches, the grid row is still removed.
                    if (dadosPagamentosFrete != null) listaParcelaPag.Remove(dadosPagamentosFrete);

                    dgvParcela.Rows.Remove(dgvParcela.CurrentRow);
                }
            }
        }

        /// <summary>
        /// Incluir  Componentes Pagamento Frete 
        /// </summary>        
        void BtIncluirCompClick(object sender, EventArgs e) {
            // Only one component window may be open at a time. The next sequence is the highest
            // value plus one, or 1 when the grid is empty.
            if (frm_FrmComponentesPagamento == null) {
                int lbSeq_tpcomp = 0;
                if (dgvCompPag.RowCount > 0) {
                    dgvCompPag.CurrentCell = dgvCompPag.Rows[dgvCompPag.Rows.Count - 1].Cells[0];
                    lbSeq_tpcomp = frmEmiteMDFe.ProximaSeq(dgvCompPag, "Seq_Comp");
                } else {
                    lbSeq_tpcomp = 1;
                }

                // Gets the payment sequence, the next component sequence, null and the event id,
                // like the instalment window.
                frm_FrmComponentesPagamento = new FrmComponentesPag(giseq_pagamentosfrete, lbSeq_tpcomp, null, id_evento);

                // The merge runs in frm_FrmComponentesPagamento_Disposed when the child closes.
                frm_FrmComponentesPagamento.Disposed += new EventHandler(frm_FrmComponentesPagamento_Disposed);

                frm_FrmComponentesPagamento.Show();
            }

        }

        /// <summary>
        /// Excluir  Componente Pagamento Frete 
        /// </summary>        
        void BtExcluirCompClick(object sender, EventArgs e) {
            int count_dgvDada = dgvCompPag.RowCount;
            if (count_dgvDada > 0) {
                // Removes the component from the shared list and from the grid together; the list
                // entry is matched by payment and component sequence.
                if (!dgvCompPag.CurrentRow.IsNewRow) {
                    int lbSeq_CompPag = Convert.ToInt32(dgvCompPag.CurrentRow.Cells["Seq_Comp"].Value.ToString().Trim());

                    CompPagamento dadosCompPagamentosFrete = listaCompPag.SingleOrDefault(r => r.seq_pagfrete == giseq_pagamentosfrete && r.seq_comppag == lbSeq_CompPag);
                    if (dadosCompPagamentosFrete != null) listaCompPag.Remove(dadosCompPagamentosFrete);

                    dgvCompPag.Rows.Remove(dgvCompPag.CurrentRow);
                }
            }

        }


        /// <summary>
        /// Metodo para excluir parcela do pagamento do frete relacionada ao pagamento do frete em questão caso se faça uma edição de uma mdfe
        /// </summary>
        public static List<ParcelaFrete> ExcluirParcelaPagamento(int seq_pagamentoFrete, List<ParcelaFrete> listaparcelapag) {
            // Returns a new list of copies of every instalment that does not belong to the given
            // payment. For example, entries for payments 1, 2 and 2 with seq_pagamentoFrete 2 give
            // one copy, for payment 1. Assigning to the parameter does not change the caller's
            // variable, so the caller must use the return value.
            List<ParcelaFrete> lista = new List<ParcelaFrete>();

            if (listaparcelapag != null) {
                if (listaparcelapag.Count > 0) {
                    for (int i = 0; i < listaparcelapag.Count; ++i) {
                        if (!(listaparcelapag[i].seq_pagamentofrete == seq_pagamentoFrete)) {
                            ParcelaFrete parcelaPag = new ParcelaFrete();

                            parcelaPag.numero_parcela = listaparcelapag[i].numero_parcela;
                            parcelaPag.data_vencimento = listaparcelapag[i].data_vencimento;
                            parcelaPag.valor_parcela = listaparcelapag[i].valor_parcela;
                            parcelaPag.seq_parcelafrete = listaparcelapag[i].seq_parcelafrete;
                            parcelaPag.seq_pagamentofrete = listaparcelapag[i].seq_pagamentofrete;

                            lista.Add(parcelaPag);
                        }
                    }

                    listaparcelapag = lista;

                    return listaparcelapag;
                }
            }

            // Both a null input and an empty input give null, not an empty list.
            return null;
        }

        /// <summary>
        /// Metodo para excluir componentes do pagamento do frete relacionada ao pagamento do frete em questão caso se faça uma edição de uma mdfe
        /// </summary>
        public static List<CompPagamento> ExcluirCompPagamento(int seq_pagamentoFrete, List<CompPagamento> listacomppag) {
            // Same as ExcluirParcelaPagamento for components, and it also copies tpcomp. The list
            // must not be null, because Count is read without a check.
            List<CompPagamento> lista = new List<CompPagamento>();

            if (listacomppag.Count > 0) {
                for (int i = 0; i < listacomppag.Count; ++i) {
                    if (!(listacomppag[i].seq_pagfrete == seq_pagamentoFrete)) {
                        CompPagamento pagamentoFrete = new CompPagamento();

                        pagamentoFrete.tpcomp = listacomppag[i].tpcomp;
                        pagamentoFrete.tpcomp_desc = listacomppag[i].tpcomp_desc;
                        pagamentoFrete.desc_outros = listacomppag[i].desc_outros;
                        pagamentoFrete.valor_comp = listacomppag[i].valor_comp;
                        pagamentoFrete.seq_comppag = listacomppag[i].seq_comppag;
                        pagamentoFrete.seq_pagfrete = listacomppag[i].seq_pagfrete;
                        lista.Add(pagamentoFrete);
                    }
                }

                listacomppag = lista;

                return listacomppag;
            } else
                return null;
        }


        /// <summary>
        /// Runs when the instalment child window closes. Each returned instalment whose sequence
        /// matches a grid row overwrites that row and this payment's list entry with that sequence.
        /// Otherwise it is appended to both the grid and the shared list.
        /// </summary>
        public void frm_FrmPagamentoPrazoFrete_Disposed(object sender, EventArgs e) {
            // Runs only when the child returned entries. For example, with grid sequences 1 and 2
            // and returned sequences 2 and 3, row 2 and its list entry are overwritten and a row
            // for 3 is appended.
            if (frm_FrmPagamentoPrazoFrete.listaParcela != null && frm_FrmPagamentoPrazoFrete.listaParcela.Count > 0) {
                // Set per returned entry and reset at the end of each outer pass, so one match
                // never suppresses the append of a later entry.
                bool lbAchou = false;
                for (int i = 0; i < frm_FrmPagamentoPrazoFrete.listaParcela.Count; i++) {
                    for (int j = 0; j < dgvParcela.Rows.Count; j++) {
                        // The (int) unboxing cast needs every Seq_Parcela cell to hold an int.
                        if ((int)dgvParcela.Rows[j].Cells["Seq_Parcela"].Value == frm_FrmPagamentoPrazoFrete.listaParcela[i].seq_parcelafrete) {
                            // The shared list also holds other payments' instalments, so the entry
                            // is found by payment and instalment sequence, not by grid row.
                            ParcelaFrete parcela = listaParcelaPag.Find(r => r.seq_pagamentofrete == giseq_pagamentosfrete && r.seq_parcelafrete == frm_FrmPagamentoPrazoFrete.listaParcela[i].seq_parcelafrete);

                            dgvParcela.Rows[j].Cells["Seq_Parcela"].Value = frm_FrmPagamentoPrazoFrete.listaParcela[i].seq_parcelafrete;
                            dgvParcela.Rows[j].Cells["Numero_Parcela"].Value = frm_FrmPagamentoPrazoFrete.listaParcela[i].numero_parcela;
                            dgvParcela.Rows[j].Cells["Data_Ven"].Value = frm_FrmPagamentoPrazoFrete.listaParcela[i].data_vencimento;
                            dgvParcela.Rows[j].Cells["Valor_Par"].Value = frm_FrmPagamentoPrazoFrete.listaParcela[i].valor_parcela;

                            parcela.seq_parcelafrete = frm_FrmPagamentoPrazoFrete.listaParcela[i].seq_parcelafrete;
                            parcela.numero_parcela = frm_FrmPagamentoPrazoFrete.listaParcela[i].numero_parcela;
                            parcela.data_vencimento = frm_FrmPagamentoPrazoFrete.listaParcela[i].data_vencimento;
                            parcela.valor_parcela = frm_FrmPagamentoPrazoFrete.listaParcela[i].valor_parcela;

                            lbAchou = true;
                        }
                    }

                    if (!lbAchou) {
                        // The object appended is the child's own instance, so the child's list and
                        // the shared list hold the same object.
                        ParcelaFrete x = new ParcelaFrete();
                        x = frm_FrmPagamentoPrazoFrete.listaParcela[i];
                        dgvParcela.Rows.Add(frm_FrmPagamentoPrazoFrete.listaParcela[i].numero_parcela,
                            frm_FrmPagamentoPrazoFrete.listaParcela[i].data_vencimento,
                            frm_FrmPagamentoPrazoFrete.listaParcela[i].valor_parcela,
                            frm_FrmPagamentoPrazoFrete.listaParcela[i].seq_parcelafrete);

                        listaParcelaPag.Add(x);
                    }

                    lbAchou = false;
                }
            }

            // Clearing the reference lets the INCLUIR button open a new instalment window.
            frm_FrmPagamentoPrazoFrete = null;
        }

        /// <summary>
        /// Same merge as for instalments: sequence matches update in place, unmatched entries are
        /// appended, and a grid row is paired with this payment's list entry of the same sequence.
        /// </summary>
        public void frm_FrmComponentesPagamento_Disposed(object sender, EventArgs e) {
            // Same merge as for instalments, keyed on seq_comppag, with Tp_Comp taking
            // tpcomp_desc.
            if (frm_FrmComponentesPagamento.listaCompPag != null && frm_FrmComponentesPagamento.listaCompPag.Count > 0) {
                bool lbAchou = false;
                for (int i = 0; i < frm_FrmComponentesPagamento.listaCompPag.Count; i++) {
                    for (int j = 0; j < dgvCompPag.Rows.Count; j++) {
                        // This cast needs every Seq_Comp cell to hold an int.
                        if ((int)dgvCompPag.Rows[j].Cells["Seq_Comp"].Value == frm_FrmComponentesPagamento.listaCompPag[i].seq_comppag) {
                            CompPagamento comp = listaCompPag.Find(r => r.seq_pagfrete == giseq_pagamentosfrete && r.seq_comppag == frm_FrmComponentesPagamento.listaCompPag[i].seq_comppag);

                            dgvCompPag.Rows[j].Cells["Seq_Comp"].Value = frm_FrmComponentesPagamento.listaCompPag[i].seq_comppag;
                            dgvCompPag.Rows[j].Cells["Tp_Comp"].Value = frm_FrmComponentesPagamento.listaCompPag[i].tpcomp_desc;
                            dgvCompPag.Rows[j].Cells["Desc_Outros"].Value = frm_FrmComponentesPagamento.listaCompPag[i].desc_outros;
                            dgvCompPag.Rows[j].Cells["V_Componente"].Value = frm_FrmComponentesPagamento.listaCompPag[i].valor_comp;

                            comp.seq_comppag = frm_FrmComponentesPagamento.listaCompPag[i].seq_comppag;
                            comp.tpcomp_desc = frm_FrmComponentesPagamento.listaCompPag[i].tpcomp_desc;
                            comp.desc_outros = frm_FrmComponentesPagamento.listaCompPag[i].desc_outros;
                            comp.valor_comp = frm_FrmComponentesPagamento.listaCompPag[i].valor_comp;

                            lbAchou = true;
                        }
                    }

                    if (!lbAchou) {
                        CompPagamento x = new CompPagamento();
                        // The child's component instance itself is added to the shared list.
                        x = frm_FrmComponentesPagamento.listaCompPag[i];
                        dgvCompPag.Rows.Add(frm_FrmComponentesPagamento.listaCompPag[i].tpcomp_desc,
                            frm_FrmComponentesPagamento.listaCompPag[i].desc_outros,
                            frm_FrmComponentesPagamento.listaCompPag[i].valor_comp,
                            frm_FrmComponentesPagamento.listaCompPag[i].seq_comppag);

                        listaCompPag.Add(x);
                    }

                    lbAchou = false;
                }
            }
            // Clearing the reference lets the component INCLUIR button open a new window.
            frm_FrmComponentesPagamento = null;
        }

        /// <summary>
        /// Each check below shows a message, moves focus and returns, so the form stays open until
        /// every check passes.
        /// </summary>
        void BtConfirmaClick(object sender, EventArgs e) {
            string CPF_CNPJ = "";
            if (rbCpf.Checked)
                CPF_CNPJ = mktCPFPagamentosFrete.Text;
            else if (rbCNPJ.Checked)
                CPF_CNPJ = mktCNPJPagamentosFrete.Text;

            // With no radio checked, the identity stays empty and only the foreign ID can satisfy
            // the next check.
            CPF_CNPJ = Genericos.RetiraMascaraCPF_CNPJ_IE(CPF_CNPJ);

            // A CPF/CNPJ or a foreign ID is required; either one is enough.
            if (CPF_CNPJ.Trim().Equals("") && txtIdEstrangeiro.Text.Trim().Equals("")) {
                MessageBox.Show("Obrigatório o preenchimento do Campo CPF_CNPJ ou ID Estrangeiro!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                mktCNPJPagamentosFrete.Focus();
                return;
            } else if (txtValorContrato.Text.Trim().Equals("")) {
                MessageBox.Show("Obrigatório o preenchimento do Campo Valor Contrato'" + txtValorContrato.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtValorContrato.Focus();
                return;
            } else if (cbFormaPagamento.Text.Trim().Equals("")) {
                MessageBox.Show("Obrigatório o preenchimento do Campo Inf. Forma Pagamento'" + cbFormaPagamento.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                cbFormaPagamento.Focus();
                return;
            } else if (txtNumeroBanco.Text.Trim().Equals("") && txtNumeroAgencia.Text.Trim().Equals("") && Genericos.RetiraMascaraCPF_CNPJ_IE(mktCNPJInstPagamentosFrete.Text).Trim().Equals("")) {
                MessageBox.Show("Obrigatório o preenchimento do Número e Agência do Banco ou do CNPJ da Instituição de Pagamento Eletrônico do Frete'" + txtNumeroBanco.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtNumeroBanco.Focus();
                return;
            }

            if (!txtNumeroBanco.Text.Trim().Equals("")) {
                // A trimmed bank number must have 3 to 5 characters. For example, "12" is rejected
                // and "001" is accepted.
                if (txtNumeroBanco.Text.Trim().Length < 3 || txtNumeroBanco.Text.Trim().Length > 5) {
                    MessageBox.Show("O Número do Banco deve conter de 3 a 5 caracteres'" + txtNumeroBanco.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtNumeroBanco.Focus();
                    return;
                }
            }

            // Rejected only when bank number, agency and institution CNPJ are all filled. The CNPJ
            // counts as filled when its masked text differs from the empty-mask literal, so bank
            // and CNPJ without an agency passes.
            if (!txtNumeroBanco.Text.Trim().Equals("") && !txtNumeroAgencia.Text.Trim().Equals("") && !mktCNPJInstPagamentosFrete.Text.Equals("  .   .   /    -")) {
                MessageBox.Show("Deverá ser informado o Número e Agência do Banco ou o CNPJ da Instituição de Pagamento Eletrônico do Frete, não sendo permitido ambos'" + txtNumeroBanco.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtNumeroBanco.Focus();
                return;
            }

            // Matched on the displayed text. Since the grid has no add row, RowCount is the real
            // count: one instalment passes and two are rejected.
            if (cbFormaPagamento.Text.Equals("Pagamento à Vista")) {
                if (dgvParcela.RowCount > 1) {
                    MessageBox.Show("Não é permitido informar Informação Pagamento a Prazo para Ind. Forma de Pagamento: " + cbFormaPagamento.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    cbFormaPagamento.Focus();
                    return;
                }
            }

            if (cbFormaPagamento.Text.Equals("Pagamento à Prazo")) {
                // A deferred payment needs at least one instalment row.
                if (dgvParcela.RowCount < 1) {
                    MessageBox.Show("É necessário informar: Informação Pagamento a Prazo para Ind. Forma de Pagamento: " + cbFormaPagamento.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    cbFormaPagamento.Focus();
                    return;
                }
            }

            // Every payment needs at least one component, whatever its payment form.
            if (dgvCompPag.RowCount < 1) {
                MessageBox.Show("É necessário informar: Componentes do Pagamento do Frete " + dgvCompPag.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                dgvCompPag.Focus();
                return;
            }





            // Rebuilt on each confirm, so the list always holds exactly this one record.
            listaPagamentosFrete = new List<PagamentosFrete>();
            PagamentosFrete pagamentosFrete = new PagamentosFrete();

            pagamentosFrete.cpf_cnpj = CPF_CNPJ.Trim();
            pagamentosFrete.nome_resp = txtNomeResp.Text.Trim();
            pagamentosFrete.id_estran = txtIdEstrangeiro.Text.Trim();
            // Stored as the trimmed text, as formatted by txtValorContratoValidated, for example
            // "1.234,50".
            pagamentosFrete.valor_contrato = txtValorContrato.Text.Trim();
            
    
            if (cbFormaPagamento.Text.Trim() != "") {
                // The selected item's tpPag value must be numeric text for int.Parse.
                pagamentosFrete.ind_forma_pag = int.Parse(cbFormaPagamento.SelectedValue.ToString());
                pagamentosFrete.ind_forma_pag_desc = cbFormaPagamento.Text.Trim();
            } else {
                pagamentosFrete.ind_forma_pag = 0;
                pagamentosFrete.ind_forma_pag_desc = "";
            }

            pagamentosFrete.numero_banco = txtNumeroBanco.Text.Trim();
            pagamentosFrete.ag_banco = txtNumeroAgencia.Text.Trim();
            if (mktCNPJInstPagamentosFrete.Text.Trim() != "") {
                // The institution CNPJ is stored without its mask.
                pagamentosFrete.cnpj_inst = Genericos.RetiraMascaraCPF_CNPJ_IE(mktCNPJInstPagamentosFrete.Text.Trim());
            }
            // The sequence ties this record to its entries in the shared instalment and component
            // lists.
            pagamentosFrete.seq_pagamentos = giseq_pagamentosfrete;
            // The event id is set only when it is non-zero; otherwise the record keeps the default
            // from PagamentosFrete.
            if (id_evento != 0) {
                pagamentosFrete.idevento = id_evento;
            }
            listaPagamentosFrete.Add(pagamentosFrete);
            
            // Disposing closes the form and raises its Disposed event. The object and its
            // listaPagamentosFrete field can still be read afterwards.
            this.Dispose();
        }

        void BtSairClick(object sender, EventArgs e) {
            // Closes without building a record. Instalment and component changes already made to
            // the shared lists are kept.
            this.Dispose();
        }

        void RbCpfCheckedChanged(object sender, EventArgs e)
        {
        	
        }
    }
}
