/*
 * Loads and replaces the freight installment rows of an MDFe in table MDFEPARCPAG, each tied to a
 * payment through seq_PagFrete. retornaParcelaFrete maps the MDFe's rows that have no idevento
 * into ParcelaFrete objects. gravaMdfeParcelaPagFrete deletes the MDFe's rows and then inserts the
 * given list with consecutive sequence numbers. Failures are written to Genericos.log when it is
 * set and reported as null or false.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using bancodados;

namespace EmissorMDFe.Entidades
{
    public class TmdfeParcelaFrete
    {
        public class ParcelaFrete
        {
            public int idMDFe { get; set; }
            public int seq_parcelafrete { get; set; }
            /// <summary>
            /// Links the installment to the seq_pagamentos of a PagamentosFrete row of the same
            /// MDFe.
            /// </summary>
            public int seq_pagamentofrete { get; set; }
            public string numero_parcela { get; set; }
            public string data_vencimento { get; set; }
            public string valor_parcela { get; set; }
            public int idevento { get; set; }
        }
        /// <summary>
        /// Empty columns are skipped, leaving strings null and numbers at 0. The due date passes
        /// through Genericos.ConvertData before it is stored.
        /// </summary>
        public static List<ParcelaFrete> retornaParcelaFrete(int pidMDFe)
        {
            List<ParcelaFrete> listaParcelasFrete = new List<ParcelaFrete>();

            string sql = "select seq_ParcPag, num_parc, dt_vencimento, vParcPag, seq_PagFrete, idevento from mdfeParcPag where idmdfe = " + pidMDFe + " and idevento is null";

            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            comando.CommandText = sql;

            try
            {
                DbDataReader reader = comando.ExecuteReader();
                while (reader.Read())
                {
                    ParcelaFrete c = new ParcelaFrete();
                    ///popula propriedades
                    c.idMDFe = pidMDFe;
                    if (reader["seq_ParcPag"].ToString().Trim() != "")
                        c.seq_parcelafrete = Convert.ToInt32(reader["seq_ParcPag"].ToString().Trim());
                    if (reader["num_parc"].ToString().Trim() != "")
                        c.numero_parcela = reader["num_parc"].ToString().Trim();
                    if (reader["dt_vencimento"].ToString().Trim() != "")
                        c.data_vencimento = Genericos.ConvertData(reader["dt_vencimento"].ToString().Trim());
                    if (reader["vParcPag"].ToString().Trim() != "") 
                        c.valor_parcela = reader["vParcPag"].ToString().Trim();
                    if (reader["seq_PagFrete"].ToString().Trim() != "")
                        c.seq_pagamentofrete = Convert.ToInt32(reader["seq_PagFrete"].ToString().Trim());
                    if (reader["idevento"].ToString().Trim() != "")
                        c.idevento = Convert.ToInt32(reader["idevento"].ToString().Trim());

                    listaParcelasFrete.Add(c);
                }
                ///fecha reader
                reader.Close();
                return listaParcelasFrete;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("Parcela Pagamento():" + ex.ToString());
                    Genericos.log.WriteLine("SQL:" + sql);
                    Genericos.log.Flush();
                }
                return null;
            }
        }

        /// <summary>
        /// Replaces the rows rather than adding to them, so an empty list deletes every installment
        /// of the MDFe and returns true.
        /// </summary>
        public static Boolean gravaMdfeParcelaPagFrete(string pidMDFe, List<ParcelaFrete> listaParcelaPag)
        {
            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();

            string iMDFe = "";
            string sql = "";

            try
            {
                // int.Parse checks the id before anything is deleted and normalizes it, so " 007"
                // becomes 7. A non-numeric id goes to the catch with no rows touched.
                iMDFe = int.Parse(pidMDFe).ToString();
                // This DELETE has no idevento filter, so it also removes rows that
                // retornaParcelaFrete does not return.
                comando.CommandText = "DELETE FROM MDFEPARCPAG WHERE IDMDFE = " + iMDFe;
                comando.ExecuteNonQuery();

                if (listaParcelaPag.Count > 0)
                {
                    ///busca sequencial
                    int iSeq = ControleBanco.BuscaSeq(iMDFe, "MDFEPARCPAG"); ;
                    for (int i = 0; i < listaParcelaPag.Count; i++)
                    {
                        //incrementa
                        iSeq = iSeq + 1;

                        //item
                        int i_idpagfrete = listaParcelaPag[i].seq_pagamentofrete;
                        string s_numero_parc = Genericos.retSQLString(listaParcelaPag[i].numero_parcela);
                        // Trim on a null due date throws, which ends the save with false after the
                        // delete has already run.
                        string s_datavenc = Genericos.retSQLData(listaParcelaPag[i].data_vencimento.Trim());
                        string s_valparc = Genericos.retSQLDecimal(listaParcelaPag[i].valor_parcela.ToString());

                        string s_idevento = "";
                        if (listaParcelaPag[i].idevento != 0)
                        {
                            s_idevento = listaParcelaPag[i].idevento.ToString();
                        }

                        ///insere
                        sql = "INSERT INTO MDFEPARCPAG " +
                            " (idMDFe,   seq_PagFrete,   seq_ParcPag,   num_parc,   dt_vencimento,   vParcPag ";

                        // An idevento of 0 leaves the column out, so the row is stored with a null
                        // idevento and retornaParcelaFrete will return it.
                        if (!s_idevento.Trim().Equals("")) sql = sql + ", idevento";

                        sql = sql + ") " +
                            " VALUES " +
                            " ( " + iMDFe + ", " + i_idpagfrete + ", " + iSeq + ", " + s_numero_parc + ", " + s_datavenc + ", " + s_valparc;

                        if (!s_idevento.Trim().Equals("")) sql = sql + ", " + Genericos.retSQLNumero(s_idevento);

                        sql = sql + ")";//fecha

                        // A failing INSERT returns false at once, and the delete and earlier
                        // inserts are not undone by this method.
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
                    Genericos.log.WriteLine("gravaMdfeParcelaPagFrete() - SQL: " + sql);
                    Genericos.log.Flush();
                }
                return false;
            }

            return true;
        }
    }
}
