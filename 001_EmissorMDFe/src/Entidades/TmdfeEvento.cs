/*
 * Creates and updates the events of a manifest in mdfeevento. A caller gets a new idEvento from
 * BuscaProxEvento and the next sequence for that manifest and event type from BuscaProxNseqEvento,
 * then passes both to GravaEvento. GravaStatusEvento later changes only the status. The same
 * idEvento value keys the detail rows written by the other event classes, such as
 * MdfeEvCancelamento and mdfeEvRetorno.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
    public class TmdfeEvento
    {

        public static int BuscaProxNseqEvento(int pidMdfe, int tpEvento)
        {
            int retorno = 0;
            // The sequence counts separately per manifest and event type. With stored values 1 and
            // 2 for a type the result is 3, and it is 1 when none exist yet.
            string rSql = "select max(nseqevento) as nseqevento from mdfeevento where IDMDFE = " + pidMdfe + " and tpevento = " + tpEvento;
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = rSql;

            try
            {
                DbDataReader rs = cmd.ExecuteReader();
                if ((rs.Read()))
                {
                    if (!rs["nseqevento"].ToString().Trim().Equals(""))
                    {
                        retorno = (Convert.ToInt32(rs["nseqevento"].ToString().Trim()) + 1);
                    }
                    else
                    {
                        // MAX returns NULL when no rows match, which reads as empty text and
                        // starts the count at 1.
                        rs.Close();
                        return 1;
                    }
                }
                rs.Close();
                return retorno;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("SQL:" + rSql);
                    Genericos.log.Flush();
                }
                // A result of 0 marks a failed query.
                return 0;
            }

        }

        /// <summary>
        /// Returns the highest idEvento over the whole table, across all manifests, plus one. It
        /// gives 1 on an empty table and 0 on error.
        /// </summary>
        public static int BuscaProxEvento()
        {
            int retorno = 0;

            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = "SELECT max(idEvento) as IdEvento from mdfeEvento";

            try
            {
                DbDataReader rs = cmd.ExecuteReader();
                if ((rs.Read()))
                {
                    if (!rs["IdEvento"].ToString().Trim().Equals(""))
                    {
                         retorno = (Convert.ToInt32(rs["IdEvento"].ToString().Trim()) + 1);
                    }
                    else
                    {
                        // NULL from MAX means the table is empty, so numbering starts at 1.
                        rs.Close();
                        return 1;
                    }
                }
                rs.Close();
                return retorno;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return 0;
            }
        }

        public static bool GravaEvento(int idEvento, int idStatus, int pidMDFe, string tpEvento, string dhEvento, int nseqEvento)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            string pDataEvento = "";
            string pHoraEvento = "";

             // dhEvento must be non-null. It is used here and below outside the try, so a null
             // throws to the caller instead of producing false.
             pDataEvento = Genericos.ConvertData(dhEvento);

            string paraHora2 = "00:00:00";
            // The time is taken from index 11 to the end, which expects a 10-character date and
            // one separator before it. A 19-character value yields an 8-character time, and a
            // value of 10 characters or fewer falls back to midnight.
            if (dhEvento.Length > 10) paraHora2 = dhEvento.Substring(11, dhEvento.Length - 11);

            pHoraEvento = Genericos.ConverteHora(paraHora2);

            string cmdtext = "insert into mdfeevento " +
                    "(idevento, idStatus, idMdfe, tpEvento, dEvento, hEvento, nSeqEvento) " +
                    " values ( " + idEvento + ", " + idStatus + ", " + pidMDFe + ", " + Genericos.retSQLNumero(tpEvento) + ", " + Genericos.retSQLNumero(pDataEvento) + ", " + Genericos.retSQLNumero(pHoraEvento) + ", " + nseqEvento + ")";

            try
            {
                // executa
                cmd.CommandText = cmdtext;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("GravaEvento() SQL: " + cmdtext);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                // On false no event row exists, so the idEvento obtained beforehand is still
                // unused in the table.
                return false;
            }

        }

        public static bool GravaStatusEvento(int idEvento, int idStatus)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            
            // An id that matches no row updates nothing and still returns true.
            string cmdtext = "update mdfeevento " +
                     " set idStatus = " + idStatus + " where idEvento = " + idEvento ;
        

                try
                {
                    // executa
                    cmd.CommandText = cmdtext;
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception e)
                {
                    if (Genericos.log != null)
                    {
                        Genericos.log.WriteLine("GravaEvento() SQL: " + cmdtext);
                        Genericos.log.WriteLine(e.ToString());
                        Genericos.log.Flush();
                    }
                    return false;
                }

        }

        /// <summary>
        /// The manifest's events, newest first (the Eventos tab).
        /// </summary>
        public static DbDataReader RetornaEventos(int pidMDFe)
        {
            // Sorting by idevento gives newest first because BuscaProxEvento hands out ids one
            // above the current highest.
            return Ttabela.Consulta("select devento, hevento, tpevento, idstatus, nseqevento, idevento, idmdfe from mdfeevento" +
                " where idmdfe = ? order by idevento desc", pidMDFe);
        }
    }
}
