/*
 * Stores the code/value pairs returned for each history row of a manifest in mdfeHistRetorno,
 * numbered by seq inside each history id. GravaHistRetorno numbers pairs with a small in-memory
 * counter, UltimoSequencial. It asks the database for the highest stored seq only when that
 * counter starts over for a new history id. UltParam and RetornaHistRetornos read the stored pairs
 * back.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
public class TmdfeHistRetorno
{


    /// <summary>
    /// Static state shared by every call in the process: the last history id seen and the last seq
    /// handed out for it.
    /// </summary>
    private static class UltimoSequencial
    {
        static int idHistorico = 0;
        static int iSeq = 0;

        /// <summary>
        /// For the same id as last time it returns the next number; for any other id it resets and
        /// returns 1. Calls with 7, 7, 9 give 1, 2, 1 when the previous id was not 7.
        /// </summary>
        public static int Calcula(int pidHistorico)
        {
            if (idHistorico == pidHistorico)
            {
                idHistorico = pidHistorico;
                iSeq = iSeq + 1;
            }
            else
            {
                idHistorico = pidHistorico;
                iSeq = 1;
            }

            return iSeq;
        }

        /// <summary>
        /// Overwrites the counter so the next Calcula for the same id continues from pSeq.
        /// </summary>
        public static void Ajusta(int pidHistorico, int pSeq)
        {
            idHistorico = pidHistorico;
            iSeq = pSeq;
        }



    }


    /// <summary>
    /// Returns the highest stored seq plus one for this manifest and history id. An empty set gives
    /// 1, because MAX yields NULL and the failed TryParse writes 0. A failed query gives 0.
    /// </summary>
    public static int MaxSeqHistRetorno(int pidMDFe,int pidhistorico)
        {
            string sql = "";

            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

                int seqhistRetMax = 0;
                sql = "select max(seq)as idMax from mdfeHistRetorno  where idmdfe = " + pidMDFe +  "   and idhistorico = " + pidhistorico ;

                cmd.CommandText = sql;
                DbDataReader rs = cmd.ExecuteReader();
                seqhistRetMax = 1;
                if (rs.Read())
                {
                    int.TryParse(rs["idMax"].ToString(), out seqhistRetMax);
                }
                rs.Close();
                seqhistRetMax = seqhistRetMax + 1;

                return seqhistRetMax;

            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("MaxSeqHistRetorno() SQL: " + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                return 0;
            }

        }

        public static bool GravaHistRetorno(int pidMDFe,int pidhistorico, string pParamCod, string pParam)
        {
            string sql = "";

            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
                int seqhistRet = 0;
                seqhistRet = TmdfeHistRetorno.UltimoSequencial.Calcula(pidhistorico);

                // A result of 1 means the counter just switched to this history id, so the real
                // next seq is read from the table and written back into the counter. Example: seq
                // 1 to 3 are stored for history 7, so the first call gets 4 and saves it, and the
                // next call for 7 gets 5 without a query.
                if (seqhistRet == 1)
                {
                    seqhistRet = MaxSeqHistRetorno(pidMDFe, pidhistorico);
                    TmdfeHistRetorno.UltimoSequencial.Ajusta(pidhistorico, seqhistRet);
                }
                    // pParamCod and pParam go into the SQL unquoted and must already be SQL
                    // literals.
                    sql = "insert into mdfeHistRetorno (idmdfe, idhistorico, seq, paramcod, paravalor) values (" +
                        pidMDFe + "," + pidhistorico + "," + seqhistRet + "," + pParamCod + "," + pParam + ")";

                cmd.CommandText = sql;

                cmd.ExecuteNonQuery();
                return true;
            }

            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("GravaHistRetorno() SQL: " + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }
        }

        public static string UltParam(int pidMDFe, string psParamCod)
        {
            string sql = "";
            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
                sql = "select paravalor from mdfeHistRetorno  where idmdfe = " + pidMDFe + "   and paramcod = " + Genericos.retSQLString(psParamCod) + " order by idhistorico";


                cmd.CommandText = sql;

                DbDataReader rs = cmd.ExecuteReader();
                string par = "";
                // Rows come in idhistorico order and the last one read wins, which gives the value
                // from the highest history id that has this code. The result is empty text when
                // nothing matches or on error.
                while (rs.Read())
                {
                    par = rs["paravalor"].ToString();
                }

                rs.Close();
                return par;
            }

            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("UltParam() SQL: " + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                return "";
            }

        }

        /// <summary>
        /// The fields the tax authority returned for one history row, in the order stored.
        /// </summary>
        public static DbDataReader RetornaHistRetornos(int pidMDFe, int pidhistorico)
        {
            // Ordering by seq returns one history row's pairs in the order GravaHistRetorno
            // numbered them.
            return Ttabela.Consulta("select paramcod, paravalor from mdfehistretorno" +
                " where idmdfe = ? and idhistorico = ? order by seq", pidMDFe, pidhistorico);
        }
    }
}
