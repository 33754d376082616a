/*
 * Loads and stores the freight payment rows of an MDFe in table MDFEPAGFRETE through the shared
 * ControleBanco connection. retornaPagamentosFrete maps rows that have no idevento into
 * PagamentosFrete objects, for a whole MDFe or a single sequence, and adds a text label for the
 * payment form. gravaMdfePagamentosFrete builds one INSERT per list item, each with its own
 * sequence number, and stops at the first statement that fails. Both write to Genericos.log when
 * it is set and report failure as null or false.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using bancodados;

namespace EmissorMDFe.Entidades
{
    public class TmdfePagamentosFrete
    {
        /// <summary>
        /// One payment row. Amounts such as valor_contrato stay strings as read, and an idevento of
        /// 0 means no event when the row is written.
        /// </summary>
        public class PagamentosFrete
        {
            public int idMDFe { get; set; }
            public int seq_pagamentos { get; set; }
            public string cpf_cnpj { get; set; }
            public string nome_resp { get; set; }
            public string id_estran { get; set; }
            public string valor_contrato { get; set; }
            public int ind_forma_pag { get; set; }
            public string ind_forma_pag_desc { get; set; }
            public string numero_banco { get; set; }
            public string ag_banco { get; set; }
            public string cnpj_inst { get; set; }
            public int idevento { get; set; }
        }
        /// <summary>
        /// A piSeq_pagamentos of 0 returns every payment of the MDFe, and any other value narrows
        /// the result to that sequence: (5, 2) adds "and seq_PagFrete = 2" to the idmdfe = 5 query.
        /// </summary>
        public static List<PagamentosFrete> retornaPagamentosFrete(int pidMDFe, int piSeq_pagamentos)
        {
            List<PagamentosFrete> listaPagamentosMDFe = new List<PagamentosFrete>();
            string descricaoPagFrete = "";

            string sql = "select seq_PagFrete, cpf_cnpj, xNome, id_estrang, vContrato, tpForPag, num_banco, ag_banco, cnpj_inst, idevento from mdfePagFrete where idmdfe = " + pidMDFe + " and idevento is null";

            if (piSeq_pagamentos != 0)
                sql = sql + " and seq_PagFrete = " + piSeq_pagamentos;

            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            comando.CommandText = sql;

            try
            {
                DbDataReader reader = comando.ExecuteReader();
                while (reader.Read())
                {
                    PagamentosFrete c = new PagamentosFrete();
                    // Reset for each row so that a label from the previous row cannot carry over
                    // to a row with an unknown form code.
                    descricaoPagFrete = "";
                    ///popula propriedades
                    c.idMDFe = pidMDFe;
                    // The empty checks keep null columns at their defaults (0 or null) instead of
                    // letting Convert.ToInt32 throw.
                    if (reader["seq_PagFrete"].ToString().Trim() != "")
                        c.seq_pagamentos = Convert.ToInt32(reader["seq_PagFrete"].ToString().Trim());
                    c.cpf_cnpj = reader["cpf_cnpj"].ToString().Trim();
                    c.nome_resp = reader["xNome"].ToString().Trim();
                    c.id_estran = reader["id_estrang"].ToString().Trim();
                    if (reader["vContrato"].ToString().Trim() != "")
                        c.valor_contrato = reader["vContrato"].ToString().Trim();
                    if (reader["tpForPag"].ToString().Trim() != "")
                        c.ind_forma_pag = Convert.ToInt32(reader["tpForPag"].ToString().Trim());
                    c.numero_banco = reader["num_banco"].ToString().Trim();
                    c.ag_banco = reader["ag_banco"].ToString().Trim();
                    c.cnpj_inst = reader["cnpj_inst"].ToString().Trim();
                    if (reader["tpForPag"].ToString().Trim() != "")
                    {
                        // Only codes 0 and 1 get a label. Any other non-empty code sets an empty
                        // label, while an empty code leaves the label null.
                        if (reader["tpForPag"].ToString().Trim() == "0")
                            descricaoPagFrete = "Pagamento à Vista";
                        else if (reader["tpForPag"].ToString().Trim() == "1")
                            descricaoPagFrete = "Pagamento à Prazo";

                        c.ind_forma_pag_desc = descricaoPagFrete;
                    }
                    if (reader["idevento"].ToString().Trim() != "")
                        c.idevento = Convert.ToInt32(reader["idevento"].ToString().Trim());

                    listaPagamentosMDFe.Add(c);
                }

                ///fecha reader
                reader.Close();
                return listaPagamentosMDFe;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("Pagamento Frete():" + ex.ToString());
                    Genericos.log.WriteLine("SQL:" + sql);
                    Genericos.log.Flush();
                }
                // Unlike retornaNFes, any failure here returns null whether or not a log is set.
                return null;
            }
        }

        /// <summary>
        /// Only inserts and keeps the existing rows of the MDFe, so saving the same list twice
        /// stores it twice. An empty list writes nothing and returns true.
        /// </summary>
        public static Boolean gravaMdfePagamentosFrete(int id_MDFe, List<PagamentosFrete> listaPagamentosFrete)
        {
            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();

            int iMDFe = id_MDFe;
            string sql = "";

            try
            {
                if (listaPagamentosFrete.Count > 0)
                {
                    for (int i = 0; i < listaPagamentosFrete.Count; i++)
                    {
                        //busca sequencial e incrementa
                        int iSeq = ControleBanco.BuscaSeq(iMDFe.ToString(), "MDFEPAGFRETE");
                        iSeq = iSeq + 1;

                        //parceiro
                        string s_cpfcnpj = Genericos.retSQLString(listaPagamentosFrete[i].cpf_cnpj.Trim());
                        string s_xnome = Genericos.retSQLString(listaPagamentosFrete[i].nome_resp.Trim());
                        string s_estran = listaPagamentosFrete[i].id_estran.Trim();
                        string s_valcontrt = Genericos.retSQLDecimal(listaPagamentosFrete[i].valor_contrato.ToString());
                        int i_pagfrete = listaPagamentosFrete[i].ind_forma_pag;

                        string s_numbanco = listaPagamentosFrete[i].numero_banco.Trim();
                        string s_agbanco = listaPagamentosFrete[i].ag_banco.Trim();
                        string s_cnpjinst = listaPagamentosFrete[i].cnpj_inst.Trim();
                        
                        // An idevento of 0 means no event, so the column is left out and stored as
                        // null, which is what the reader's "idevento is null" filter selects.
                        string s_idevento = "";
                        if (listaPagamentosFrete[i].idevento != 0) {
                            s_idevento = listaPagamentosFrete[i].idevento.ToString();                            
                        }

                        ///insere
                        sql = "INSERT INTO MDFEPAGFRETE " +
                            " (idMDFe,   seq_PagFrete,   cpf_cnpj,   xNome,   vContrato,   tpForPag ";

                        // Optional columns are added only when they are non-empty, and the VALUES
                        // list below checks the same conditions in the same order. Change both
                        // blocks together, or columns and values will misalign.
                        if (!s_numbanco.Trim().Equals("")) sql = sql + ", num_banco";
                        if (!s_agbanco.Trim().Equals("")) sql = sql + ", ag_banco";
                        if (!s_cnpjinst.Trim().Equals("")) sql = sql + ", cnpj_inst";
                        if (!s_estran.Trim().Equals("")) sql = sql + ", id_estrang";
                        if (!s_idevento.Trim().Equals("")) sql = sql + ", idevento";

                        // With only ag_banco filled, for example, the column list ends "tpForPag ,
                        // ag_banco)" and the values end with the payment form code followed by the
                        // ag_banco literal.
                        sql = sql + ") " +
                            " VALUES " +
                            " ( " + iMDFe + ", " + iSeq + ", " + s_cpfcnpj + ", " + s_xnome + ", " + s_valcontrt + ", " + i_pagfrete;

                        if (!s_numbanco.Trim().Equals("")) sql = sql + ", " + Genericos.retSQLString(s_numbanco);
                        if (!s_agbanco.Trim().Equals("")) sql = sql + ", " + Genericos.retSQLString(s_agbanco);
                        if (!s_cnpjinst.Trim().Equals("")) sql = sql + ", " + Genericos.retSQLString(s_cnpjinst);
                        if (!s_estran.Trim().Equals("")) sql = sql + ", " + Genericos.retSQLString(s_estran);
                        if (!s_idevento.Trim().Equals("")) sql = sql + ", " + Genericos.retSQLNumero(s_idevento);

                        sql = sql + ")";//fecha

                        // A failed statement returns false at once, and rows already inserted for
                        // earlier items are not removed by this method.
                        if (!ControleBanco.SQLNonQuery(sql))
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("gravaMdfePagamentoFrete() - SQL: " + sql);
                    Genericos.log.Flush();
                }
                return false;
            }

            return true;
        }
    }
}
