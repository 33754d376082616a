/*
 * Drives the manifest management screen against an issuer prepared once for the whole class. Each
 * test gets a new, shown frmGerenciaMDFe that is disposed afterwards. Tests insert manifests
 * directly, run a search, select a manifest's row and click the screen's buttons while message
 * boxes are collected. They then compare the messages with what the events stored, reading single
 * database values through Valor and RetornoEvento. Private controls are reached through
 * EmiteMDFeTestes.Campo.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The issuer of the management tests, chosen with its parameters pointing at the SEFAZ
    /// stand-in on port 18008.
    /// </summary>
    public class EmitenteGerencia
    {
        /// <summary>
        /// The issuer CNPJ that the manifests and payments in these tests use.
        /// </summary>
        public const string Cnpj = "45612378000184";

        /// <summary>
        /// xUnit builds this fixture once, before the first test of GerenciaMDFeTestes, so the
        /// issuer preparation is not repeated per test.
        /// </summary>
        public EmitenteGerencia()
        {
            SefazTeste.PreparaEmitente(Cnpj, 18008);
        }
    }

    public class GerenciaMDFeTestes : IClassFixture<EmitenteGerencia>, IDisposable
    {
        private readonly frmGerenciaMDFe tela;

        /// <summary>
        /// The fixture parameter is taken so that xUnit prepares the issuer before any screen is
        /// created.
        /// </summary>
        public GerenciaMDFeTestes(EmitenteGerencia emitente)
        {
            tela = new frmGerenciaMDFe();
            tela.Show();
        }

        public void Dispose()
        {
            // Called by xUnit after each test, so no screen is carried over to the next one.
            tela.Dispose();
        }

        private static string Valor(string sql)
        {
            // Returns the first column of the first row as text, or an empty string when the query
            // returns no row. The reader is disposed by the using block.
            using (DbDataReader r = ControleBanco.ExecutaSQL(sql))
                return r.Read() ? r[0].ToString() : "";
        }

        private static int GravaManifesto()
        {
            return ManifestoTeste.Insere(EmitenteGerencia.Cnpj, "RS");
        }

        private DataGridViewRow Linha(int id)
        {
            // Finds the grid row by its idMDFe cell, or returns null when the manifest is not
            // listed.
            return EmiteMDFeTestes.Campo<DataGridView>(tela, "dgvMDFe").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (int)r.Cells["idMDFe"].Value == id);
        }

        private List<string> Clica(string botao, int id)
        {
            // The search is clicked first so the grid includes manifests inserted since the last
            // search. The manifest must then be listed, or the null row makes the next line throw.
            EmiteMDFeTestes.Campo<Button>(tela, "btPesquisar").PerformClick();
            EmiteMDFeTestes.Campo<DataGridView>(tela, "dgvMDFe").CurrentCell = Linha(id).Cells["Serie"];
            // The button is clicked with its row selected, and every message box it shows is
            // returned.
            return Ambiente.Mensagens(() => EmiteMDFeTestes.Campo<Button>(tela, botao).PerformClick());
        }

        /// <summary>
        /// A manifest written, then transmitted from the screen and authorised by the stand-in.
        /// </summary>
        private int Autorizado()
        {
            // The status text may be in any of the messages shown, so they are joined before the
            // check.
            int id = GravaManifesto();
            List<string> msgs = Clica("btTransmitir", id);
            Assert.Contains("Status MDF-e: 4 - Autorizado", string.Join("\n", msgs));
            return id;
        }

        private static string RetornoEvento(int id, int tpEvento)
        {
            // Finds the cStat stored for the latest event of this type on the manifest, for
            // example "135" once a cancellation is registered. It returns an empty string when no
            // such event exists.
            return Valor("select r.paravalor from mdfeevretorno r inner join mdfeevento e on e.idevento = r.idevento where e.idmdfe = " + id +
                " and e.tpevento = " + tpEvento + " and r.paramcod = 'cStat' order by e.idevento desc");
        }

        [Fact]
        public void ListaFiltradaPorStatusComProtocolo()
        {
            int pendente = GravaManifesto();
            int autorizado = Autorizado();
            // Filters by status value 4, which the grid shows as Autorizado.
            EmiteMDFeTestes.Campo<ComboBox>(tela, "cbStatus").SelectedValue = 4;
            EmiteMDFeTestes.Campo<Button>(tela, "btPesquisar").PerformClick();

            Assert.Null(Linha(pendente));
            DataGridViewRow linha = Linha(autorizado);
            Assert.Equal("Autorizado", linha.Cells["Status"].Value);
            // The protocol column must equal the last nProt stored for the manifest, as 15 digits
            // starting with 9.
            Assert.Equal(TmdfeHistRetorno.UltParam(autorizado, "nProt").Trim(), linha.Cells["Protocolo"].Value);
            Assert.Matches("^9[0-9]{14}$", (string)linha.Cells["Protocolo"].Value);
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), linha.Cells["DataEmissao"].Value);
            // Every listed row must carry status 4, so the pending manifest is not the only one
            // filtered out.
            Assert.All(EmiteMDFeTestes.Campo<DataGridView>(tela, "dgvMDFe").Rows.Cast<DataGridViewRow>(), r => Assert.Equal(4, r.Cells["idStatus"].Value));
        }

        [Fact]
        public void CancelaAutorizadoComJustificativa()
        {
            int id = Autorizado();
            // A cancellation without a justification is refused, and no event is stored.
            Assert.Equal(new[] { "Informe a justificativa do cancelamento!" }, Clica("btCancelar", id));
            Assert.Equal("", RetornoEvento(id, Genericos.CANCELAMENTO));

            EmiteMDFeTestes.Campo<TextBox>(tela, "txtJustificativa").Text = "Carga devolvida antes do embarque";
            Assert.Equal(new[] { "Evento de Cancelamento registrado com sucesso!" }, Clica("btCancelar", id));
            Assert.Equal("Cancelado", Linha(id).Cells["Status"].Value);
            Assert.Equal("135", RetornoEvento(id, Genericos.CANCELAMENTO));

            int outro = Autorizado();
            // A justification containing an ampersand must also be registered.
            EmiteMDFeTestes.Campo<TextBox>(tela, "txtJustificativa").Text = "Carga devolvida pelo cliente & refaturada";
            Assert.Equal(new[] { "Evento de Cancelamento registrado com sucesso!" }, Clica("btCancelar", outro));
            Assert.Equal("135", RetornoEvento(outro, Genericos.CANCELAMENTO));
        }

        [Fact]
        public void EncerraAutorizadoESegundoEncerramentoRecusado()
        {
            int id = Autorizado();
            // The closing municipality is picked by its code, which the closing event must store
            // unchanged.
            EmiteMDFeTestes.Campo<ComboBox>(tela, "cbMunicipioEncerramento").SelectedValue = 4305108;
            Assert.Equal(new[] { "Evento de Encerramento registrado com sucesso!" }, Clica("btEncerrar", id));
            Assert.Equal("Encerrado", Linha(id).Cells["Status"].Value);
            Assert.Equal("4305108", Valor("select c.cmun from mdfeevencerramento c inner join mdfeevento e on e.idevento = c.idevento where e.idmdfe = " + id));

            // Closed here but shown as authorised, as when another installation closed it.
            Tmdfe.GravaStatus(id, 4);
            List<string> msgs = Clica("btEncerrar", id);
            Assert.StartsWith("Evento de Encerramento não registrado", msgs.Single());
            Assert.Contains("609 - Rejeição: MDF-e já está encerrado", msgs.Single());
            // The refused second closing leaves the manifest shown as Autorizado.
            Assert.Equal("Autorizado", Linha(id).Cells["Status"].Value);
        }

        [Fact]
        public void IncluiCondutorSomenteComCPFValido()
        {
            int id = Autorizado();
            EmiteMDFeTestes.Campo<TextBox>(tela, "txtNomeCondutor").Text = "MARIA SOUZA";
            // The CPF is typed with its mask punctuation. An invalid one is refused and stores no
            // event.
            EmiteMDFeTestes.Campo<TextBox>(tela, "txtCPFCondutor").Text = "123.456.789-00";
            Assert.Equal(new[] { "Informe o nome e um CPF válido do condutor!" }, Clica("btIncluirCondutor", id));
            Assert.Equal("", RetornoEvento(id, Genericos.INCLUSAO_CONDUTOR));

            EmiteMDFeTestes.Campo<TextBox>(tela, "txtCPFCondutor").Text = "111.444.777-35";
            Assert.Equal(new[] { "Evento de Inclusão de Condutor registrado com sucesso!" }, Clica("btIncluirCondutor", id));
            Assert.Equal("135", RetornoEvento(id, Genericos.INCLUSAO_CONDUTOR));
            // The valid CPF is stored without punctuation.
            Assert.Equal("11144477735", Valor("select c.cpf from mdfeevinccondutor c inner join mdfeevento e on e.idevento = c.idevento where e.idmdfe = " + id));
        }

        /// <summary>
        /// One payment in the payment window's list and grid, selected.
        /// </summary>
        private static void IncluiPagamento(FrmEventoPag pag, int id)
        {
            // The payment window's list is static, so it is shared by every payment window; the
            // tests add to it directly.
            FrmEventoPag.listaPagamentosFrete.Add(new TmdfePagamentosFrete.PagamentosFrete {
                idMDFe = id, seq_pagamentos = 1, cpf_cnpj = "45612378000184", nome_resp = "TRANSPORTADORA SERRANA & CIA", id_estran = "",
                valor_contrato = "3999,99", ind_forma_pag = 0, ind_forma_pag_desc = "Pagamento à vista", numero_banco = "001", ag_banco = "1234", cnpj_inst = "" });
            DataGridView grade = EmiteMDFeTestes.Campo<DataGridView>(pag, "dgvEvenPagamentosFrete");
            // Values follow the grid's column order, ending with sequence 1, the same sequence as
            // the list entry.
            grade.Rows.Add("45612378000184", "TRANSPORTADORA SERRANA & CIA", "", "3999,99", "Pagamento à vista", "001", "1234", "", 1);
            grade.CurrentCell = grade.Rows[0].Cells["CPF_CNPJ_Resp"];
        }

        /// <summary>
        /// Opens the payment window of the manifest, fills its trips and hands it to the action;
        /// returns the messages shown.
        /// </summary>
        private List<string> Pagamento(int id, Action<FrmEventoPag> acao)
        {
            // The screen's click does not return while the payment window is open. A timer on the
            // UI thread therefore checks every 50 ms for a visible payment window, fills its trip
            // fields and runs the action, which must close the window for the click to finish.
            using (System.Windows.Forms.Timer relogio = new System.Windows.Forms.Timer { Interval = 50 })
            {
                relogio.Tick += delegate
                {
                    FrmEventoPag pag = Application.OpenForms.OfType<FrmEventoPag>().FirstOrDefault(f => f.Visible);
                    if (pag == null)
                        return;
                    // The timer is stopped before the action runs, so a later tick cannot run it a
                    // second time.
                    relogio.Stop();
                    EmiteMDFeTestes.Campo<TextBox>(pag, "txtqdtviagens").Text = "1";
                    EmiteMDFeTestes.Campo<TextBox>(pag, "txtnroViagem").Text = "1";
                    acao(pag);
                };
                relogio.Start();
                // The click's messages are returned once the window has closed, and the timer is
                // disposed when the using block ends.
                return Clica("btPagamento", id);
            }
        }

        [Fact]
        public void EventoDePagamentoRegistradoEGravado()
        {
            int id = Autorizado();
            // Edit on the empty grid opens an empty payment; a window left with Sair, its payment
            // without instalments or components, lets the next one open.
            Exception erro = null;
            // Any exception in the action is kept in erro and checked after the click returns,
            // instead of being thrown inside the timer's tick.
            Pagamento(id, pag =>
            {
                try
                {
                    EmiteMDFeTestes.Clica(pag, "BtEditarInfPagClick");
                    pag.frm_FrmPagamentosFrete.Dispose();
                }
                catch (Exception ex)
                {
                    erro = ex;
                }
                IncluiPagamento(pag, id);
                EmiteMDFeTestes.Campo<Button>(pag, "btSair").PerformClick();
            });
            Assert.Null(erro);
            // Left from an earlier payment window: the screen starts the payment window clean.
            FrmEventoPag.listaPagamentosFrete.Add(new TmdfePagamentosFrete.PagamentosFrete());
            List<string> msgs = Pagamento(id, pag =>
            {
                IncluiPagamento(pag, id);
                EmiteMDFeTestes.Campo<Button>(pag, "btConfirma").PerformClick();
                // A refused payment leaves its window open for another try.
                if (pag.Visible)
                    pag.Close();
            });
            Assert.Equal(new[] { "Pagamento incluído com Sucesso!" }, msgs);
            // The management screen is enabled again once the payment window has closed.
            Assert.True(tela.Enabled);
            Assert.Equal("135", RetornoEvento(id, Genericos.INCLUSAO_PAGAMENTO));
            // The stored contract value must be 3999.99, the value typed as 3999,99.
            Assert.Equal(3999.99m, Convert.ToDecimal(Valor("select vcontrato from mdfepagfrete where idmdfe = " + id)));
        }

        /// <summary>
        /// An authorised manifest with a driver event, closed here and opened again in the issue
        /// screen, as the main window does with the number the management screen hands it.
        /// </summary>
        [Fact]
        public void EditarAutorizadoReabreNaEmissaoComOEventoEOEnvioBloqueado()
        {
            int id = Autorizado();
            EmiteMDFeTestes.Campo<TextBox>(tela, "txtNomeCondutor").Text = "MARIA SOUZA";
            EmiteMDFeTestes.Campo<TextBox>(tela, "txtCPFCondutor").Text = "111.444.777-35";
            Assert.Equal(new[] { "Evento de Inclusão de Condutor registrado com sucesso!" }, Clica("btIncluirCondutor", id));
            // The number is changed to id + 1000, so the value handed on can only have come from
            // the manifest's number and not from its id.
            Ttabela.Executa("update mdfe set numero = ? where idmdfe = ?", id + 1000, id);
            try
            {
                // Editing shows no message and leaves its request in static fields of
                // frmPrincipal.
                Assert.Empty(Clica("btEditar", id));
                Assert.True(frmPrincipal.abreEmiteMDFe);
                Assert.Equal((id + 1000).ToString(), frmPrincipal.numeroMDFeParm);

                frmEmiteMDFe f = EmiteMDFeTestes.Abre(frmPrincipal.numeroMDFeParm);
                EmiteMDFeTestes.Campo<TabControl>(f, "tbcPrincipal").SelectedTab = EmiteMDFeTestes.Campo<TabPage>(f, "tbEventos");
                // Exactly one event row is expected, the driver inclusion registered above.
                DataGridViewRow evento = EmiteMDFeTestes.Campo<DataGridView>(f, "dgvEvento").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Inclusão de Condutor", evento.Cells["tpevento"].Value);
                Assert.False(EmiteMDFeTestes.Campo<Button>(f, "btSalvar").Enabled);
                Assert.False(EmiteMDFeTestes.Campo<Button>(f, "btTransmitir").Enabled);
                f.Close();
            }
            finally
            {
                // The static fields are reset even when an assertion fails, so later tests do not
                // see a pending edit request.
                frmPrincipal.abreEmiteMDFe = false;
                frmPrincipal.numeroMDFeParm = "";
            }
        }
    }
}
