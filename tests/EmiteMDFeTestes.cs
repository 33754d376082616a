/*
 * Drives the MDF-e issue form end to end through reflection. Campo reads the form's private
 * controls and dialog fields, and Clica invokes its private handlers, so each test types into
 * controls and clicks the way a user would while Ambiente.Mensagens collects any message boxes.
 * Preenche builds a manifest with data on every tab. Retrato flattens the controls and the form's
 * internal lists into strings, so a form before saving can be compared with the same manifest
 * reopened. Other tests count stored rows per table through Conta, check the access key digit by
 * digit, or check that bad input produces its message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The issue screen driven as a user drives it: its fields filled, its buttons and the dialogs
    /// they open clicked (their handlers called), the manifest saved and opened again.
    /// </summary>
    public class EmiteMDFeTestes
    {
        /// <summary>
        /// Covers public and non-public, instance and static members, so Campo and Clica can reach
        /// private controls, dialog fields and handlers.
        /// </summary>
        private const BindingFlags Membros = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. The log is
        /// opened only while Genericos.log is still null, so one log serves all tests, but the
        /// issuer data the form reads is reloaded each time.
        /// </summary>
        public EmiteMDFeTestes()
        {
            Ambiente.Conecta();
            if (Genericos.log == null)
                Genericos.AbreLog();
            Genericos.dadosEmitente = new ControleDLL().ObtemDadosEmitente("12345678000195");
        }

        /// <summary>
        /// Reads a field by name and casts it to T. A misspelled name makes GetField return null,
        /// and the GetValue call then throws, so the test fails at once.
        /// </summary>
        internal static T Campo<T>(object o, string nome)
        {
            return (T)o.GetType().GetField(nome, Membros).GetValue(o);
        }

        /// <summary>
        /// Calls a handler as its control would; returns the texts of the message boxes it shows.
        /// </summary>
        internal static List<string> Clica(object o, string handler, object sender = null)
        {
            MethodInfo m = o.GetType().GetMethod(handler, Membros);
            // Handlers get the usual (sender, EventArgs) pair. Sender stays null unless the caller
            // passes the control, which the callers here do where a handler may look at it.
            return Ambiente.Mensagens(() => m.Invoke(o, new object[] { sender, EventArgs.Empty }));
        }

        internal static frmEmiteMDFe Abre(string numero)
        {
            // An empty number starts a new manifest, and a saved number reopens one.
            frmEmiteMDFe f = new frmEmiteMDFe(numero);
            // Show raises the form's Load event, so whatever the form sets up on load is in place
            // before the test touches its controls.
            f.Show();
            return f;
        }

        private static void Escolhe(ComboBox cb, string texto)
        {
            // FindStringExact returns -1 when no item matches, which leaves nothing selected. The
            // assertion then fails with the missing text as its message.
            cb.SelectedIndex = cb.FindStringExact(texto);
            Assert.True(cb.SelectedIndex >= 0, texto);
        }

        /// <summary>
        /// One document typed in, with a transport unit holding a seal.
        /// </summary>
        private static void IncluiNFe(frmEmiteMDFe f, string municipio, string chave, string valor, string unidade, string lacre)
        {
            // The municipality is chosen before the include click, so the NF-e belongs to that
            // unloading municipality. Each dialog is read from its form field only after the click
            // that opens it.
            Escolhe(Campo<ComboBox>(f, "cbMunNFe"), municipio);
            Clica(f, "BtIncluirNFeClick", Campo<Button>(f, "btIncluirNFe"));
            FrmNFeManutencao nfe = Campo<FrmNFeManutencao>(f, "frm_FrmNFeManutencao");
            Campo<TextBox>(nfe, "txtChaveAcesso").Text = chave;
            Campo<MaskedTextBox>(nfe, "dtDataEmissao").Text = "04/03/2024";
            Campo<TextBox>(nfe, "txtValor").Text = valor;
            Clica(nfe, "BtIncluirUnidTranspClick");
            FrmUnidTransporte unid = Campo<FrmUnidTransporte>(nfe, "frm_FrmUnidTransporte");
            // The unit type is picked by value, not by its text.
            Campo<ComboBox>(unid, "cbTipoUnidTransp").SelectedValue = 1;
            Campo<TextBox>(unid, "txtIdentificacao").Text = unidade;
            // Numbers are typed with a comma as the decimal separator, as in every value these
            // tests enter.
            Campo<TextBox>(unid, "txtQtdRateada").Text = "1,5";
            Campo<TextBox>(unid, "txtNumLacre").Text = lacre;
            Clica(unid, "BtIncluirLacreClick");
            // The unit dialog is confirmed into the NF-e dialog first, then the NF-e dialog into
            // the form. An empty message list means each step was accepted.
            Assert.Empty(Clica(unid, "BtConfirmaClick"));
            Assert.Empty(Clica(nfe, "BtConfirmaClick"));
        }

        /// <summary>
        /// A manifest with something on every tab: two unloading municipalities with an NF-e each,
        /// two drivers, a trailer, insurance, a freight payment.
        /// </summary>
        private static frmEmiteMDFe Preenche()
        {
            frmEmiteMDFe f = Abre("");
            Escolhe(Campo<ComboBox>(f, "cbUfDescarregamento"), "SC");
            // Picks the second transporter type by position.
            Campo<ComboBox>(f, "cbTipoTransportador").SelectedIndex = 1;
            Campo<MaskedTextBox>(f, "dtViagem").Text = "05/03/2024";
            Escolhe(Campo<ComboBox>(f, "cbMunicipio"), "Porto Alegre");
            Clica(f, "BtIncluirMunicipioClick");
            Escolhe(Campo<ComboBox>(f, "cbUfPercurso"), "SC");
            Clica(f, "BtIncluirUfClick");

            Campo<TextBox>(f, "txtRntrc").Text = "12345678";
            Campo<TextBox>(f, "txtPlaca").Text = "ABC1234";
            Campo<TextBox>(f, "txtTara").Text = "8000";
            Escolhe(Campo<ComboBox>(f, "cbTipoRodado"), "Truck");
            Escolhe(Campo<ComboBox>(f, "cbTipoCarreceria"), "Aberta");
            Escolhe(Campo<ComboBox>(f, "cbUfVeiculoTracao"), "RS");
            // Two drivers are added, and each inclusion must show no message. The saving test
            // later expects two driver rows.
            foreach (string[] condutor in new[] { new[] { "11144477735", "JOAO DA SILVA" }, new[] { "52998224725", "MARIA SOUZA" } })
            {
                Campo<TextBox>(f, "txtCpfCondutor").Text = condutor[0];
                Campo<TextBox>(f, "txtNomeCondutor").Text = condutor[1];
                Assert.Empty(Clica(f, "BtIncluirCondutorClick"));
            }
            // The handler adds the trailer row. EndEdit commits any pending cell edit before the
            // cells are written directly by column name.
            Clica(f, "BtIncluirReboqueClick");
            DataGridView reboque = Campo<DataGridView>(f, "dgvReboque");
            reboque.EndEdit();
            reboque.Rows[0].Cells["Placa"].Value = "XYZ9876";
            reboque.Rows[0].Cells["Tara"].Value = "5000";
            reboque.Rows[0].Cells["TipCar"].Value = "Fechada / Baú";
            reboque.Rows[0].Cells["UFLicenc"].Value = "RS";

            TabControl abas = Campo<TabControl>(f, "tbcPrincipal");
            // The documents tab is selected before the unloading municipalities are added.
            abas.SelectedTab = Campo<TabPage>(f, "tbpInfDocumentos");
            // Both municipalities are in SC, the unloading state chosen first. Each gets one NF-e
            // below, which is why the first test expects two distinct cMunDescarga values.
            foreach (string municipio in new[] { "Florianópolis", "Joinville" })
            {
                Escolhe(Campo<ComboBox>(f, "cbMunDeDescarregamento"), municipio);
                Assert.Empty(Clica(f, "BtIncluirMunDeDescarregamentoClick"));
            }
            // The NF-e tab's Enter handler is called directly, because focus never enters the tab
            // in these tests.
            Clica(f, "TbpNfeEnter");
            // The two NF-es have different keys, unit identifications and seals, so the snapshot
            // shows which unit and seal belong to which document.
            IncluiNFe(f, "Florianópolis", "43240312345678000195550010000001011100007079", "1520,40", "ABC1234", "L-1");
            IncluiNFe(f, "Joinville", "43240312345678000195550010000001021100007149", "980,00", "XYZ9876", "L-2");

            Clica(f, "BtIncluirSeguroClick");
            FrmSeguroCarga seguro = Campo<FrmSeguroCarga>(f, "frm_FrmSeguroCarga");
            Campo<ComboBox>(seguro, "cbRespSeguro").SelectedValue = 1;
            Campo<TextBox>(seguro, "txtNomeSeguradora").Text = "SEGURADORA SUL";
            Campo<TextBox>(seguro, "txtNumApolice").Text = "AP-77";
            Campo<TextBox>(seguro, "txtNumAverbacao").Text = "AV-1";
            Clica(seguro, "BtIncluirAverbacaoClick");
            // Insurance with one averbação must confirm without a message; the resave test expects
            // one row in each of its two tables.
            Assert.Empty(Clica(seguro, "BtConfirmaClick"));

            Clica(f, "BtIncluirInfPagClick");
            FrmPagamentosFrete pag = Campo<FrmPagamentosFrete>(f, "frm_FrmPagamentosFrete");
            Campo<RadioButton>(pag, "rbCNPJ").Checked = true;
            Campo<MaskedTextBox>(pag, "mktCNPJPagamentosFrete").Text = "11222333000181";
            Campo<TextBox>(pag, "txtNomeResp").Text = "DISTRIBUIDORA LITORAL";
            Campo<TextBox>(pag, "txtValorContrato").Text = "2500,00";
            // The payment form is picked by value. With this value, bank number and agency are
            // filled, because the refusal test shows that the same value without a bank is
            // rejected.
            Campo<ComboBox>(pag, "cbFormaPagamento").SelectedValue = 0;
            Campo<TextBox>(pag, "txtNumeroBanco").Text = "001";
            Campo<TextBox>(pag, "txtNumeroAgencia").Text = "1234";
            Clica(pag, "BtIncluirCompClick");
            FrmComponentesPag comp = Campo<FrmComponentesPag>(pag, "frm_FrmComponentesPagamento");
            Campo<ComboBox>(comp, "cbTipoComponente").SelectedValue = 1;
            // The single component carries the whole contract value.
            Campo<TextBox>(comp, "txtValorComponente").Text = "2500,00";
            Assert.Empty(Clica(comp, "BtConfirmaClick"));
            Assert.Empty(Clica(pag, "BtConfirmaClick"));

            Escolhe(Campo<ComboBox>(f, "cbTipoCarga"), "Carga Geral");
            Campo<TextBox>(f, "txtDescricaoProd").Text = "MERCADORIAS DIVERSAS";
            Campo<TextBox>(f, "txtPBTMercTrans").Text = "1500,5000";
            Campo<TextBox>(f, "txtNroLacre").Text = "LC-9";
            // A cargo seal and an authorised CPF for XML download are each added through their own
            // include handler, giving one row in mdfelacre and one in mdfeautxml.
            Clica(f, "BtIncluirLacreClick");
            Campo<MaskedTextBox>(f, "mktCPFAutorizXML").Text = "11144477735";
            Clica(f, "BtIncluirAutDownXMLClick");
            Campo<TextBox>(f, "txtInfoCPL").Text = "ENTREGAR PELA MANHA";
            return f;
        }

        /// <summary>
        /// What the screen holds: every field and grid a user fills, and the documents with their
        /// units and seals; decimals without their trailing zeros.
        /// </summary>
        private static List<string> Retrato(frmEmiteMDFe f)
        {
            // These controls are left out of the snapshot. They are the pickers used only to
            // choose what an include button adds, the key-related fields and totals, and the NF-e
            // and CT-e grids, whose documents are compared through listaNFe instead.
            string[] ignorados = { "txtChaveAcesso", "txtCodNumerico", "txtDV", "txtTotalNFe", "txtVlrTotalMercdTransp", "cbStatus", "cbMunicipio",
                "cbUfPercurso", "cbMunDeDescarregamento", "cbUfMunDescarregamento", "cbUfNFe", "cbMunNFe", "cbUFCTe", "cbMunCTe", "dgvNFes", "dgvCTes" };
            List<string> r = new List<string>();
            // Decimals are written with at most four decimals and no trailing zeros, so 2500.00m
            // gives 2500 and 1500.5000m gives 1500 and 5 tenths. Other values are converted to
            // text and trimmed, and null gives an empty string.
            Func<object, string> v = o => o is decimal ? ((decimal)o).ToString("0.####") : Convert.ToString(o).Trim();
            // Declared as null first so the lambda can call itself for child controls.
            Action<Control> percorre = null;
            percorre = c =>
            {
                if (ignorados.Contains(c.Name)) return;
                // TextBoxBase covers both TextBox and MaskedTextBox. Their Text values, including
                // masks, are compared as displayed.
                if (c is TextBoxBase || c is ComboBox) r.Add(c.Name + "=" + c.Text);
                if (c is CheckBox) r.Add(c.Name + "=" + ((CheckBox)c).Checked);
                // Each grid row becomes one string of its cell values joined by "|", in column
                // order.
                if (c is DataGridView)
                    foreach (DataGridViewRow l in ((DataGridView)c).Rows)
                        r.Add(c.Name + ":" + string.Join("|", l.Cells.Cast<DataGridViewCell>().Select(x => v(x.Value))));
                // Walks every child, so controls on all tab pages count, in the order the form
                // holds them. Two forms built by the same code therefore list them in the same
                // order.
                foreach (Control filho in c.Controls) percorre(filho);
            };
            percorre(f);
            foreach (string lista in new[] { "listaNFe", "listaUnidTransp", "listaLacreUnidTransp", "listaAverbacoes", "listaCompPag" })
                foreach (object item in Campo<IEnumerable>(f, lista))
                    r.Add(lista + ":" + string.Join("|", item.GetType().GetProperties().Where(p => p.Name != "idMDFe" && p.Name != "qtdUnidTransp")
                        .Select(p => p.Name == "Emissao" ? v(p.GetValue(item)).Substring(0, 10) : v(p.GetValue(item)))));
            return r;
        }

        private static int Conta(string tabela, int id)
        {
            // Counts one table's rows for one manifest id. The table name and id are put into the
            // SQL text, and the count is the first column of the first row.
            System.Data.Common.DbDataReader r = ControleBanco.ExecutaSQL("select count(*) from " + tabela + " where idmdfe = " + id);
            r.Read();
            return Convert.ToInt32(r[0]);
        }

        [Fact]
        public void ManifestoPreenchidoEGravadoVoltaIgualAoAbrirDeNovo()
        {
            frmEmiteMDFe f = Preenche();
            List<string> antes = Retrato(f);
            // Comparing the whole list means the save shows exactly this one message box and no
            // other.
            Assert.Equal(new[] { "MDF-e gravado com sucesso!" }, Clica(f, "BtSalvarClick"));
            // The manifest is reopened by the number the save wrote into txtNumero.
            string numero = Campo<TextBox>(f, "txtNumero").Text;
            f.Close();

            frmEmiteMDFe g = Abre(numero);
            Assert.Equal(antes, Retrato(g));
            // Two distinct unloading municipalities must come back among the reloaded NF-es.
            Assert.Equal(2, Campo<List<Lista_NFe>>(g, "listaNFe").Select(d => d.cMunDescarga).Distinct().Count());
            Assert.True(Campo<Button>(g, "btTransmitir").Enabled);
            g.Close();
        }

        [Fact]
        public void ChaveDeAcessoLevaOIdComoCodigoNumericoESeuDigito()
        {
            frmEmiteMDFe f = Preenche();
            Clica(f, "BtSalvarClick");
            int id = Campo<int>(f, "idMDFe");
            string chave = Campo<TextBox>(f, "txtChaveAcesso").Text;
            f.Close();

            Assert.Equal(44, chave.Length);
            // The first 22 characters are fixed text: "43", the current year and month as yyMM,
            // the issuer CNPJ loaded by the constructor, and "58". This ties the expected value to
            // the month the test runs in.
            Assert.Equal("43" + DateTime.Now.ToString("yyMM") + "12345678000195" + "58", chave.Substring(0, 22));
            // Characters 35 to 42 hold the manifest id padded to 8 digits, for example id 123
            // gives 00000123.
            Assert.Equal(id.ToString().PadLeft(8, '0'), chave.Substring(35, 8));
            // Modulo 11 with weights 2 to 9 from the right; a remainder of 0 or 1 gives 0.
            int soma = 0, peso = 2;
            // The loop walks positions 42 down to 0 with weights 2, 3, …, 9 and then 2 again. For
            // example, a sum of 200 leaves remainder 2, giving digit 9, while a sum of 198 leaves
            // 0, giving digit 0.
            for (int i = 42; i >= 0; i--, peso = peso == 9 ? 2 : peso + 1)
                soma += (chave[i] - '0') * peso;
            Assert.Equal((soma % 11 < 2 ? 0 : 11 - soma % 11).ToString(), chave.Substring(43));
        }

        [Fact]
        public void ManifestoEditadoEGravadoDeNovoGuardaUmaCopiaDeCadaLinha()
        {
            frmEmiteMDFe f = Preenche();
            Clica(f, "BtSalvarClick");
            int id = Campo<int>(f, "idMDFe");
            string numero = Campo<TextBox>(f, "txtNumero").Text;
            f.Close();
            string[] tabelas = { "mdfe", "mdfecondutor", "mdfemundescarga", "mdfenfe", "mdfeunidtranspnfe", "mdfelacunidtransp", "mdfeveicreboque",
                "mdfesegurocarga", "mdfeaverbseg", "mdfepagfrete", "mdfecomppag", "mdfelacre", "mdfeautxml", "mdfeprodpre", "mdfetracao" };
            // Row counts after the first save, taken before the manifest is reopened, edited and
            // saved again.
            int[] primeira = tabelas.Select(t => Conta(t, id)).ToArray();

            frmEmiteMDFe g = Abre(numero);
            Campo<TextBox>(g, "txtInfoCPL").Text = "ENTREGAR A TARDE";
            Assert.Equal(new[] { "MDF-e gravado com sucesso!" }, Clica(g, "BtSalvarClick"));
            g.Close();

            // One manifest row, two rows each for drivers, unloading municipalities, NF-es, NF-e
            // units and unit seals, and one row for every other table. This matches what Preenche
            // entered.
            Assert.Equal(new[] { 1, 2, 2, 2, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1, 1 }, primeira);
            // The same counts after the second save mean that saving again replaced the child rows
            // rather than adding to them.
            Assert.Equal(primeira, tabelas.Select(t => Conta(t, id)).ToArray());
        }

        /// <summary>
        /// A new manifest with one NF-e typed with its date and no hour, opened again for editing.
        /// </summary>
        private static FrmNFeManutencao EditaNFeSemHora(frmEmiteMDFe f)
        {
            Escolhe(Campo<ComboBox>(f, "cbUfDescarregamento"), "SC");
            Campo<TabControl>(f, "tbcPrincipal").SelectedTab = Campo<TabPage>(f, "tbpInfDocumentos");
            Escolhe(Campo<ComboBox>(f, "cbMunDeDescarregamento"), "Florianópolis");
            Clica(f, "BtIncluirMunDeDescarregamentoClick");
            Clica(f, "TbpNfeEnter");
            // The NF-e date is typed as 04/03/2024 with no hour.
            IncluiNFe(f, "Florianópolis", "43240312345678000195550010000001011100007079", "1520,40", "ABC1234", "L-1");
            DataGridView nfes = Campo<DataGridView>(f, "dgvNFes");
            // The current cell is set to the first visible cell, because WinForms refuses a hidden
            // cell as CurrentCell. That row is the one the edit handler opens.
            nfes.CurrentCell = nfes.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Clica(f, "BtEditarNFeClick", Campo<Button>(f, "btEditarNFe"));
            // The NF-e dialog is read after the edit click, so it holds the reopened document.
            return Campo<FrmNFeManutencao>(f, "frm_FrmNFeManutencao");
        }

        [Fact]
        public void NFeSemHoraReabreEValoresMalDigitadosSaoRecusados()
        {
            frmEmiteMDFe f = Abre("");
            FrmNFeManutencao nfe = EditaNFeSemHora(f);
            Assert.NotNull(nfe);
            // The date typed without an hour reopens as the same date.
            Assert.Equal("04/03/2024", Campo<MaskedTextBox>(nfe, "dtDataEmissao").Text);

            // A doubled comma must be refused with exactly one message.
            Campo<TextBox>(nfe, "txtValor").Text = "1520,,40";
            Assert.Equal(new[] { "Campo 'Valor' inválido!" }, Clica(nfe, "BtConfirmaClick"));
            Clica(nfe, "BtIncluirUnidTranspClick");
            FrmUnidTransporte unid = Campo<FrmUnidTransporte>(nfe, "frm_FrmUnidTransporte");
            Campo<ComboBox>(unid, "cbTipoUnidTransp").SelectedValue = 1;
            Campo<TextBox>(unid, "txtIdentificacao").Text = "DEF5678";
            // A lone comma is not a number, so the unit dialog refuses it.
            Campo<TextBox>(unid, "txtQtdRateada").Text = ",";
            Assert.Equal(new[] { "Valor inválido no campo 'Qtde Rateada'!" }, Clica(unid, "BtConfirmaClick"));
            f.Close();
        }

        [Fact]
        public void UnidadeDeCargaNovaNaGradeOrdenadaTomaASequenciaAposAMaior()
        {
            frmEmiteMDFe f = Abre("");
            FrmNFeManutencao nfe = EditaNFeSemHora(f);
            Clica(nfe, "BtIncluirUnidTranspClick");
            FrmUnidTransporte unid = Campo<FrmUnidTransporte>(nfe, "frm_FrmUnidTransporte");
            foreach (string conteiner in new[] { "CONT-1", "CONT-2" })
            {
                // Each cargo unit is added through its own dialog and must confirm without a
                // message.
                Clica(unid, "BtIncluirUnidCargaClick");
                FrmUnidCarga carga = Campo<FrmUnidCarga>(unid, "frm_FrmUnidCarga");
                Campo<ComboBox>(carga, "cbTipoUnidCarga").SelectedValue = 1;
                Campo<TextBox>(carga, "txtIdentificacao").Text = conteiner;
                Assert.Empty(Clica(carga, "BtConfirmaClick"));
            }
            DataGridView grade = Campo<DataGridView>(unid, "dgvUnidCarga");
            // After sorting by identification in descending order, the grid rows are no longer in
            // inclusion order.
            grade.Sort(grade.Columns["Identificacao"], System.ComponentModel.ListSortDirection.Descending);

            Clica(unid, "BtIncluirUnidCargaClick");
            // The sequence is read from the new dialog before it is confirmed. With two units
            // already added, the expected value is 3 whatever order the grid shows.
            Assert.Equal(3, Campo<int>(Campo<FrmUnidCarga>(unid, "frm_FrmUnidCarga"), "giSeqUnidCarga"));
            f.Close();
        }

        [Fact]
        public void ValeEditadoMostraOCNPJDoPagadorERecusaValorMalDigitado()
        {
            frmEmiteMDFe f = Abre("");
            DataGridView vales = Campo<DataGridView>(f, "dgvValePedagio");
            // The voucher row is written straight into the grid, with a 14-digit payer document
            // and its sequence.
            DataGridViewRow linha = vales.Rows[vales.Rows.Add()];
            linha.Cells["CNPJFornec"].Value = "45612378000184";
            linha.Cells["NumComprov"].Value = "VP-10";
            linha.Cells["ValorVale"].Value = "85,00";
            linha.Cells["CPF_CNPJ_Pag"].Value = "11222333000181";
            linha.Cells["Seq_Vale"].Value = 1;
            // The current row is chosen through a visible cell before the edit handler runs.
            vales.CurrentCell = linha.Cells["NumComprov"];
            Clica(f, "BtEditarValeClick");
            FrmValePedagio vale = Campo<FrmValePedagio>(f, "frm_FrmValePedagio");
            // A 14-digit payer reopens with the CNPJ option checked and its mask shown.
            Assert.True(Campo<RadioButton>(vale, "rbCNPJ").Checked);
            Assert.True(Campo<MaskedTextBox>(vale, "mktCNPJDoc").Visible);

            Campo<TextBox>(vale, "txtValorVale").Text = "85,,00";
            // A doubled comma in the voucher value is refused with exactly this message.
            Assert.Equal(new[] { "Valor do campo 'Valor do Vale Pedágio' inválido!" }, Clica(vale, "BtConfirmaClick"));
            f.Close();
        }

        /// <summary>
        /// Two payments, each with its instalment 1 and component 1: those deleted in the second
        /// payment's window are its own, and the first payment keeps its.
        /// </summary>
        [Fact]
        public void ParcelaEComponenteExcluidosSaoOsDoPagamentoAberto()
        {
            frmEmiteMDFe f = Abre("");
            // Both passes add the same data, so each payment gets instalment 001 and one
            // component. Only the payment they belong to tells them apart.
            for (int i = 0; i < 2; i++)
            {
                Clica(f, "BtIncluirInfPagClick");
                FrmPagamentosFrete pag = Campo<FrmPagamentosFrete>(f, "frm_FrmPagamentosFrete");
                Campo<RadioButton>(pag, "rbCNPJ").Checked = true;
                Campo<MaskedTextBox>(pag, "mktCNPJPagamentosFrete").Text = "11222333000181";
                Campo<TextBox>(pag, "txtValorContrato").Text = "100,00";
                Campo<ComboBox>(pag, "cbFormaPagamento").SelectedValue = 1;
                Campo<TextBox>(pag, "txtNumeroBanco").Text = "001";
                Clica(pag, "BtIncluirPagamentoPrazoClick");
                FrmPagamentoPrazoFrete parcela = Campo<FrmPagamentoPrazoFrete>(pag, "frm_FrmPagamentoPrazoFrete");
                Campo<TextBox>(parcela, "txtNumeroParcela").Text = "001";
                Campo<MaskedTextBox>(parcela, "dtVencimentoParcela").Text = "10/04/2024";
                Campo<TextBox>(parcela, "txtValorParcela").Text = "100,00";
                Clica(parcela, "BtConfirmaClick");
                Clica(pag, "BtIncluirCompClick");
                FrmComponentesPag comp = Campo<FrmComponentesPag>(pag, "frm_FrmComponentesPagamento");
                Campo<ComboBox>(comp, "cbTipoComponente").SelectedValue = 1;
                Campo<TextBox>(comp, "txtValorComponente").Text = "100,00";
                Assert.Empty(Clica(comp, "BtConfirmaClick"));
                Assert.Empty(Clica(pag, "BtConfirmaClick"));
            }
            DataGridView pagamentos = Campo<DataGridView>(f, "dgvPagamentosFrete");
            // Row index 1 is the second payment, whose window is opened for editing.
            pagamentos.CurrentCell = pagamentos.Rows[1].Cells["CPF_CNPJ_Resp"];
            Clica(f, "BtEditarInfPagClick");
            FrmPagamentosFrete segundo = Campo<FrmPagamentosFrete>(f, "frm_FrmPagamentosFrete");
            // Pairs each grid in the payment window with its delete handler. Row 0 of each grid is
            // deleted through its first visible cell.
            foreach (string[] grade in new[] { new[] { "dgvParcela", "BtExcluirPagamentoFreteClick" }, new[] { "dgvCompPag", "BtExcluirCompClick" } })
            {
                DataGridView g = Campo<DataGridView>(segundo, grade[0]);
                g.CurrentCell = g.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Clica(segundo, grade[1]);
            }
            // The window is disposed without being confirmed.
            segundo.Dispose();
            // One instalment and one component remain in the form's lists, and both belong to
            // payment 1.
            Assert.Equal(new[] { 1 }, Campo<List<TmdfeParcelaFrete.ParcelaFrete>>(f, "listaParcelaPag").Select(p => p.seq_pagamentofrete));
            Assert.Equal(new[] { 1 }, Campo<List<TmdfeCompPag.CompPagamento>>(f, "listaCompPag").Select(c => c.seq_pagfrete));
            f.Close();
        }

        /// <summary>
        /// A contract value that is no number is cleared when the field is left, and is then asked
        /// for; a payment with neither bank nor institution CNPJ (its mask left empty) is refused.
        /// </summary>
        [Fact]
        public void PagamentoSemValorLegivelOuSemBancoNemInstituicaoRecusado()
        {
            frmEmiteMDFe f = Abre("");
            Clica(f, "BtIncluirInfPagClick");
            FrmPagamentosFrete pag = Campo<FrmPagamentosFrete>(f, "frm_FrmPagamentosFrete");
            Campo<RadioButton>(pag, "rbCNPJ").Checked = true;
            Campo<MaskedTextBox>(pag, "mktCNPJPagamentosFrete").Text = "11222333000181";
            Campo<TextBox>(pag, "txtValorContrato").Text = "1,,2";
            // The Validated handler is called directly, as leaving the field would do.
            Clica(pag, "txtValorContratoValidated");
            // Single also requires that exactly one message is shown.
            Assert.StartsWith("Obrigatório o preenchimento do Campo Valor Contrato", Clica(pag, "BtConfirmaClick").Single());
            Campo<TextBox>(pag, "txtValorContrato").Text = "100,00";
            // This payment form with no bank number, agency or institution CNPJ is refused.
            Campo<ComboBox>(pag, "cbFormaPagamento").SelectedValue = 0;
            Assert.StartsWith("Obrigatório o preenchimento do Número e Agência do Banco", Clica(pag, "BtConfirmaClick").Single());
            pag.Dispose();
            f.Close();
        }

        /// <summary>
        /// Components saved again with one whose description is longer than the column: nothing
        /// is written and the stored components stay.
        /// </summary>
        [Fact]
        public void ComponentesQueFalhamAoGravarDeixamOsGravados()
        {
            // The manifest row is inserted directly, and its id is used as text by the save
            // method.
            string id = ManifestoTeste.Insere("12345678000195", "RS").ToString();
            Func<string, TmdfeCompPag.CompPagamento> componente = desc => new TmdfeCompPag.CompPagamento { seq_pagfrete = 1, tpcomp = "01", desc_outros = desc, valor_comp = "10,00" };
            // One component is stored first.
            Assert.True(TmdfeCompPag.gravaMdfeCompPag(id, new List<TmdfeCompPag.CompPagamento> { componente("PEDAGIO") }));
            // The second save holds a description of 70 characters and must return false.
            Assert.False(TmdfeCompPag.gravaMdfeCompPag(id, new List<TmdfeCompPag.CompPagamento> { componente("OUTRO"), componente(new string('X', 70)) }));
            // Reading back by numeric id still gives only the first component.
            Assert.Equal(new[] { "PEDAGIO" }, TmdfeCompPag.retornaCompPag(Convert.ToInt32(id)).Select(c => c.desc_outros));
        }

        [Fact]
        public void CondutorComCpfInvalidoERecusadoComSuaMensagem()
        {
            frmEmiteMDFe f = Abre("");
            Campo<TextBox>(f, "txtCpfCondutor").Text = "12345678900";
            Campo<TextBox>(f, "txtNomeCondutor").Text = "FULANO";
            // The message quotes the CPF as typed, and no driver row is added to the grid.
            Assert.Equal(new[] { "CPF '12345678900', inválido!" }, Clica(f, "BtIncluirCondutorClick"));
            Assert.Equal(0, Campo<DataGridView>(f, "dgvCondutores").RowCount);
            f.Close();
        }
    }
}
