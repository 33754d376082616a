/*
 * Keeps the code/value pairs returned for an event in mdfeEvRetorno, numbered by seq within each
 * event id. GravaEvRetorno asks MaxSeqEvRetorno for the next seq and inserts one pair. UltParam
 * looks up one value by its code, and RetornaEvRetornos returns all pairs in seq order.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
    public class TmdfeEvRetorno
    {

        public static int MaxSeqEvRetorno(int pidEvento)
        {
            string sql = "";
            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

                int seqEvRetMax = 0;
                sql = "select max(seq)as idMax from mdfeEvRetorno  where idEvento = " + pidEvento;

                cmd.CommandText = sql;
                DbDataReader rs = cmd.ExecuteReader();
                seqEvRetMax = 1;
                if (rs.Read())
                {
                    // MAX over no rows yields one row holding NULL. Its ToString is empty, so
                    // TryParse fails and writes 0, and the first seq becomes 1. With seq values 1
                    // to 4 stored, the result is 5.
                    int.TryParse(rs["idMax"].ToString(), out seqEvRetMax);
                }
                rs.Close();
                seqEvRetMax = seqEvRetMax+ 1;

                return seqEvRetMax;

            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("MaxSeqEvRetorno() SQL: " + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                // A failed query gives 0 rather than an exception.
                return 0;
            }

        }

        public static bool GravaEvRetorno(int pidEvento, string pParamCod, string pParam)
        {
            string sql = "";
            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
                

                int seqEvRet =0;
                
                // The table is read again on every call, so one event's pairs are numbered in the
                // order they are written.
                seqEvRet = MaxSeqEvRetorno(pidEvento);
                // pParamCod and pParam are joined into the SQL without quoting, so the caller must
                // pass them already formatted as SQL literals.
                sql = "insert into mdfeEvRetorno (idEvento, seq, paramcod, paravalor) values (" +
                    pidEvento + "," + seqEvRet + "," + pParamCod + "," + pParam + ")";

                cmd.CommandText = sql;

                cmd.ExecuteNonQuery();
                return true;

            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("GravaEvRetorno() SQL: " + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }

        }

        public static string UltParam(int pidEvento, string psParamCod)
        {
            string sql = "";
            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
                // Unlike GravaEvRetorno, this lookup quotes the code itself through
                // Genericos.retSQLString, so a plain code string is passed here.
                sql = "select paravalor from mdfeEvRetorno  where idEvento = " + pidEvento + "   and paramcod = " + Genericos.retSQLString(psParamCod) + " order by idEvento";
                
                
                cmd.CommandText = sql;

                DbDataReader rs = cmd.ExecuteReader();
                string par = "";
                // Every matching row is read and only the last one is kept. With no match, or on
                // error, the result is empty text.
                while (rs.Read())
                {
                    par = rs["paravalor"].ToString() ;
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
        /// The fields the tax authority returned for one event, in the order stored.
        /// </summary>
        public static DbDataReader RetornaEvRetornos(int pidEvento)
        {
            // Ordering by seq returns the pairs in the order GravaEvRetorno numbered them.
            return Ttabela.Consulta("select paramcod, paravalor from mdfeevretorno" +
                " where idevento = ? order by seq", pidEvento);
        }
    }
}
