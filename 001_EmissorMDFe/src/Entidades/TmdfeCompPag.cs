/*
 * Reads and rewrites the payment-component rows of an MDF-e in the mdfeCompPag table through the
 * shared connection from ControleBanco. retornaCompPag loads the rows that have no event into
 * CompPagamento objects and adds a text label for each component type code. gravaMdfeCompPag
 * replaces the stored rows for a document with a given list, numbering them in sequence inside one
 * transaction. Both methods write failures to Genericos.log when it is set and report them through
 * their return value rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
    public class TmdfeCompPag
    {
        /// <summary>
        /// One payment component row. Numeric fields stay 0 when their column is empty, and on save
        /// an idevento of 0 means no event.
        /// </summary>
        public class CompPagamento
        {
            public int idMDFe { get; set; }
            public int seq_pagfrete { get; set; }
            public int seq_comppag { get; set; }
            public string tpcomp { get; set; }
            public string tpcomp_desc { get; set; }
            public string desc_outros { get; set; }
            /// <summary>
            /// Held as text exactly as read from vComp, and passed through Genericos.retSQLDecimal
            /// when written.
            /// </summary>
            public string valor_comp { get; set; }
            public int idevento { get; set; }
        }

        /// <summary>
        /// Returns an empty list when the document has no rows and null when the query or a
        /// conversion fails, so callers must tell the two apart.
        /// </summary>
        public static List<CompPagamento> retornaCompPag(int pidMDFe)
        {
            List<CompPagamento> lista = new List<CompPagamento>();


            string tpComp_desc = "";
            
            // Rows linked to an event are excluded, so the idevento read below stays 0 for every
            // returned item.
            string comando = "select seq_PagFrete, seq_CompPag, tpComp, desc_outros, vComp, idevento from mdfeCompPag where idmdfe = " + pidMDFe + " and idevento is null";

            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = comando;

            try
            {
                DbDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    CompPagamento item = new CompPagamento();

                    item.idMDFe = pidMDFe;
                    // Each column is read as trimmed text first. An empty value, database null
                    // included, leaves the property at its default instead of reaching
                    // Convert.ToInt32.
                    if(reader["seq_PagFrete"].ToString().Trim() != "") item.seq_pagfrete = Convert.ToInt32(reader["seq_PagFrete"].ToString().Trim());
                    if(reader["seq_CompPag"].ToString().Trim() != "") item.seq_comppag = Convert.ToInt32(reader["seq_CompPag"].ToString().Trim());
                    if(reader["tpComp"].ToString().Trim() != "") item.tpcomp = reader["tpComp"].ToString().Trim();
                    // Maps the type code to a label; for example tpComp "2" gives "Impostos, taxas
                    // e contribuições".
                    if (reader["tpComp"].ToString().Trim() != "") { 
                        if (reader["tpComp"].ToString().Trim() == "1") tpComp_desc = "Vale Pedágio";
                        if (reader["tpComp"].ToString().Trim() == "2") tpComp_desc = "Impostos, taxas e contribuições";
                        if (reader["tpComp"].ToString().Trim() == "3") tpComp_desc = "Despesas (bancárias, meios de pagamento, outras)";
                        if (reader["tpComp"].ToString().Trim() == "99") tpComp_desc = "Outros";
                        item.tpcomp_desc = tpComp_desc;
                    }
                    if (reader["desc_outros"].ToString().Trim() != "") item.desc_outros = reader["desc_outros"].ToString().Trim();
                    if (reader["vComp"].ToString().Trim() != "") item.valor_comp = reader["vComp"].ToString().Trim();
                    if (reader["idevento"].ToString().Trim() != "") item.idevento = Convert.ToInt32(reader["idevento"].ToString().Trim());

                    lista.Add(item);

                }

                reader.Close();

                return lista;
            }

            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("Componentes Pagamentos():" + ex.ToString());
                    Genericos.log.WriteLine("SQL:" + comando);
                    Genericos.log.Flush();
                }
                return null;
            }
        }

        /// <summary>
        /// Replaces every row for the document, event-linked ones included, because the delete has
        /// no idevento filter. Returns true after the commit. Returns false after a rollback when
        /// anything in the try fails, including a null list or a null tpcomp or valor_comp.
        /// </summary>
        public static bool gravaMdfeCompPag(string pidMDFe, List<CompPagamento> listaCompPag)
        {

            DbCommand cmd_insert = ControleBanco.retornaConexao.CreateCommand();
            string strIdMdfe = pidMDFe;
            string cmdtext = "";
            // The delete and the inserts run in one transaction, so a failed insert leaves the
            // stored components as they were. ControleBanco.BuscaSeq's own command is refused (and
            // logged) while it is open, and gives 0, as it would right after the delete.
            DbTransaction transacao = cmd_insert.Connection.BeginTransaction();
            cmd_insert.Transaction = transacao;

            try
            {
                cmd_insert.CommandText = "DELETE FROM MDFECOMPPAG WHERE IDMDFE = " + strIdMdfe;
                cmd_insert.ExecuteNonQuery();


                // With an empty list only the delete is committed, which leaves the document with
                // no components.
                if (listaCompPag.Count > 0)
                {

                    // Numbering continues from BuscaSeq's result: starting from 0, three
                    // components get seq_CompPag 1, 2 and 3.
                    int seq_comp = ControleBanco.BuscaSeq(strIdMdfe, "MDFECOMPPAG");

                    for (int i = 0; i < listaCompPag.Count; i++)
                    {
                        seq_comp = seq_comp + 1;

                    
                        // Copied as given, so each component keeps its link to the payment entry
                        // it belongs to.
                        int seq_PagFete = listaCompPag[i].seq_pagfrete;
               
                        string tpComp = listaCompPag[i].tpcomp.Trim().ToString();

                        string desc_outros = "";


                        if (listaCompPag[i].desc_outros != null)
                        {
                            desc_outros = listaCompPag[i].desc_outros.Trim().ToString();
                        }
                        
                        
                        string v_Comp = listaCompPag[i].valor_comp.ToString();

                        string idevento = "";
                        // 0 counts as no event, so the idevento column is then left out of the
                        // insert.
                        if (listaCompPag[i].idevento != 0)
                        {
                            idevento = listaCompPag[i].idevento.ToString();
                        }


                        cmdtext = "INSERT INTO MDFECOMPPAG " +
                         " (idMDFe,   seq_PagFrete,   seq_CompPag,   tpComp,   vComp ";
                        // Optional columns are added to the column list and to the values list
                        // under the same tests, which keeps the two lists in the same order.
                        if (!desc_outros.Trim().Equals("")) cmdtext += ", desc_outros";
                        if (!idevento.Trim().Equals("")) cmdtext += ", idevento";
                        cmdtext += ")" +
                         " VALUES " +
                         " ( " + strIdMdfe + ", " + seq_PagFete + ", " + seq_comp + ", " + Genericos.retSQLString(tpComp) +
                            ", " + Genericos.retSQLDecimal(v_Comp);
                        
                        if (!desc_outros.Trim().Equals("")) cmdtext += ", " + Genericos.retSQLString(desc_outros);
                        if (!idevento.Trim().Equals("")) cmdtext += ", " + Genericos.retSQLNumero(idevento);
                        cmdtext += ")";

                        cmd_insert.CommandText = cmdtext;
                        cmd_insert.ExecuteNonQuery();



                    }

                }

                // Reached only after every insert has succeeded.
                transacao.Commit();
            }
            catch (Exception e)
            {
                // The rollback also undoes the delete, so the stored rows stay as they were before
                // the call.
                transacao.Rollback();
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("gravaMdfeCompPag() - SQL: " + cmdtext);
                    Genericos.log.Flush();
                }

                return false;
            }
            return true;


        }




    }
}
