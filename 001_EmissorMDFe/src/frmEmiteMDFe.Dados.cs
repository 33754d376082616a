using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// Reading a manifest into the screen from every child table that DadosMDFe reads.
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
            if (dados.bBancoInformix)
            {
                if (!r.HasRows)
                    yield break;
                do
                    yield return r;
                while (r.Read());
            }
            else
                while (r.Read())
                    yield return r;
        }

        private static string Texto(DbDataReader r, string coluna)
        {
            return r[coluna].ToString().Trim();
        }

        /// <summary>
        /// Reads the manifest idMDFe back into every tab.
        /// </summary>
        private void CarregaMDFe()
        {
            DataGridView[] grades = { dgvUfs, dgvMunicipio, dgvCondutores, dgvReboque, dgvCIOT, dgvContratante, dgvValePedagio,
                dgvPagamentosFrete, dgvMunDeDescarregamento, dgvSeguroCarga, dgvNroDocumento, dgvLacre };
            foreach (DataGridView dgv in grades)
                dgv.Rows.Clear();

            DadosMDFe dados = new DadosMDFe(idMDFe);
            if (!dados.bTemMdfe)
            {
                MessageBox.Show("MDF-e '" + numeroMDFeParmetro + "' não encontrado!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                NovoMDFe();
                return;
            }

            DbDataReader m = dados.reMdfe;
            cbSerieMDFe.SelectedValue = Convert.ToInt32(Texto(m, "serie"));
            txtNumero.Text = Texto(m, "numero");
            dtEmissaoMDFe.Text = Genericos.ConvertData(Texto(m, "demi"));
            mkbHoraMDFe.Text = Genericos.ConverteHora(Texto(m, "hemi"));
            dtViagem.Text = Genericos.ConvertData(Texto(m, "diniviagem"));
            mkbHoraViagem.Text = Genericos.ConverteHora(Texto(m, "hiniviagem"));
            cbTipoEmitente.SelectedValue = Convert.ToInt32(Texto(m, "tpemit"));
            cbFormaEmissao.SelectedValue = Convert.ToInt32(Texto(m, "tpemis"));
            cbTipoTransportador.SelectedIndex = Texto(m, "tptransp").Equals("") ? -1 : Convert.ToInt32(Texto(m, "tptransp")) - 1;
            Seleciona(cbUfCarregamento, Texto(m, "ufini"));
            Seleciona(cbUfDescarregamento, Texto(m, "uffim"));
            ckbIndCanalVerde.Checked = Texto(m, "indcanalverde").Equals("1");
            if (!Texto(m, "cunid").Equals(""))
                cbCodMedida.SelectedValue = Convert.ToInt32(Texto(m, "cunid"));
            txtPBTMercTrans.Text = Texto(m, "qcarga");
            string chave = Texto(m, "chaveacesso");
            txtChaveAcesso.Text = chave;
            if (chave.Length == 44)
            {
                txtCodNumerico.Text = chave.Substring(35, 8);
                txtDV.Text = chave.Substring(43, 1);
            }
            int idStatus = Convert.ToInt32(Texto(m, "idstatus"));
            cbStatus.SelectedValue = idStatus;

            foreach (DbDataReader r in Linhas(dados, dados.rePercurso))
                dgvUfs.Rows.Add(Texto(r, "ufper"), Genericos.CodigoIbgeUF(Texto(r, "ufper")));
            foreach (DbDataReader r in Linhas(dados, dados.reMunCarrega))
                dgvMunicipio.Rows.Add(Texto(r, "xmuncarrega"), Texto(m, "ufini"), Convert.ToInt32(Texto(r, "cmuncarrega")));
            foreach (DbDataReader r in Linhas(dados, dados.reMunDescarga))
                dgvMunDeDescarregamento.Rows.Add(Genericos.retornaUF(Texto(r, "cmundescarga")), Texto(r, "xmundescarga"), Convert.ToInt32(Texto(r, "cmundescarga")));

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
            listaUnidTransp = TcUnidadeTransporte.BuscaUnidTransp(idMDFe, 0);
            listaLacreUnidTransp = TcUnidadeTransporte.BuscaLacresUnidTransp(idMDFe, 0);
            listaUnidCarga = TcUnidadeCarga.BuscaUnidCargaTransp(idMDFe, 0);
            listaLacreUnidCarga = TcUnidadeCarga.BuscaLacresUnidCarga(idMDFe, 0);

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
            ckbProprietario.Checked = false;
            foreach (DbDataReader r in Linhas(dados, dados.reProp))
            {
                ckbProprietario.Checked = true;
                CkbProprietarioClick(ckbProprietario, EventArgs.Empty);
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
            if (!ckbProprietario.Checked)
                CkbProprietarioClick(ckbProprietario, EventArgs.Empty);
            foreach (DbDataReader r in Linhas(dados, dados.reCondutor))
                dgvCondutores.Rows.Add(Texto(r, "cpf"), Texto(r, "xnome"));
            // The loader gives 0 for an empty number; the grid shows it empty, as it was typed.
            Func<int, string> numero = n => n == 0 ? "" : n.ToString();
            foreach (TmdfeReboque.Reboque rb in TmdfeReboque.retornaReboque(idMDFe, 0))
                dgvReboque.Rows.Add(rb.codintveic, rb.placa, rb.renavam, rb.tpcar_des, rb.ufveic, rb.tara, numero(rb.capkg), numero(rb.capm3), rb.propriedade,
                    numero(rb.rntrc), rb.nomeProp, rb.cpf_cnpj, rb.inscEst, rb.uf, rb.tpprop_des, rb.seq_veicreboque);
            foreach (DbDataReader r in Linhas(dados, dados.reCiot))
                dgvCIOT.Rows.Add(Texto(r, "ciot"), Texto(r, "cpf_cnpj"), Convert.ToInt32(Texto(r, "seq_ciot")));
            foreach (DbDataReader r in Linhas(dados, dados.reContratante))
                dgvContratante.Rows.Add(Texto(r, "cpf_cnpj"), Convert.ToInt32(Texto(r, "seq_contratante")), Texto(r, "xnome"), Texto(r, "id_estrang"));
            foreach (DbDataReader r in Linhas(dados, dados.reValePed))
                dgvValePedagio.Rows.Add(Texto(r, "cnpjforn"), Texto(r, "cpf_cnpjpg"), Texto(r, "ncompra"), Convert.ToDecimal(Texto(r, "vvaleped")), Convert.ToInt32(Texto(r, "seq_nfe")));

            listaPagamentosFrete = TmdfePagamentosFrete.retornaPagamentosFrete(idMDFe, 0);
            listaParcelaPag = TmdfeParcelaFrete.retornaParcelaFrete(idMDFe);
            listaCompPag = TmdfeCompPag.retornaCompPag(idMDFe);
            foreach (TmdfePagamentosFrete.PagamentosFrete pag in listaPagamentosFrete)
                MostraPagamento(pag);

            listaSeguroCarga = new List<TcSeguroCarga.SeguroCarga>();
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
                foreach (TcSeguroCarga resp in Genericos.RespSeguroLista())
                    if (resp.Id == seguro.respseg)
                        seguro.resp_seguro_des = resp.RespSeguro;
                listaSeguroCarga.Add(seguro);
                MostraSeguro(seguro);
            }
            listaAverbacoes = TcSeguroCarga.BuscaAverbacoes(idMDFe, 0);

            TmdfeProdPredominante.ProdPredominante prod = TmdfeProdPredominante.retornaProdPredominante(idMDFe);
            if (prod != null && prod.idMDFe != 0)
            {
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
            foreach (DbDataReader r in Linhas(dados, dados.reinfCpl))
                txtInfoCPL.Text = r["mdfeinfcpl"].ToString();
            foreach (DbDataReader r in Linhas(dados, dados.reinfAdFisco))
                txtInfoAdicionais.Text = r["mdfeinfadfisco"].ToString();

            PreencheUfDescarregamento();
            PreencheUfDocumentos(cbUfNFe);
            PreencheUfDocumentos(cbUFCTe);
            AtualizaTotais();
            HabilitaBotoes(idStatus);
        }

        #endregion

        #region Gravação

        private void BtSalvarClick(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
