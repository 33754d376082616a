/*
 * Loads a stored manifest from DadosMDFe's readers and the entity helpers into the form's fields,
 * grids and in-memory lists, and writes it back. CarregaMDFe clears the grids and reads the mdfe
 * row, then walks each child reader through Linhas, which hides the Informix case where the first
 * row has already been read. Saving runs BtSalvarClick, then ValidaMDFe, then GravaMDFe, then
 * CarregaMDFe again, so the screen is reloaded from what was just written. GravaMDFe inserts or
 * updates the mdfe row. When editing, it deletes every child row by idmdfe and inserts them again
 * from the grids and from the lists filled on load (documents, units, seals, insurance, payments),
 * so those lists must stay loaded between reading and saving.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// Reading a manifest into the screen and writing it back: the mdfe row and every child table
    /// that DadosMDFe reads.
    /// </summary>
    public partial class frmEmiteMDFe
    {
        #region Leitura

        /// <summary>
        /// The rows of one of DadosMDFe's readers. On Informix DadosMDFe has already read the first
        /// row, so that row comes first; elsewhere Read moves to each row.
        /// </summary>
        private static IEnumerable<DbDataReader> Linhas(DadosMDFe dados, DbDataReader r)
        {
            // On Informix the reader already sits on its first row, so calling Read first would
            // skip that row. HasRows keeps an empty reader from yielding a row that is not there.
            if (dados.bBancoInformix)
            {
                if (!r.HasRows)
                    yield break;
                // The do-while yields the current row before advancing, so the row already read
                // comes out first. It ends when Read returns false.
                do
                    yield return r;
                while (r.Read());
            }
            else
                while (r.Read())
                    yield return r;
        }

        /// <summary>
        /// Trims the column's text. A database null turns into "" through DBNull's ToString, which
        /// is why callers test for "" before converting.
        /// </summary>
        private static string Texto(DbDataReader r, string coluna)
        {
            return r[coluna].ToString().Trim();
        }

        /// <summary>
        /// Reads the manifest idMDFe back into every tab.
        /// </summary>
        private void CarregaMDFe()
        {
            // The grids are cleared first, because CarregaMDFe also runs after a save and would
            // otherwise append to the rows already shown.
            DataGridView[] grades = { dgvUfs, dgvMunicipio, dgvCondutores, dgvReboque, dgvCIOT, dgvContratante, dgvValePedagio,
                dgvPagamentosFrete, dgvMunDeDescarregamento, dgvSeguroCarga, dgvNroDocumento, dgvLacre };
            foreach (DataGridView dgv in grades)
                dgv.Rows.Clear();

            DadosMDFe dados = new DadosMDFe(idMDFe);
            // When the id has no mdfe row, an error is shown and NovoMDFe resets the screen. The
            // method returns before any child reader is touched.
            if (!dados.bTemMdfe)
            {
                MessageBox.Show("MDF-e '" + numeroMDFeParmetro + "' não encontrado!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                NovoMDFe();
                return;
            }

            DbDataReader m = dados.reMdfe;
            // serie, tpemit and tpemis go through Convert.ToInt32, so these columns must hold
            // digits for the load to succeed.
            cbSerieMDFe.SelectedValue = Convert.ToInt32(Texto(m, "serie"));
            txtNumero.Text = Texto(m, "numero");
            dtEmissaoMDFe.Text = Genericos.ConvertData(Texto(m, "demi"));
            mkbHoraMDFe.Text = Genericos.ConverteHora(Texto(m, "hemi"));
            dtViagem.Text = Genericos.ConvertData(Texto(m, "diniviagem"));
            mkbHoraViagem.Text = Genericos.ConverteHora(Texto(m, "hiniviagem"));
            cbTipoEmitente.SelectedValue = Convert.ToInt32(Texto(m, "tpemit"));
            cbFormaEmissao.SelectedValue = Convert.ToInt32(Texto(m, "tpemis"));
            // tptransp is stored 1-based and the combo index is 0-based, so a stored 2 selects
            // index 1. An empty column selects -1, meaning no item. GravaMDFe writes SelectedIndex
            // + 1, which reverses this.
            cbTipoTransportador.SelectedIndex = Texto(m, "tptransp").Equals("") ? -1 : Convert.ToInt32(Texto(m, "tptransp")) - 1;
            Seleciona(cbUfCarregamento, Texto(m, "ufini"));
            Seleciona(cbUfDescarregamento, Texto(m, "uffim"));
            ckbIndCanalVerde.Checked = Texto(m, "indcanalverde").Equals("1");
            if (!Texto(m, "cunid").Equals(""))
                cbCodMedida.SelectedValue = Convert.ToInt32(Texto(m, "cunid"));
            txtPBTMercTrans.Text = Texto(m, "qcarga");
            string chave = Texto(m, "chaveacesso");
            txtChaveAcesso.Text = chave;
            // Only a full 44-character key is split. The eight characters starting at offset 35
            // fill the numeric code, and the character at offset 43, the last one, fills the check
            // digit.
            if (chave.Length == 44)
            {
                txtCodNumerico.Text = chave.Substring(35, 8);
                txtDV.Text = chave.Substring(43, 1);
            }
            // The status is kept in a local because HabilitaBotoes needs it once every tab has
            // been loaded.
            int idStatus = Convert.ToInt32(Texto(m, "idstatus"));
            cbStatus.SelectedValue = idStatus;

            foreach (DbDataReader r in Linhas(dados, dados.rePercurso))
                dgvUfs.Rows.Add(Texto(r, "ufper"), Genericos.CodigoIbgeUF(Texto(r, "ufper")));
            // Every loading municipality gets the mdfe row's ufini as its UF, not a value from its
            // own row.
            foreach (DbDataReader r in Linhas(dados, dados.reMunCarrega))
                dgvMunicipio.Rows.Add(Texto(r, "xmuncarrega"), Texto(m, "ufini"), Convert.ToInt32(Texto(r, "cmuncarrega")));
            // The unloading UF is not stored; it is derived from the municipality code through
            // Genericos.retornaUF.
            foreach (DbDataReader r in Linhas(dados, dados.reMunDescarga))
                dgvMunDeDescarregamento.Rows.Add(Genericos.retornaUF(Texto(r, "cmundescarga")), Texto(r, "xmundescarga"), Convert.ToInt32(Texto(r, "cmundescarga")));

            // The list is rebuilt on every load. GravaMDFe writes it back sorted by unloading
            // municipality and seq_nfe, and the unit and seal lists refer to it by seq_nfe.
            listaNFe = new List<Lista_NFe>();
            foreach (DbDataReader r in Linhas(dados, dados.reNFe))
                listaNFe.Add(new Lista_NFe
                {
                    seqnfe = Convert.ToInt32(Texto(r, "seq_nfe")),
                    cMunDescarga = Convert.ToInt32(Texto(r, "cmundescarga")),
                    ChaveAcesso = Texto(r, "chnfe"),
                    indReentrega = Texto(r, "indreentrega").Equals("1") ? 1 : 0,
                    Emissao = Genericos.ConvertData(Texto(r, "demissao")),
                    CPFCNPJDestinatario = Texto(r, "cpf_cnpj_dest"),
                    Valor = Convert.ToDecimal(Texto(r, "valor"))
                });
            // The units and seals are fetched by the entity helpers, with 0 as the second
            // argument, and kept in fields that GravaMDFe writes back unchanged.
            listaUnidTransp = TcUnidadeTransporte.BuscaUnidTransp(idMDFe, 0);
            listaLacreUnidTransp = TcUnidadeTransporte.BuscaLacresUnidTransp(idMDFe, 0);
            listaUnidCarga = TcUnidadeCarga.BuscaUnidCargaTransp(idMDFe, 0);
            listaLacreUnidCarga = TcUnidadeCarga.BuscaLacresUnidCarga(idMDFe, 0);

            // Each row overwrites the same text boxes, so if the reader returns several traction
            // rows, the last one is what the screen shows.
            foreach (DbDataReader r in Linhas(dados, dados.reTracao))
            {
                txtCodigoInternoVeiculo.Text = Texto(r, "cint");
                txtPlaca.Text = Texto(r, "placa");
                txtRenavam.Text = Texto(r, "renavam");
                txtTara.Text = Texto(r, "tara");
                txtCapacidade.Text = Texto(r, "capkg");
                txtCapacidadeM3.Text = Texto(r, "capm3");
                if (!Texto(r, "tprod").Equals(""))
                    cbTipoRodado.SelectedValue = Convert.ToInt32(Texto(r, "tprod"));
                if (!Texto(r, "tpcar").Equals(""))
                    cbTipoCarreceria.SelectedValue = Convert.ToInt32(Texto(r, "tpcar"));
                Seleciona(cbUfVeiculoTracao, Texto(r, "uf"));
                txtCodAgPorto.Text = Texto(r, "codagporto");
            }
            foreach (DbDataReader r in Linhas(dados, dados.reRodo))
                txtRntrc.Text = Texto(r, "rntrc");
            // The box is unchecked before the loop so that a manifest without an owner row does
            // not keep the previous state. CarregaMDFe calls CkbProprietarioClick after setting
            // Checked, so that the box's own handling runs for the loaded state.
            ckbProprietario.Checked = false;
            foreach (DbDataReader r in Linhas(dados, dados.reProp))
            {
                ckbProprietario.Checked = true;
                CkbProprietarioClick(ckbProprietario, EventArgs.Empty);
                // An 11-character document is taken as a CPF, and any other length as a CNPJ.
                rbCpfProprietario.Checked = Texto(r, "cnpj_cpf").Length == 11;
                rbCnpjProprietario.Checked = !rbCpfProprietario.Checked;
                txtCnpjCpfProprietario.Text = Texto(r, "cnpj_cpf");
                txtRntrcProprietario.Text = Texto(r, "rntrc");
                txtNomeProprietario.Text = Texto(r, "xnome");
                txtIEProprietario.Text = Texto(r, "ie");
                Seleciona(cbUfProprietario, Texto(r, "uf"));
                if (!Texto(r, "tpprop").Equals(""))
                    cbTipoProprietário.SelectedValue = Convert.ToInt32(Texto(r, "tpprop"));
            }
            // When no owner row was read, the handler still runs once with the box unchecked.
            if (!ckbProprietario.Checked)
                CkbProprietarioClick(ckbProprietario, EventArgs.Empty);
            foreach (DbDataReader r in Linhas(dados, dados.reCondutor))
                dgvCondutores.Rows.Add(Texto(r, "cpf"), Texto(r, "xnome"));
            // The loader gives 0 for an empty number; the grid shows it empty, as it was typed.
            Func<int, string> numero = n => n == 0 ? "" : n.ToString();
            // Trailers come from TmdfeReboque rather than a DadosMDFe reader. Their type codes
            // arrive as descriptions, which CodigoCarroceria and CodigoProprietario map back to
            // codes on save.
            foreach (TmdfeReboque.Reboque rb in TmdfeReboque.retornaReboque(idMDFe, 0))
                dgvReboque.Rows.Add(rb.codintveic, rb.placa, rb.renavam, rb.tpcar_des, rb.ufveic, rb.tara, numero(rb.capkg), numero(rb.capm3), rb.propriedade,
                    numero(rb.rntrc), rb.nomeProp, rb.cpf_cnpj, rb.inscEst, rb.uf, rb.tpprop_des, rb.seq_veicreboque);
            foreach (DbDataReader r in Linhas(dados, dados.reCiot))
                dgvCIOT.Rows.Add(Texto(r, "ciot"), Texto(r, "cpf_cnpj"), Convert.ToInt32(Texto(r, "seq_ciot")));
            foreach (DbDataReader r in Linhas(dados, dados.reContratante))
                dgvContratante.Rows.Add(Texto(r, "cpf_cnpj"), Convert.ToInt32(Texto(r, "seq_contratante")), Texto(r, "xnome"), Texto(r, "id_estrang"));
            foreach (DbDataReader r in Linhas(dados, dados.reValePed))
                dgvValePedagio.Rows.Add(Texto(r, "cnpjforn"), Texto(r, "cpf_cnpjpg"), Texto(r, "ncompra"), Convert.ToDecimal(Texto(r, "vvaleped")), Convert.ToInt32(Texto(r, "seq_nfe")));

            // Payments, instalments and components are loaded into separate lists, and only the
            // payments are shown through MostraPagamento. The instalments and components point at
            // their payment by seq, which GravaMDFe renumbers.
            listaPagamentosFrete = TmdfePagamentosFrete.retornaPagamentosFrete(idMDFe, 0);
            listaParcelaPag = TmdfeParcelaFrete.retornaParcelaFrete(idMDFe);
            listaCompPag = TmdfeCompPag.retornaCompPag(idMDFe);
            foreach (TmdfePagamentosFrete.PagamentosFrete pag in listaPagamentosFrete)
                MostraPagamento(pag);

            listaSeguroCarga = new List<TcSeguroCarga.SeguroCarga>();
            // Each insurance goes both into listaSeguroCarga, which is what GravaMDFe writes, and
            // into the grid through MostraSeguro.
            foreach (DbDataReader r in Linhas(dados, dados.reSeguroCarga))
            {
                TcSeguroCarga.SeguroCarga seguro = new TcSeguroCarga.SeguroCarga
                {
                    idMDFe = idMDFe,
                    seq_seguro = Convert.ToInt32(Texto(r, "seq_segurocarga")),
                    respseg = Convert.ToInt32(Texto(r, "respseg")),
                    cpf_cnpj_resp = Texto(r, "cpf_cnpj"),
                    xseg = Texto(r, "xseg"),
                    cnpj_seguradora = Texto(r, "cnpj_seg"),
                    nApol = Texto(r, "napol")
                };
                // The description is found by matching respseg against Genericos.RespSeguroLista.
                // With no match, resp_seguro_des keeps its default.
                foreach (TcSeguroCarga resp in Genericos.RespSeguroLista())
                    if (resp.Id == seguro.respseg)
                        seguro.resp_seguro_des = resp.RespSeguro;
                listaSeguroCarga.Add(seguro);
                MostraSeguro(seguro);
            }
            listaAverbacoes = TcSeguroCarga.BuscaAverbacoes(idMDFe, 0);

            TmdfeProdPredominante.ProdPredominante prod = TmdfeProdPredominante.retornaProdPredominante(idMDFe);
            // retornaProdPredominante can return null, or an object whose idMDFe is 0, when
            // nothing is stored. Only when a product is stored are the product fields filled.
            if (prod != null && prod.idMDFe != 0)
            {
                // An empty tpcarga selects the value 0 instead of failing the conversion.
                cbTipoCarga.SelectedValue = prod.tpcarga.Equals("") ? 0 : Convert.ToInt32(prod.tpcarga);
                txtDescricaoProd.Text = prod.desc_prod;
                txtGtin.Text = prod.gtin;
                txtNCM.Text = prod.ncm;
                txtCEPCarrega.Text = prod.cep_carrega;
                txtLatitude.Text = prod.lat_carrega;
                txtLongitude.Text = prod.long_carrega;
                txtCEPDescarrega.Text = prod.cep_desc;
                txtLatitudeDes.Text = prod.lat_desc;
                txtLongitudeDes.Text = prod.long_desc;
            }
            foreach (DbDataReader r in Linhas(dados, dados.reautXml))
                dgvNroDocumento.Rows.Add(Texto(r, "cpf_cnpj"));
            foreach (DbDataReader r in Linhas(dados, dados.reLacre))
                dgvLacre.Rows.Add(Texto(r, "nlacre"));
            // Unlike the Texto columns, these long texts are not trimmed.
            foreach (DbDataReader r in Linhas(dados, dados.reinfCpl))
                txtInfoCPL.Text = r["mdfeinfcpl"].ToString();
            foreach (DbDataReader r in Linhas(dados, dados.reinfAdFisco))
                txtInfoAdicionais.Text = r["mdfeinfadfisco"].ToString();

            // The derived lists, the totals and the button states are worked out only now, because
            // they read the grids and lists filled above.
            PreencheUfDescarregamento();
            PreencheUfDocumentos(cbUfNFe);
            PreencheUfDocumentos(cbUFCTe);
            AtualizaTotais();
            HabilitaBotoes(idStatus);
        }

        #endregion

        #region Gravação

        /// <summary>
        /// Checks what the screen must hold before it is written.
        /// </summary>
        private bool ValidaMDFe()
        {
            // The checks form an else-if chain, so only the first failure is reported. An empty
            // erro at the end means that every check passed.
            string erro = "";
            // qCarga only serves as the out target of TryParse; the parsed value is not used here.
            decimal qCarga;
            // The series combo and the number are required, and the emission date and time must
            // both be valid.
            if (cbSerieMDFe.SelectedValue == null)
                erro = "Obrigatório o preenchimento do Campo '" + lbSerie.Text + "'!";
            else if (txtNumero.Text.Trim().Equals(""))
                erro = "Obrigatório o preenchimento do Campo '" + blNumero.Text + "'!";
            else if (!Genericos.DataValida(dtEmissaoMDFe.Text) || !Genericos.HoraValida(mkbHoraMDFe.Text))
                erro = "Data/Hora de Emissão inválida!";
            else if (!dtViagem.Text.Replace("/", "").Trim().Equals("") && !Genericos.DataValida(dtViagem.Text))
                erro = "Data Início Viagem inválida!";
            else if (!mkbHoraViagem.Text.Replace(":", "").Trim().Equals("") && !Genericos.HoraValida(mkbHoraViagem.Text))
                erro = "Hora Início Viagem inválida!";
            else if (cbUfCarregamento.Text.Equals(""))
                erro = "Obrigatório o preenchimento do Campo '" + gbLocalCarregamento.Text + " - " + lbUfCarregamento.Text + "'!";
            else if (cbUfDescarregamento.Text.Equals(""))
                erro = "Obrigatório o preenchimento do Campo '" + gbDescarregamento.Text + " - " + lbUfDescarregamento.Text + "'!";
            else if (ckbProprietario.Checked && !(rbCpfProprietario.Checked ? Genericos.ValidaCPF(txtCnpjCpfProprietario.Text.Trim()) : Genericos.ValidaCNPJ(txtCnpjCpfProprietario.Text.Trim())))
                erro = "CPF/CNPJ do Proprietário '" + txtCnpjCpfProprietario.Text.Trim() + "', inválido!";
            else if (!txtPBTMercTrans.Text.Trim().Equals("") && !decimal.TryParse(txtPBTMercTrans.Text.Trim(), out qCarga))
                erro = "Peso Bruto Total Carga '" + txtPBTMercTrans.Text.Trim() + "', inválido!";
            else
                foreach (DataGridViewRow linha in dgvReboque.Rows)
                    if (Celula(linha, "Placa").Equals(""))
                        erro = "Placa do Reboque não informada!";
            // The checks report failure only through erro, so the one message box here covers
            // every check.
            if (erro.Equals(""))
                return true;
            MessageBox.Show(erro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// When validation fails, the form stays as typed and nothing is written.
        /// </summary>
        private void BtSalvarClick(object sender, EventArgs e)
        {
            if (!ValidaMDFe())
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                // If GravaMDFe throws, the cursor is restored, the error is logged and shown, and
                // the method returns without reloading. The screen then still holds the typed
                // values, while the database may hold whatever statements ran before the error.
                GravaMDFe();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Genericos.GravaLog("BtSalvarClick(): " + ex.ToString());
                MessageBox.Show("Erro ao gravar o MDF-e!\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor = Cursors.Default;
            // The screen shows what was written, as it would be opened again.
            numeroMDFeParmetro = txtNumero.Text.Trim();
            // Reloading also sets the combos, totals and buttons from the stored status, just as
            // opening the manifest would.
            CarregaMDFe();
            MessageBox.Show("MDF-e gravado com sucesso!", "MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Runs one statement with its values bound in order to its "?" markers; text goes
        /// trimmed, as Genericos.retSQLString writes it.
        /// </summary>
        private static void Executa(string sql, params object[] valores)
        {
            // Only string values are trimmed. Numbers, decimals and nulls pass through as they
            // are, and a null is how Inteiro, Data, Hora and Rateio mark an empty column.
            Ttabela.Executa(sql, Array.ConvertAll(valores, valor => valor is string ? ((string)valor).Trim() : valor));
        }

        private static string Celula(DataGridViewRow linha, string coluna)
        {
            // A cell with no value reads as "", so callers can treat an untouched new grid cell
            // like an empty one.
            return linha.Cells[coluna].Value == null ? "" : linha.Cells[coluna].Value.ToString().Trim();
        }

        /// <summary>
        /// An integer column from text: null when empty.
        /// </summary>
        private static object Inteiro(string texto)
        {
            // Empty text becomes null. Text that is not an integer makes Convert.ToInt32 throw,
            // and BtSalvarClick reports that.
            return texto.Trim().Equals("") ? null : (object)Convert.ToInt32(texto.Trim());
        }

        /// <summary>
        /// yyyymmdd from a dd/mm/yyyy[ hh:mm:ss] text, null when there is no date.
        /// </summary>
        private static object Data(string texto)
        {
            // Null text, or a mask with only slashes and spaces, gives null. Otherwise the first
            // ten characters, the date part, are converted and parsed as an integer.
            if (texto == null || texto.Replace("/", "").Trim().Equals(""))
                return null;
            return Convert.ToInt32(Genericos.ConvertData(texto.Trim().Substring(0, 10)));
        }

        /// <summary>
        /// The units' windows leave an apportioned quantity left empty at 0; it is written empty.
        /// </summary>
        private static object Rateio(decimal qtdRat)
        {
            // A quantity of 0 is written as null, and any other value, such as 2.5, is written as
            // it is.
            return qtdRat == 0 ? null : (object)qtdRat;
        }

        private static object Hora(string texto)
        {
            // A time mask that holds only colons and spaces is written as null.
            if (texto.Replace(":", "").Trim().Equals(""))
                return null;
            return Convert.ToInt32(Genericos.ConverteHora(texto.Trim()));
        }

        /// <summary>
        /// A code typed or shown in the trailer grid as the code itself or its description.
        /// </summary>
        private static object CodigoCarroceria(string texto)
        {
            // The first type whose description or numeric code equals the cell text wins. The grid
            // shows descriptions after a load but may hold codes, and text matching neither is
            // written as null.
            foreach (TcTipoCarroceria tipo in Genericos.TipoCarroceriaLista())
                if (tipo.descricao == texto || tipo.tpCar.ToString() == texto)
                    return tipo.tpCar;
            return null;
        }

        private static object CodigoProprietario(string texto)
        {
            // Works the same way for owner types: the cell may hold the description shown after a
            // load or the numeric Id, and with no match the column is null.
            foreach (TcTipoProprietario tipo in Genericos.TipoProprietarioLista())
                if (tipo.TipoProprietario == texto || tipo.Id.ToString() == texto)
                    return tipo.Id;
            return null;
        }

        /// <summary>
        /// Writes the manifest: a new id, or the same id with its rows replaced.
        /// </summary>
        private void GravaMDFe()
        {
            // An id of 0 means the manifest has never been written, so Tmdfe.proxId supplies the
            // next id. Otherwise the row is rewritten under the same id.
            bool bNovo = idMDFe == 0;
            int id = bNovo ? Convert.ToInt32(Tmdfe.proxId()) : idMDFe;
            string cnpj = Genericos.dadosEmitente.Cnpj.Trim();
            string serie = cbSerieMDFe.SelectedValue.ToString();
            // The number is parsed and printed again, so leading zeros go away ("007" becomes "7")
            // before it enters the key and the row.
            string numero = Convert.ToInt32(txtNumero.Text.Trim()).ToString();
            string tpEmis = cbFormaEmissao.SelectedValue.ToString();
            int tpEmit = Convert.ToInt32(cbTipoEmitente.SelectedValue);
            // The numeric code is the id padded to eight digits, the cMDF the batch writer sends.
            string chave = ChaveAcessoMDFe.GerachaveAcesso(Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString(),
                Genericos.CoverteDataAAMM(dtEmissaoMDFe.Text), cnpj, tbModelo.Text, serie, numero, tpEmis, id.ToString());

            // The values follow the order of colunas, with id last. Both statements rely on that:
            // the insert appends idmdfe as the last column, and the update binds it to "where
            // idmdfe = ?". modal and idstatus are always written as 1, qcte is the document count
            // only when tpEmit is 1, and vcarga is the sum of the documents' values.
            object[] mdfe = { cnpj, chave, Convert.ToInt32(serie), Convert.ToInt32(numero), Data(dtEmissaoMDFe.Text), Hora(mkbHoraMDFe.Text),
                1, tpEmit, Convert.ToInt32(tpEmis), cbUfCarregamento.Text, cbUfDescarregamento.Text,
                listaNFe.Count, tpEmit == 1 ? listaNFe.Count : 0, listaNFe.Sum(r => r.Valor), cbCodMedida.SelectedValue,
                txtPBTMercTrans.Text.Trim().Equals("") ? 0m : Convert.ToDecimal(txtPBTMercTrans.Text.Trim()), ckbIndCanalVerde.Checked ? 1 : 0, 1,
                cbTipoTransportador.SelectedIndex < 0 ? null : (object)(cbTipoTransportador.SelectedIndex + 1), Data(dtViagem.Text), Hora(mkbHoraViagem.Text), id };
            // For the update, Replace turns "cnpj, chaveacesso, ..., hiniviagem" into "cnpj = ?,
            // chaveacesso = ?, ..., hiniviagem", and the appended " = ?" completes the last
            // column.
            string colunas = "cnpj, chaveacesso, serie, numero, demi, hemi, modal, tpemit, tpemis, ufini, uffim, qnfe, qcte, vcarga, cunid, qcarga, indcanalverde, idstatus, tptransp, diniviagem, hiniviagem";
            if (bNovo)
                Executa("insert into mdfe (" + colunas + ", idmdfe) values (" + string.Join(", ", mdfe.Select(v => "?")) + ")", mdfe);
            else
                Executa("update mdfe set " + colunas.Replace(",", " = ?,") + " = ? where idmdfe = ?", mdfe);
            // The field is set once the mdfe row exists, so the reload in BtSalvarClick reads the
            // row just written.
            idMDFe = id;

            // A manifest being edited has every child row deleted and written again from the
            // screen and lists. A new manifest has no child rows, so the deletes are skipped.
            if (!bNovo)
            {
                string[] tabelas = { "mdfemuncarrega", "mdfemundescarga", "mdfepercurso", "mdferodo", "mdfetracao", "mdfeprop", "mdfecondutor",
                    "mdfeciot", "mdfevaleped", "mdfecontratante", "mdfeveicreboque", "mdfeinfcpl", "mdfeinfadfisco", "mdfeautxml", "mdfelacre",
                    "mdfenfe", "mdfeunidtranspnfe", "mdfelacunidtransp", "mdfeunidcarganfe", "mdfelacunidcarganfe", "mdfesegurocarga",
                    "mdfeaverbseg", "mdfeprodpre" };
                foreach (string tabela in tabelas)
                    Executa("delete from " + tabela + " where idmdfe = ?", id);
                // The payments of later events stay; the manifest's own are written again below.
                Executa("delete from mdfepagfrete where idmdfe = ? and idevento is null", id);
            }

            // The column names passed to Celula are the grids' own column names, not database
            // names.
            foreach (DataGridViewRow linha in dgvMunicipio.Rows)
                Executa("insert into mdfemuncarrega (idmdfe, cmuncarrega, xmuncarrega) values (?, ?, ?)", id, Inteiro(Celula(linha, "MunicipioCod")), Celula(linha, "MunicipioDes"));
            foreach (DataGridViewRow linha in dgvUfs.Rows)
                Executa("insert into mdfepercurso (idmdfe, ufper) values (?, ?)", id, Celula(linha, "dataGridViewTextBoxColumn2"));
            foreach (DataGridViewRow linha in dgvMunDeDescarregamento.Rows)
                Executa("insert into mdfemundescarga (idmdfe, cmundescarga, xmundescarga) values (?, ?, ?)", id, Inteiro(Celula(linha, "MunicipioCodi")), Celula(linha, "MunicipioDesc"));

            // Documents by municipality, and their units and seals in the documents' order, as
            // the batch writer pairs them.
            List<Lista_NFe> docs = listaNFe.OrderBy(r => r.cMunDescarga).ThenBy(r => r.seqnfe).ToList();
            // ordem gives a document's position in docs. FindIndex returns -1 for a seq_nfe that
            // is not in docs, so rows pointing at such a document sort before all the others.
            Func<int, int> ordem = seq => docs.FindIndex(r => r.seqnfe == seq);
            foreach (Lista_NFe doc in docs)
                Executa("insert into mdfenfe (idmdfe, seq_nfe, cmundescarga, chnfe, indreentrega, demissao, cpf_cnpj_dest, valor) values (?, ?, ?, ?, ?, ?, ?, ?)",
                    id, doc.seqnfe, doc.cMunDescarga, doc.ChaveAcesso, doc.indReentrega, Data(doc.Emissao), doc.CPFCNPJDestinatario ?? "", doc.Valor);
            // Units are written grouped in the order of their documents, then by their own seq.
            // The seals below add their own seq as a further key, so they follow the same
            // grouping.
            foreach (TcUnidadeTransporte.UnidTransp u in listaUnidTransp.OrderBy(r => ordem(r.seq_nfe)).ThenBy(r => r.seq_unidtransp))
                Executa("insert into mdfeunidtranspnfe (idmdfe, seq_nfe, seq_unidtranspnfe, tpunidtransp, idunidtransp, qtdrat) values (?, ?, ?, ?, ?, ?)",
                    id, u.seq_nfe, u.seq_unidtransp, u.tpUnidTransp, u.idUnidTransp, Rateio(u.qtdRat));
            foreach (TcUnidadeTransporte.LacresTransp l in listaLacreUnidTransp.OrderBy(r => ordem(r.seq_nfe)).ThenBy(r => r.seq_unidtransp).ThenBy(r => r.seq_lacunidtransp))
                Executa("insert into mdfelacunidtransp (idmdfe, seq_nfe, seq_unidtranspnfe, seq_lacunidtransp, nlacre) values (?, ?, ?, ?, ?)",
                    id, l.seq_nfe, l.seq_unidtransp, l.seq_lacunidtransp, l.nlacre);
            foreach (TcUnidadeCarga.UnidCarga u in listaUnidCarga.OrderBy(r => ordem(r.seq_nfe)).ThenBy(r => r.seq_unidtransp).ThenBy(r => r.seq_unidcarga))
                Executa("insert into mdfeunidcarganfe (idmdfe, seq_nfe, seq_unidtranspnfe, seq_unidcarganfe, tpunidcarga, idunidcarga, qtdrat) values (?, ?, ?, ?, ?, ?, ?)",
                    id, u.seq_nfe, u.seq_unidtransp, u.seq_unidcarga, u.tpUnidCarga, u.idUnidCarga, Rateio(u.qtdRat));
            foreach (TcUnidadeCarga.LacresCarga l in listaLacreUnidCarga.OrderBy(r => ordem(r.seq_nfe)).ThenBy(r => r.seq_unidtransp).ThenBy(r => r.seq_UnidCarga).ThenBy(r => r.seq_LacUnidCarga))
                Executa("insert into mdfelacunidcarganfe (idmdfe, seq_nfe, seq_unidtranspnfe, seq_unidcarganfe, seq_lacunidcarganfe, nlacre) values (?, ?, ?, ?, ?, ?)",
                    id, l.seq_nfe, l.seq_unidtransp, l.seq_UnidCarga, l.seq_LacUnidCarga, l.nlacre);

            // The traction row is always inserted, even when its fields are empty. Tara and the
            // capacities go through Inteiro, so empty ones are written as null.
            Executa("insert into mdfetracao (idmdfe, cint, placa, renavam, tara, capkg, capm3, tprod, tpcar, uf, codagporto) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                id, txtCodigoInternoVeiculo.Text.Trim(), txtPlaca.Text.Trim(), txtRenavam.Text.Trim(), Inteiro(txtTara.Text), Inteiro(txtCapacidade.Text),
                Inteiro(txtCapacidadeM3.Text), cbTipoRodado.SelectedValue, cbTipoCarreceria.SelectedValue, cbUfVeiculoTracao.Text, txtCodAgPorto.Text.Trim());
            // The rodo row is also always written, with whatever RNTRC is typed, even an empty
            // one.
            Executa("insert into mdferodo (idmdfe, rntrc) values (?, ?)", id, txtRntrc.Text.Trim());
            if (ckbProprietario.Checked)
                Executa("insert into mdfeprop (idmdfe, cnpj_cpf, rntrc, xnome, uf, tpprop, ie) values (?, ?, ?, ?, ?, ?, ?)",
                    id, txtCnpjCpfProprietario.Text.Trim(), txtRntrcProprietario.Text.Trim(), txtNomeProprietario.Text.Trim(), cbUfProprietario.Text,
                    cbTipoProprietário.SelectedValue, txtIEProprietario.Text.Trim());
            // Drivers are written through TmdfeCondutor. A false result becomes an exception that
            // names the CPF and stops the save, and BtSalvarClick reports it.
            foreach (DataGridViewRow linha in dgvCondutores.Rows)
                if (!TmdfeCondutor.gravaCondutor(id, Celula(linha, "Cpf"), Celula(linha, "Nome")))
                    throw new Exception("Condutor " + Celula(linha, "Cpf"));
            // seq restarts for each grid and is incremented before use, so three trailer rows get
            // 1, 2 and 3 in grid order, whatever numbers they had when loaded.
            int seq = 0;
            foreach (DataGridViewRow linha in dgvReboque.Rows)
                Executa("insert into mdfeveicreboque (idmdfe, seq_veicreboque, cint, placa, renavam, tara, capkg, capm3, cpf_cnpj, xnome, ie, rntrc, uf, tpprop, tpcar, ufveic) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    id, ++seq, Celula(linha, "CodInterno"), Celula(linha, "Placa").ToUpper(), Celula(linha, "Renavam"), Inteiro(Celula(linha, "Tara")),
                    Inteiro(Celula(linha, "CapKg")), Inteiro(Celula(linha, "Capm3")), Celula(linha, "CPF_CNPJ_Prop"), Celula(linha, "NomeProp"),
                    Celula(linha, "InscEstadual"), Celula(linha, "RNTRC"), Celula(linha, "UF_Prop").ToUpper(), CodigoProprietario(Celula(linha, "TipProp")),
                    CodigoCarroceria(Celula(linha, "TipCar")), Celula(linha, "UFLicenc").ToUpper());
            seq = 0;
            foreach (DataGridViewRow linha in dgvCIOT.Rows)
                Executa("insert into mdfeciot (idmdfe, seq_ciot, ciot, cpf_cnpj) values (?, ?, ?, ?)", id, ++seq, Celula(linha, "CIOT"), Celula(linha, "CPF_CNPJ_CIOT"));
            seq = 0;
            foreach (DataGridViewRow linha in dgvContratante.Rows)
                Executa("insert into mdfecontratante (idmdfe, seq_contratante, xnome, cpf_cnpj, id_estrang) values (?, ?, ?, ?, ?)",
                    id, ++seq, Celula(linha, "Nome_Con"), Celula(linha, "CPF_CNPJ_Contratante"), Celula(linha, "ID_Estrang"));
            seq = 0;
            // The toll voucher sequence is written into the seq_nfe column. The value is converted
            // straight from the cell object, and Convert.ToDecimal turns a null there into 0.
            foreach (DataGridViewRow linha in dgvValePedagio.Rows)
                Executa("insert into mdfevaleped (idmdfe, seq_nfe, cnpjforn, cpf_cnpjpg, ncompra, vvaleped) values (?, ?, ?, ?, ?, ?)",
                    id, ++seq, Celula(linha, "CNPJFornec"), Celula(linha, "CPF_CNPJ_Pag"), Celula(linha, "NumComprov"), Convert.ToDecimal(linha.Cells["ValorVale"].Value));

            // Insurance keeps the seq_seguro it was loaded or created with, because the averbações
            // below point at it through seq_segurocarga.
            foreach (TcSeguroCarga.SeguroCarga seguro in listaSeguroCarga)
                Executa("insert into mdfesegurocarga (idmdfe, seq_segurocarga, respseg, cpf_cnpj, xseg, cnpj_seg, napol) values (?, ?, ?, ?, ?, ?, ?)",
                    id, seguro.seq_seguro, seguro.respseg, seguro.cpf_cnpj_resp, seguro.xseg, seguro.cnpj_seguradora, seguro.nApol);
            foreach (TcSeguroCarga.AverbacaoSeguro averb in listaAverbacoes)
                Executa("insert into mdfeaverbseg (idmdfe, seq_segurocarga, seq_averbseg, naver) values (?, ?, ?, ?)", id, averb.seq_seguro, averb.seq_averb, averb.nAverb);

            // The product row is written when a cargo type is selected or a description is typed.
            // The type is padded to two digits, so 5 is stored as "05".
            if (cbTipoCarga.SelectedValue != null || !txtDescricaoProd.Text.Trim().Equals(""))
                Executa("insert into mdfeprodpre (idmdfe, tpcarga, xprod, gtin, ncm, cep_carrega, lat_carrega, long_carrega, cep_desc, lat_desc, long_desc) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    id, cbTipoCarga.SelectedValue == null ? "" : cbTipoCarga.SelectedValue.ToString().PadLeft(2, '0'), txtDescricaoProd.Text.Trim(),
                    txtGtin.Text.Trim(), txtNCM.Text.Trim(), txtCEPCarrega.Text.Trim(), txtLatitude.Text.Trim(), txtLongitude.Text.Trim(),
                    txtCEPDescarrega.Text.Trim(), txtLatitudeDes.Text.Trim(), txtLongitudeDes.Text.Trim());
            foreach (DataGridViewRow linha in dgvNroDocumento.Rows)
                Executa("insert into mdfeautxml (idmdfe, cpf_cnpj) values (?, ?)", id, Celula(linha, "cpf_cnpj"));
            seq = 0;
            foreach (DataGridViewRow linha in dgvLacre.Rows)
                Executa("insert into mdfelacre (idmdfe, seq_lacre, nlacre) values (?, ?, ?)", id, ++seq, Celula(linha, "nLacre"));
            // The two information rows are written only when their text is not blank, so a cleared
            // box leaves no row.
            if (!txtInfoCPL.Text.Trim().Equals(""))
                Executa("insert into mdfeinfcpl (idmdfe, mdfeinfcpl) values (?, ?)", id, txtInfoCPL.Text.Trim());
            if (!txtInfoAdicionais.Text.Trim().Equals(""))
                Executa("insert into mdfeinfadfisco (idmdfe, mdfeinfadfisco) values (?, ?)", id, txtInfoAdicionais.Text.Trim());

            // The payment writer numbers the payments 1, 2... in list order; their instalments and
            // components follow them to that number.
            Dictionary<int, int> seqPagamento = new Dictionary<int, int>();
            // Payments with seq 3 and 7, for example, become 1 and 2. The map keeps 3→1 and 7→2,
            // so an instalment that pointed at 7 now points at 2. A seq that is not in the map is
            // left as it is.
            for (int i = 0; i < listaPagamentosFrete.Count; i++)
            {
                seqPagamento[listaPagamentosFrete[i].seq_pagamentos] = i + 1;
                listaPagamentosFrete[i].seq_pagamentos = i + 1;
            }
            foreach (TmdfeParcelaFrete.ParcelaFrete parcela in listaParcelaPag)
                if (seqPagamento.ContainsKey(parcela.seq_pagamentofrete))
                    parcela.seq_pagamentofrete = seqPagamento[parcela.seq_pagamentofrete];
            foreach (TmdfeCompPag.CompPagamento comp in listaCompPag)
                if (seqPagamento.ContainsKey(comp.seq_pagfrete))
                    comp.seq_pagfrete = seqPagamento[comp.seq_pagfrete];
            // The writers run in order and stop at the first false. Any false becomes an
            // exception, so BtSalvarClick reports the save as failed.
            if (!TmdfePagamentosFrete.gravaMdfePagamentosFrete(id, listaPagamentosFrete)
                || !TmdfeParcelaFrete.gravaMdfeParcelaPagFrete(id.ToString(), listaParcelaPag)
                || !TmdfeCompPag.gravaMdfeCompPag(id.ToString(), listaCompPag))
                throw new Exception("Pagamentos do frete");
        }

        #endregion
    }
}
