/*
 * A Windows Forms screen that collects the freight payments of one MDF-e and sends them as a
 * payment-inclusion event through EnviaEvento.enviaSefaz. The constructor fills the header fields
 * and reads the next event id and event sequence. INCLUIR and EDITAR open one non-modal
 * FrmPagamentosFrete at a time, and its Disposed handler merges the payments it returns into both
 * the grid and the static listaPagamentosFrete. EXCLUIR removes the selected row together with its
 * parcels and payment components. ENVIAR checks the trip fields, sends the three static lists and,
 * on success, writes them to the database before closing.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EmissorMDFe.Entidades;

#endregion

namespace EmissorMDFe
{
    /// <summary>
    /// Each instance works on the one MDF-e whose id, number, key and series reach the constructor,
    /// but the payment lists it edits are static and so are shared by every instance.
    /// </summary>
    public class FrmEventoPag : Form
    {
        #region Objetos que mantém os pagamentos em memória para as inclusões, excluções e envio para emissão

        /// <summary>
        /// Static, so the payments outlive this form and are seen by any other instance; nothing
        /// here clears it, and only EXCLUIR removes entries. Entries are matched by seq_pagamentos,
        /// which must be unique because deletion uses SingleOrDefault, and that throws when two
        /// entries match.
        /// </summary>
        public static List<TmdfePagamentosFrete.PagamentosFrete> listaPagamentosFrete =
            new List<TmdfePagamentosFrete.PagamentosFrete>();
        /// <summary>
        /// Payment components, passed to every FrmPagamentosFrete opened here, to enviaSefaz and to
        /// gravaMdfeCompPag; EXCLUIR replaces it with the list returned by ExcluirCompPagamento.
        /// </summary>
        public static List<TmdfeCompPag.CompPagamento> listaCompPag =
            new List<TmdfeCompPag.CompPagamento>();
        /// <summary>
        /// Parcels of the payments, handled like listaCompPag, except that BtConfirmaClick writes
        /// it to the database only when it is not null.
        /// </summary>
        public static List<TmdfeParcelaFrete.ParcelaFrete> listaParcelaPag =
            new List<TmdfeParcelaFrete.ParcelaFrete>();

        #endregion

        #region Variáveis

        /// <summary>
        /// Event type code used twice, to ask for the next sequence of this event type in the
        /// constructor and as tpEvento of the event sent in BtConfirmaClick, so both uses get the
        /// same value.
        /// </summary>
        private const int INCLUI_PAGAMENTO = 110116;
        private Label label3;
        private TextBox txtChaveAcesso;
        private TextBox txtSerie;
        private Label label2;
        private Button btConfirma;
        private Button btSair;
        private Label lbNumeroSequencia;
        private TextBox txtNumSequencia;
        /// <summary>
        /// Non-null while a payment window is open; INCLUIR and EDITAR do nothing until the
        /// Disposed handler sets it back to null, so at most one window exists at a time.
        /// </summary>
        public FrmPagamentosFrete frm_FrmPagamentosFrete = null;
        private Button btIncluirInfPag;
        private Button btEditarInfPag;
        private Button BtExcluirInfPag;
        private DataGridViewTextBoxColumn Seq_Pag;
        private DataGridViewTextBoxColumn CNPJ_Inst;
        private DataGridViewTextBoxColumn Ag_Banco;
        private DataGridViewTextBoxColumn Num_Banco;
        private DataGridViewTextBoxColumn Inf_Form;
        private DataGridViewTextBoxColumn Valor_Contrato;
        private DataGridViewTextBoxColumn Id_Estran;
        private DataGridViewTextBoxColumn Nome_Resp;
        private DataGridViewTextBoxColumn CPF_CNPJ_Resp;
        private DataGridView dgvEvenPagamentosFrete;
        private GroupBox groupBox1;
        private Label lbNumeroViagem;
        private TextBox txtnroViagem;
        private Label lbNumero;
        private TextBox txtNumeroMDFe;
        private Label label1;
        private TextBox txtProtocolo;
        private Label lbqtviagens;
        private TextBox txtqdtviagens;
        private GroupBox groupBox2;

        /// <summary>
        /// Set once in the constructor; seq_evento is shown in txtNumSequencia and read back from
        /// that box when the event is sent, and idEvento goes only to a window opened by INCLUIR.
        /// </summary>
        private int id_MDFe = 0;
        private int seq_evento = 0;
        private int idEvento = 0;
        private string numero_MDFe = "";
        private string chaveacesso = "";
        private string serieMDFe = "";
        private IContainer components = null;

        #endregion


        /// <summary>
        /// InitializeComponent must run first because it creates the text boxes filled below. The
        /// protocol shown is the last nProt stored in this MDF-e's return history, trimmed.
        /// </summary>
        public FrmEventoPag(int id_Mdfe, string numeroMDFe, string chaveAcesso, string serieMdfe)
        {
            InitializeComponent();

            id_MDFe = id_Mdfe;
            numero_MDFe = numeroMDFe;
            chaveacesso = chaveAcesso;
            serieMDFe = serieMdfe;
            idEvento = TmdfeEvento.BuscaProxEvento();
            // Convert.ToInt32 parses the text of the returned value, so it throws if that text is
            // not an integer.
            seq_evento = Convert.ToInt32(TmdfeEvento.BuscaProxNseqEvento(id_MDFe, INCLUI_PAGAMENTO).ToString());

            txtSerie.Text = serieMDFe;
            txtNumeroMDFe.Text = numero_MDFe;
            txtChaveAcesso.Text = chaveacesso;
            txtProtocolo.Text = TmdfeHistRetorno.UltParam(id_MDFe, "nProt").Trim();
            txtNumSequencia.Text = seq_evento.ToString();
        }

        /// <summary>
        /// Inclui um pagamento para o MDF-e
        /// </summary>
        private void BtIncluirInfPagClick(object sender, EventArgs e)
        {
            //Confere se a janela de Frete já está aberta, se estiver vai pro else no final do método sem nada
            if (frm_FrmPagamentosFrete == null)
            {
                //Pega o último seq do pagamento para incluir no formulário do FrmPagamentosFrete e incrementar + 1
                int seq_pagamentos = 0;
                int ID_MDF = id_MDFe;

                //Runtime do dgvEvenPagamentosFrete retornar um número de linhas maior que 0, entra no if
                if (dgvEvenPagamentosFrete.RowCount > 0)
                {
                    // This moves the selection to the last row.
                    dgvEvenPagamentosFrete.CurrentCell = dgvEvenPagamentosFrete.Rows[dgvEvenPagamentosFrete.Rows.Count - 1].Cells[0];

                    // The new sequence is the highest Seq_Pag plus one. For example, if the
                    // highest is Seq 3, the new payment gets Seq 4. This needs Seq_Pag to hold
                    // text that parses as an integer.
                    seq_pagamentos = frmEmiteMDFe.ProximaSeq(dgvEvenPagamentosFrete, "Seq_Pag");
                }
                else
                {
                    // With an empty grid the first payment gets sequence 1; ProximaSeq is only
                    // called when there is at least one row.
                    seq_pagamentos = 1;
                }

                //Passa para o FormPagamentosFrete o valor do seq_pagamentos, nulo para o id_pagto, pois não existe edição
                //para o MDF-e e a referência e o id do evento para futuros
                frm_FrmPagamentosFrete = new FrmPagamentosFrete(seq_pagamentos, null, null,
                    listaParcelaPag, listaCompPag, idEvento);

                // The handler is attached before Show because it is the only path that copies the
                // window's payments into the grid and resets frm_FrmPagamentosFrete. Show does not
                // block, so this method returns at once.
                frm_FrmPagamentosFrete.Disposed += frm_FrmPagamentosFrete_Disposed;
                frm_FrmPagamentosFrete.Show();
            }
        }

        /// <summary>
        /// Edita um pagamento do MDF-e
        /// </summary>
        private void BtEditarInfPagClick(object sender, EventArgs e)
        {
            // Builds the payment to edit for the selected row. When its sequence is already in
            // listaPagamentosFrete the result is set to null and rebuilt from the grid row below;
            // otherwise the database is tried first.
            if (frm_FrmPagamentosFrete == null)
            {
                int ID_MDF = id_MDFe;
                //Pega o último seq_pgto ou linha selecionada
                int seq_pagamentosFrete = 0;
                // This instance is replaced on every path: by the database record, by null, or by
                // the copy built from the grid.
                TmdfePagamentosFrete.PagamentosFrete pagFrete = new TmdfePagamentosFrete.PagamentosFrete();

                //Runtime do dgvEvenPagamentosFrete retornar um número de linhas maior que zero, entra no if
                if (dgvEvenPagamentosFrete.RowCount > 0)
                {
                    seq_pagamentosFrete = Convert.ToInt32(dgvEvenPagamentosFrete.CurrentRow.Cells["Seq_Pag"].Value.ToString().Trim());
                }

                //Pesquisa na Lista de pagamentos se já existe o seq requerido
                bool encontrou = listaPagamentosFrete.Exists(r => r.seq_pagamentos == seq_pagamentosFrete);

                //Não encontrou pagamento na Lista
                if (!encontrou)
                {
                    //Pesquisa o pagamento na base de dados
                    List<TmdfePagamentosFrete.PagamentosFrete> listaPagtos =
                        new List<TmdfePagamentosFrete.PagamentosFrete>();

                    // A payment that is not in the in-memory list is loaded from the database. The
                    // code takes the first record; with none (or a failed lookup) pagFrete is null.
                    listaPagtos = TmdfePagamentosFrete.retornaPagamentosFrete(ID_MDF,
                        seq_pagamentosFrete);

                    // Example: the selected row has Seq 2, which is not in listaPagamentosFrete
                    // but has a database record, so that record is edited. With an empty grid seq
                    // stays 0, the database is searched for 0, and if nothing is found pagFrete
                    // stays null and the window opens with no payment.
                    pagFrete = listaPagtos != null && listaPagtos.Count > 0 ? listaPagtos[0] : null;
                }
                else pagFrete = null;

                //Última situação, se não encontrou o pagamento na Lista e na Tabela, pega da memória do Grid do DataPagFrete
                if ((pagFrete == null) && (dgvEvenPagamentosFrete.RowCount > 0))
                {
                    // Copy of the selected row. Every cell read here must hold a value, because
                    // ToString on a null Value throws. ind_forma_pag is not a grid column, so only
                    // its description is filled.
                    pagFrete = new TmdfePagamentosFrete.PagamentosFrete();
                    pagFrete.idMDFe = ID_MDF;
                    pagFrete.seq_pagamentos = seq_pagamentosFrete;
                    pagFrete.cpf_cnpj = dgvEvenPagamentosFrete.CurrentRow.Cells["CPF_CNPJ_Resp"].Value.ToString().Trim();
                    pagFrete.nome_resp = dgvEvenPagamentosFrete.CurrentRow.Cells["Nome_Resp"].Value.ToString().Trim();
                    pagFrete.id_estran = dgvEvenPagamentosFrete.CurrentRow.Cells["ID_Estran"].Value.ToString().Trim();
                    pagFrete.valor_contrato = dgvEvenPagamentosFrete.CurrentRow.Cells["Valor_Contrato"].Value.ToString().Trim();
                    pagFrete.ind_forma_pag_desc = dgvEvenPagamentosFrete.CurrentRow.Cells["Inf_Form"].Value.ToString().Trim();
                    pagFrete.numero_banco = dgvEvenPagamentosFrete.CurrentRow.Cells["Num_Banco"].Value.ToString().Trim();
                    pagFrete.ag_banco = dgvEvenPagamentosFrete.CurrentRow.Cells["Ag_Banco"].Value.ToString().Trim();
                    pagFrete.cnpj_inst = dgvEvenPagamentosFrete.CurrentRow.Cells["CNPJ_Inst"].Value.ToString().Trim();
                }

                //Passa para o FormPagamentosMDFe o valor do seq_pagamento, passa o pagamento para edição e o número do MDF-e
                frm_FrmPagamentosFrete = new FrmPagamentosFrete(seq_pagamentosFrete, pagFrete,
                        numero_MDFe, listaParcelaPag, listaCompPag, 0);

                // Same Disposed hookup as INCLUIR, so edited values come back through the same
                // merge.
                frm_FrmPagamentosFrete.Disposed += frm_FrmPagamentosFrete_Disposed;
                frm_FrmPagamentosFrete.Show();
            }
        }

        /// <summary>
        /// Deleta um pagamento do MDF-e
        /// </summary>
        private void BtExcluirInfPagClick(object sender, EventArgs e)
        {
            //Runtime do dgvEvenPagamentosFrete retornar um número de linhas maior que 0, entra no if
            int linha = dgvEvenPagamentosFrete.RowCount;
            // The grid has AllowUserToAddRows set to false, so it has no placeholder new row and
            // RowCount is 0 when no payment was added.
            if (linha > 0)
            {
                //Confere se a linha selecionada não é nova, se não for nova, então remove da lista de pagamentos o pagamento selecionado
                if (!dgvEvenPagamentosFrete.CurrentRow.IsNewRow)
                {
                    // Seq_Pag must hold integer text, or Convert.ToInt32 throws.
                    int seq_pagamentosFrete = Convert.ToInt32(dgvEvenPagamentosFrete.CurrentRow.Cells["Seq_Pag"].Value.ToString().Trim());

                    //Atribui um objeto pagFrete com o seq_pagamentosFrete a ser removido
                    TmdfePagamentosFrete.PagamentosFrete pagFrete =
                        listaPagamentosFrete.SingleOrDefault(r => r.seq_pagamentos == seq_pagamentosFrete);

                    // A row whose sequence is not in listaPagamentosFrete is still removed from
                    // the grid below, but none of the three lists changes.
                    if (pagFrete != null)
                    {
                        //Remove uma variável tipada da coleção
                        listaPagamentosFrete.Remove(pagFrete);

                        // A list that was already empty comes back as null; a new empty one
                        // takes its place, as the next payment window and the screen that opens
                        // this one use them.
                        //Remove a parcela do pagamento se ela existir
                        listaParcelaPag = FrmPagamentosFrete.ExcluirParcelaPagamento(seq_pagamentosFrete, listaParcelaPag) ?? new List<TmdfeParcelaFrete.ParcelaFrete>();

                        //Remove a comprovação do pagamento se ela existir
                        listaCompPag = FrmPagamentosFrete.ExcluirCompPagamento(seq_pagamentosFrete, listaCompPag) ?? new List<TmdfeCompPag.CompPagamento>();
                    }

                    //Remove a linha selecionada
                    dgvEvenPagamentosFrete.Rows.Remove(dgvEvenPagamentosFrete.CurrentRow);
                }
            }
        }

        /// <summary>
        /// Terminada a execução do formulário de FrmPagamentosFrete
        /// </summary>
        public void frm_FrmPagamentosFrete_Disposed(object sender, EventArgs e)
        {
            //Confere se existe algo na lista do Frm de PagFrete
            if ((frm_FrmPagamentosFrete.listaPagamentosFrete != null) &&
                (frm_FrmPagamentosFrete.listaPagamentosFrete.Count > 0))
            {
                //Controle se encontrou algo para edição para não criar uma nova linha
                bool encontrou = false;

                //For com a lista do FrmPagamentos
                for (int linha = 0; linha < frm_FrmPagamentosFrete.listaPagamentosFrete.Count; linha++)
                {
                    //For com o DataMDFePagto
                    for (int cell = 0; cell < dgvEvenPagamentosFrete.Rows.Count; cell++)
                    {
                        //Verifica se o Identificador do grid é igual ao seq_pagamento, significa que existe alteração
                        if ((int)dgvEvenPagamentosFrete.Rows[cell].Cells["Seq_pag"].Value ==
                            frm_FrmPagamentosFrete.listaPagamentosFrete[linha].seq_pagamentos)
                        {
                            //Atualiza as colunas do grid
                            dgvEvenPagamentosFrete.Rows[cell].Cells["Seq_pag"].Value =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].seq_pagamentos;
                            // A grid row with the same sequence as a returned payment is
                            // overwritten in place. The list entry at the same index as that grid
                            // row is updated next, so the grid and listaPagamentosFrete must keep
                            // their payments in the same order. The comparison casts Seq_Pag to
                            // int, so every row must hold a boxed int there.
                            dgvEvenPagamentosFrete.Rows[cell].Cells["CPF_CNPJ_Resp"].Value =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].cpf_cnpj;
                            dgvEvenPagamentosFrete.Rows[cell].Cells["Nome_Resp"].Value =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].nome_resp;
                            dgvEvenPagamentosFrete.Rows[cell].Cells["Id_Estran"].Value =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].id_estran;
                            dgvEvenPagamentosFrete.Rows[cell].Cells["Valor_Contrato"].Value =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].valor_contrato;
                            dgvEvenPagamentosFrete.Rows[cell].Cells["Inf_Form"].Value =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].ind_forma_pag_desc;
                            dgvEvenPagamentosFrete.Rows[cell].Cells["Num_Banco"].Value =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].numero_banco;
                            dgvEvenPagamentosFrete.Rows[cell].Cells["Ag_Banco"].Value =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].ag_banco;
                            dgvEvenPagamentosFrete.Rows[cell].Cells["CNPJ_Inst"].Value =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].cnpj_inst;

                            //Atualiza na lista de pagamentos de fretes com os dados de fretes
                            listaPagamentosFrete[cell].seq_pagamentos =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].seq_pagamentos;
                            listaPagamentosFrete[cell].cpf_cnpj =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].cpf_cnpj;
                            listaPagamentosFrete[cell].nome_resp =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].nome_resp;
                            listaPagamentosFrete[cell].id_estran =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].id_estran;
                            listaPagamentosFrete[cell].valor_contrato =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].valor_contrato;
                            // The list keeps the payment-form code as well as its description,
                            // while the grid shows only the description.
                            listaPagamentosFrete[cell].ind_forma_pag =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].ind_forma_pag;
                            listaPagamentosFrete[cell].ind_forma_pag_desc =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].ind_forma_pag_desc;
                            listaPagamentosFrete[cell].numero_banco =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].numero_banco;
                            listaPagamentosFrete[cell].ag_banco =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].ag_banco;
                            listaPagamentosFrete[cell].cnpj_inst =
                                frm_FrmPagamentosFrete.listaPagamentosFrete[linha].cnpj_inst;
                            // Stays true if several rows match and is reset only after this
                            // payment is done, so each returned payment either updates rows or is
                            // appended, never both.
                            encontrou = true;
                        }
                    }//DataRows

                    //Não encontrou, então a linha é nova e adicionar o pagamento ao datagrid e na listaPagtos
                    if (!encontrou)
                    {
                        // The returned object itself goes into listaPagamentosFrete, and the
                        // instance created on this line is replaced at once. The values in
                        // Rows.Add follow the column order set in InitializeComponent,
                        // CPF_CNPJ_Resp first and Seq_Pag last.
                        TmdfePagamentosFrete.PagamentosFrete pagFrete = new TmdfePagamentosFrete.PagamentosFrete();
                        pagFrete = frm_FrmPagamentosFrete.listaPagamentosFrete[linha];

                        //Adiciona um pagamento novo no grid
                        dgvEvenPagamentosFrete.Rows.Add(frm_FrmPagamentosFrete.listaPagamentosFrete[linha].cpf_cnpj,
                            frm_FrmPagamentosFrete.listaPagamentosFrete[linha].nome_resp,
                            frm_FrmPagamentosFrete.listaPagamentosFrete[linha].id_estran,
                            frm_FrmPagamentosFrete.listaPagamentosFrete[linha].valor_contrato,
                            frm_FrmPagamentosFrete.listaPagamentosFrete[linha].ind_forma_pag_desc,
                            frm_FrmPagamentosFrete.listaPagamentosFrete[linha].numero_banco,
                            frm_FrmPagamentosFrete.listaPagamentosFrete[linha].ag_banco,
                            frm_FrmPagamentosFrete.listaPagamentosFrete[linha].cnpj_inst,
                            frm_FrmPagamentosFrete.listaPagamentosFrete[linha].seq_pagamentos);

                        //Adiciona o pagamento na lista
                        listaPagamentosFrete.Add(pagFrete);
                    }
                    // Reset for each returned payment. Example: the window returns Seq 1 and 3 and
                    // the grid holds 1 and 2. Seq 1 overwrites row 0 and list entry 0; Seq 3
                    // matches nothing and is appended as row 2 and as a new list entry.
                    encontrou = false;
                }//Lista de Pagamento de Frete
            }//If

            //Finaliza o formulário
            frm_FrmPagamentosFrete = null;
        }

        /// <summary>
        /// Sends only when both trip fields are filled and the grid has at least one payment. The
        /// checks run in that order, and the first failure shows one alert and stops.
        /// </summary>
        private void BtConfirmaClick(object sender, EventArgs e)
        {
            String qtdviagens = txtqdtviagens.Text.Trim();
            String nrviagens = txtnroViagem.Text.Trim();

            String msgRetorno = "";

            if (qtdviagens.Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Quantidade Viagens'" + txtqdtviagens.Text +
                    "'!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else if (nrviagens.Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Número Viagem'" + txtnroViagem.Text +
                    "'!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else if (dgvEvenPagamentosFrete.RowCount < 1)
            {
                #region Confere se a lista de Pagamentos possui mais que uma linha
                MessageBox.Show("Obrigatório o preenchimento das Informações de Pagamento do Frete'" + dgvEvenPagamentosFrete.Text +
                "'!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                #endregion
            }
            else
            {
                //Atribui as informações da inclusão do possível condutor e Trafete no objeto que será passado ao enviaEvento
                EnviaEvento.DadosEvento detalheEvento = new EnviaEvento.DadosEvento();

                // EvenSeq is parsed from the read-only txtNumSequencia, which holds the seq_evento
                // read in the constructor. dhEvento is local time, day first, on a 24-hour clock.
                detalheEvento.tpEvento = INCLUI_PAGAMENTO;
                detalheEvento.idMDFe = id_MDFe;
                detalheEvento.MdfCNPJEmissor = Genericos.dadosEmitente.Cnpj.Trim();
                detalheEvento.chMDFe = chaveacesso;
                detalheEvento.nProt = txtProtocolo.Text;
                detalheEvento.dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                detalheEvento.EvenSeq = Convert.ToInt32(txtNumSequencia.Text.Trim());
                detalheEvento.descEvento = "Pagamento Operação MDF-e";
                detalheEvento.qdtViagens = qtdviagens;
                detalheEvento.nroViagem = nrviagens;

                EnviaEvento envEvento = new EnviaEvento();

                try
                {
                    // The finally block restores the default cursor even if the send or a database
                    // write throws.
                    Cursor = Cursors.WaitCursor;

                    #region Envia Condutor e Pagamento para a Sefaz
                    // enviaSefaz fills msgRetorno, and the later database error messages repeat
                    // it.
                    if (envEvento.enviaSefaz(detalheEvento, ref msgRetorno,
                        listaPagamentosFrete, listaParcelaPag, listaCompPag))
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show("Pagamento incluído com Sucesso!", "Inclusão de Pagamento",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                        // Coloquei aqui novamente pois a tela do emissor do MDF-e demora um pouquinho para
                        // Ir para a aguardando retorno.
                        Cursor = Cursors.WaitCursor;

                        //Grava na Mydb o pagamento do Frete
                        if (!TmdfePagamentosFrete.gravaMdfePagamentosFrete(detalheEvento.idMDFe, listaPagamentosFrete))
                        {
                            // A failed write only shows a message; the remaining writes still run
                            // and the form still closes.
                            Cursor = Cursors.Default;
                            MessageBox.Show("Erro nao incluir Pagamento Frete no banco de dados!\n\n" + msgRetorno,
                                "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }

                        //Grava na Mydb as parcelas do Pagamento
                        if (listaParcelaPag != null)
                        {
                            // This write runs only when the list is not null; listaCompPag is
                            // passed on without that check.
                            if (!TmdfeParcelaFrete.gravaMdfeParcelaPagFrete(detalheEvento.idMDFe.ToString(), listaParcelaPag))
                            {
                                Cursor = Cursors.Default;
                                MessageBox.Show("Erro nao incluir Parcela Pagamento no banco de dados!\n\n" + msgRetorno,
                                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                        }

                        //Grava na Mydb os componentes do Pagamento
                        if (!TmdfeCompPag.gravaMdfeCompPag(detalheEvento.idMDFe.ToString(), listaCompPag))
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show("Erro nao incluir Componentes Pagamento no banco de dados!\n\n" +
                                msgRetorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }

                        // The form closes only after a successful send. After a rejection it stays
                        // open so the user can retry with the same data. Close, not Dispose: it is
                        // shown with ShowDialog, and Mono leaves its owner disabled otherwise.
                        Close();
                    }
                    else  //Erro na inclusão do Pagamento
                    {
                        // On rejection the grid and the three static lists keep their contents.
                        Cursor = Cursors.Default;
                        MessageBox.Show("Operação Pagamento não incluída, verificar histórico!\n\n"
                            + msgRetorno, "Erro na Inclusão de Operação Pagamento ", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                    #endregion
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        private void Label3Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the EXCLUIR logic on the selected row before closing. That payment leaves the grid
        /// and, if its sequence is in listaPagamentosFrete, the three static lists. The other
        /// payments stay in the static lists.
        /// </summary>
        private void BtSairClick(object sender, EventArgs e)
        {
            BtExcluirInfPagClick(null, null);

            Close();
        }

        #region InitializeComponent

        /// <summary>
        /// When disposing is true, this also disposes the designer's component container; the child
        /// controls are released by base.Dispose.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmEventoPag));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtChaveAcesso = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtnroViagem = new System.Windows.Forms.TextBox();
            this.lbNumeroViagem = new System.Windows.Forms.Label();
            this.txtqdtviagens = new System.Windows.Forms.TextBox();
            this.lbqtviagens = new System.Windows.Forms.Label();
            this.txtProtocolo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNumeroMDFe = new System.Windows.Forms.TextBox();
            this.lbNumero = new System.Windows.Forms.Label();
            this.txtNumSequencia = new System.Windows.Forms.TextBox();
            this.lbNumeroSequencia = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtExcluirInfPag = new System.Windows.Forms.Button();
            this.btEditarInfPag = new System.Windows.Forms.Button();
            this.btIncluirInfPag = new System.Windows.Forms.Button();
            this.dgvEvenPagamentosFrete = new System.Windows.Forms.DataGridView();
            this.CPF_CNPJ_Resp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nome_Resp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id_Estran = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor_Contrato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Inf_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Num_Banco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ag_Banco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CNPJ_Inst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq_Pag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btSair = new System.Windows.Forms.Button();
            this.btConfirma = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvenPagamentosFrete)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtChaveAcesso);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtSerie);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtnroViagem);
            this.groupBox2.Controls.Add(this.lbNumeroViagem);
            this.groupBox2.Controls.Add(this.txtqdtviagens);
            this.groupBox2.Controls.Add(this.lbqtviagens);
            this.groupBox2.Controls.Add(this.txtProtocolo);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtNumeroMDFe);
            this.groupBox2.Controls.Add(this.lbNumero);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(12, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(469, 157);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Pagamento Operação MDFe";
            // 
            // txtChaveAcesso
            // 
            this.txtChaveAcesso.BackColor = System.Drawing.SystemColors.Control;
            this.txtChaveAcesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtChaveAcesso.Location = new System.Drawing.Point(103, 55);
            this.txtChaveAcesso.Name = "txtChaveAcesso";
            this.txtChaveAcesso.Size = new System.Drawing.Size(331, 20);
            this.txtChaveAcesso.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Location = new System.Drawing.Point(8, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Chave Acesso";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Click += new System.EventHandler(this.Label3Click);
            // 
            // txtSerie
            // 
            this.txtSerie.BackColor = System.Drawing.SystemColors.Control;
            this.txtSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSerie.Location = new System.Drawing.Point(103, 26);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(55, 20);
            this.txtSerie.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label2.Location = new System.Drawing.Point(65, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Série";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtnroViagem
            // 
            this.txtnroViagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtnroViagem.Location = new System.Drawing.Point(103, 119);
            this.txtnroViagem.Name = "txtnroViagem";
            this.txtnroViagem.Size = new System.Drawing.Size(82, 20);
            this.txtnroViagem.TabIndex = 9;
            // 
            // lbNumeroViagem
            // 
            this.lbNumeroViagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbNumeroViagem.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbNumeroViagem.Location = new System.Drawing.Point(6, 122);
            this.lbNumeroViagem.Name = "lbNumeroViagem";
            this.lbNumeroViagem.Size = new System.Drawing.Size(100, 26);
            this.lbNumeroViagem.TabIndex = 8;
            this.lbNumeroViagem.Text = "Número Referência";
            this.lbNumeroViagem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtqdtviagens
            // 
            this.txtqdtviagens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtqdtviagens.Location = new System.Drawing.Point(293, 119);
            this.txtqdtviagens.Name = "txtqdtviagens";
            this.txtqdtviagens.Size = new System.Drawing.Size(83, 20);
            this.txtqdtviagens.TabIndex = 11;
            // 
            // lbqtviagens
            // 
            this.lbqtviagens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbqtviagens.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbqtviagens.Location = new System.Drawing.Point(193, 122);
            this.lbqtviagens.Name = "lbqtviagens";
            this.lbqtviagens.Size = new System.Drawing.Size(109, 23);
            this.lbqtviagens.TabIndex = 10;
            this.lbqtviagens.Text = "Quantidade Viagens";
            // 
            // txtProtocolo
            // 
            this.txtProtocolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtProtocolo.Location = new System.Drawing.Point(103, 87);
            this.txtProtocolo.MaxLength = 44;
            this.txtProtocolo.Name = "txtProtocolo";
            this.txtProtocolo.ReadOnly = true;
            this.txtProtocolo.Size = new System.Drawing.Size(134, 20);
            this.txtProtocolo.TabIndex = 7;
            this.txtProtocolo.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Location = new System.Drawing.Point(6, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 6;
            this.label1.Text = "Número Protocolo";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNumeroMDFe
            // 
            this.txtNumeroMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtNumeroMDFe.Location = new System.Drawing.Point(210, 26);
            this.txtNumeroMDFe.Name = "txtNumeroMDFe";
            this.txtNumeroMDFe.ReadOnly = true;
            this.txtNumeroMDFe.Size = new System.Drawing.Size(82, 20);
            this.txtNumeroMDFe.TabIndex = 3;
            this.txtNumeroMDFe.TabStop = false;
            // 
            // lbNumero
            // 
            this.lbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbNumero.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumero.Location = new System.Drawing.Point(166, 29);
            this.lbNumero.Name = "lbNumero";
            this.lbNumero.Size = new System.Drawing.Size(48, 23);
            this.lbNumero.TabIndex = 2;
            this.lbNumero.Text = "Número";
            this.lbNumero.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNumSequencia
            // 
            this.txtNumSequencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtNumSequencia.Location = new System.Drawing.Point(115, 168);
            this.txtNumSequencia.Name = "txtNumSequencia";
            this.txtNumSequencia.ReadOnly = true;
            this.txtNumSequencia.Size = new System.Drawing.Size(55, 20);
            this.txtNumSequencia.TabIndex = 2;
            this.txtNumSequencia.TabStop = false;
            // 
            // lbNumeroSequencia
            // 
            this.lbNumeroSequencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbNumeroSequencia.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbNumeroSequencia.Location = new System.Drawing.Point(12, 171);
            this.lbNumeroSequencia.Name = "lbNumeroSequencia";
            this.lbNumeroSequencia.Size = new System.Drawing.Size(99, 23);
            this.lbNumeroSequencia.TabIndex = 1;
            this.lbNumeroSequencia.Text = "Número Sequência";
            this.lbNumeroSequencia.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BtExcluirInfPag);
            this.groupBox1.Controls.Add(this.btEditarInfPag);
            this.groupBox1.Controls.Add(this.btIncluirInfPag);
            this.groupBox1.Controls.Add(this.dgvEvenPagamentosFrete);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(12, 194);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(956, 259);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informações do Pagamentos do Frete";
            // 
            // BtExcluirInfPag
            // 
            this.BtExcluirInfPag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.BtExcluirInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtExcluirInfPag.FlatAppearance.BorderSize = 0;
            this.BtExcluirInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtExcluirInfPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.BtExcluirInfPag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.BtExcluirInfPag.Image = ((System.Drawing.Image)(resources.GetObject("BtExcluirInfPag.Image")));
            this.BtExcluirInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtExcluirInfPag.Location = new System.Drawing.Point(166, 212);
            this.BtExcluirInfPag.Name = "BtExcluirInfPag";
            this.BtExcluirInfPag.Size = new System.Drawing.Size(73, 28);
            this.BtExcluirInfPag.TabIndex = 2;
            this.BtExcluirInfPag.Text = "EXCLUIR";
            this.BtExcluirInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtExcluirInfPag.UseVisualStyleBackColor = false;
            this.BtExcluirInfPag.Click += new System.EventHandler(this.BtExcluirInfPagClick);
            // 
            // btEditarInfPag
            // 
            this.btEditarInfPag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btEditarInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditarInfPag.FlatAppearance.BorderSize = 0;
            this.btEditarInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEditarInfPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btEditarInfPag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btEditarInfPag.Image = ((System.Drawing.Image)(resources.GetObject("btEditarInfPag.Image")));
            this.btEditarInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEditarInfPag.Location = new System.Drawing.Point(83, 212);
            this.btEditarInfPag.Name = "btEditarInfPag";
            this.btEditarInfPag.Size = new System.Drawing.Size(77, 28);
            this.btEditarInfPag.TabIndex = 1;
            this.btEditarInfPag.Text = "EDITAR";
            this.btEditarInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btEditarInfPag.UseVisualStyleBackColor = false;
            this.btEditarInfPag.Click += new System.EventHandler(this.BtEditarInfPagClick);
            // 
            // btIncluirInfPag
            // 
            this.btIncluirInfPag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirInfPag.FlatAppearance.BorderSize = 0;
            this.btIncluirInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirInfPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirInfPag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirInfPag.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirInfPag.Image")));
            this.btIncluirInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirInfPag.Location = new System.Drawing.Point(2, 212);
            this.btIncluirInfPag.Name = "btIncluirInfPag";
            this.btIncluirInfPag.Size = new System.Drawing.Size(75, 28);
            this.btIncluirInfPag.TabIndex = 0;
            this.btIncluirInfPag.Text = "INCLUIR";
            this.btIncluirInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirInfPag.UseVisualStyleBackColor = false;
            this.btIncluirInfPag.Click += new System.EventHandler(this.BtIncluirInfPagClick);
            // 
            // dgvEvenPagamentosFrete
            // 
            this.dgvEvenPagamentosFrete.AllowUserToAddRows = false;
            this.dgvEvenPagamentosFrete.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvEvenPagamentosFrete.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEvenPagamentosFrete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEvenPagamentosFrete.BackgroundColor = System.Drawing.Color.White;
            this.dgvEvenPagamentosFrete.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEvenPagamentosFrete.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEvenPagamentosFrete.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CPF_CNPJ_Resp,
            this.Nome_Resp,
            this.Id_Estran,
            this.Valor_Contrato,
            this.Inf_Form,
            this.Num_Banco,
            this.Ag_Banco,
            this.CNPJ_Inst,
            this.Seq_Pag});
            this.dgvEvenPagamentosFrete.Location = new System.Drawing.Point(6, 19);
            this.dgvEvenPagamentosFrete.MultiSelect = false;
            this.dgvEvenPagamentosFrete.Name = "dgvEvenPagamentosFrete";
            this.dgvEvenPagamentosFrete.ReadOnly = true;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvEvenPagamentosFrete.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvEvenPagamentosFrete.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEvenPagamentosFrete.Size = new System.Drawing.Size(913, 187);
            this.dgvEvenPagamentosFrete.TabIndex = 14;
            this.dgvEvenPagamentosFrete.TabStop = false;
            // 
            // CPF_CNPJ_Resp
            // 
            this.CPF_CNPJ_Resp.HeaderText = "CPF_CNPJ";
            this.CPF_CNPJ_Resp.Name = "CPF_CNPJ_Resp";
            this.CPF_CNPJ_Resp.ReadOnly = true;
            this.CPF_CNPJ_Resp.Width = 130;
            // 
            // Nome_Resp
            // 
            this.Nome_Resp.HeaderText = "Nome";
            this.Nome_Resp.Name = "Nome_Resp";
            this.Nome_Resp.ReadOnly = true;
            // 
            // Id_Estran
            // 
            this.Id_Estran.HeaderText = "ID Estrangeiro";
            this.Id_Estran.Name = "Id_Estran";
            this.Id_Estran.ReadOnly = true;
            // 
            // Valor_Contrato
            // 
            this.Valor_Contrato.HeaderText = "Valor Contrato";
            this.Valor_Contrato.Name = "Valor_Contrato";
            this.Valor_Contrato.ReadOnly = true;
            // 
            // Inf_Form
            // 
            this.Inf_Form.HeaderText = "Inf. Forma Pagamento";
            this.Inf_Form.Name = "Inf_Form";
            this.Inf_Form.ReadOnly = true;
            // 
            // Num_Banco
            // 
            this.Num_Banco.HeaderText = "Número Banco";
            this.Num_Banco.Name = "Num_Banco";
            this.Num_Banco.ReadOnly = true;
            // 
            // Ag_Banco
            // 
            this.Ag_Banco.HeaderText = "Agência Banco";
            this.Ag_Banco.Name = "Ag_Banco";
            this.Ag_Banco.ReadOnly = true;
            // 
            // CNPJ_Inst
            // 
            this.CNPJ_Inst.HeaderText = "CNPJ Instituição ";
            this.CNPJ_Inst.Name = "CNPJ_Inst";
            this.CNPJ_Inst.ReadOnly = true;
            // 
            // Seq_Pag
            // 
            this.Seq_Pag.HeaderText = "Seq";
            this.Seq_Pag.Name = "Seq_Pag";
            this.Seq_Pag.ReadOnly = true;
            this.Seq_Pag.Width = 40;
            // 
            // btSair
            // 
            this.btSair.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btSair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSair.FlatAppearance.BorderSize = 0;
            this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSair.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
            this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSair.Location = new System.Drawing.Point(97, 459);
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
            this.btConfirma.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btConfirma.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btConfirma.FlatAppearance.BorderSize = 0;
            this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirma.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
            this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConfirma.Location = new System.Drawing.Point(14, 459);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(77, 28);
            this.btConfirma.TabIndex = 4;
            this.btConfirma.Text = "ENVIAR";
            this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfirma.UseVisualStyleBackColor = false;
            this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
            // 
            // FrmEventoPag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(984, 511);
            this.Controls.Add(this.txtNumSequencia);
            this.Controls.Add(this.btSair);
            this.Controls.Add(this.lbNumeroSequencia);
            this.Controls.Add(this.btConfirma);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "FrmEventoPag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evento Inf. Pagamento";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvenPagamentosFrete)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
