/*
 * Writes and reads the status history of a manifest in mdfehistorico, where idhistorico counts
 * from 1 within each manifest. GravaHistorico picks the next number and inserts the row stamped
 * with the current date and time. It hands the number back through its ref parameter, so pairs can
 * then be attached with TmdfeHistRetorno.GravaHistRetorno.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
    public class  TmdfeHistorico
    {
        public static bool GravaHistorico(int pidMDFe, int pidstatus, ref int pidhistorico)
        {

            // Reset first, so a failure before the new number is computed leaves 0 in the caller's
            // variable.
            pidhistorico = 0;
            string sql = "select max(idhistorico) as idMax from mdfehistorico where idmdfe = " + pidMDFe;
            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
                cmd.CommandText = sql;

                DbDataReader rs = cmd.ExecuteReader();
                if (rs.Read())
                {
                    // With no previous rows, MAX yields NULL and TryParse fails and writes 0, so
                    // the first history id is 1. After ids 1 to 3 the next is 4.
                    int.TryParse(rs["idMax"].ToString(), out pidhistorico);
                }
                pidhistorico = pidhistorico + 1;
                rs.Close();

                sql = "insert into mdfehistorico (idmdfe, idhistorico, idstatus, dhistorico, hhistorico) values (" +
                    pidMDFe + "," +
                    pidhistorico + "," +
                    pidstatus + "," +
                    Genericos.ConvertData(DateTime.Today.ToString()) + "," +
                    Genericos.ConverteHora(DateTime.Now.ToString("HH:mm:ss")) + ")";

                cmd.CommandText = sql;

                cmd.ExecuteNonQuery();
                return true;

            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("GravaHistorico() SQL:" + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                // If only the insert fails, pidhistorico already holds the number that was not
                // written.
                return false;
            }

        }

        public static bool RetornaHistorico(int pidMDFe, ref string xxx)
        {
            string sql = "select * from mdfeHistorico where idMDFe = " + pidMDFe;

            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = sql;

            try
            {
                // The using covers the if, so the reader is closed on both returns. Only the first
                // row is read, and its xxx column is copied into the ref parameter.
                using (DbDataReader rs = cmd.ExecuteReader())
                if (rs.Read())
                {
                    xxx = rs["xxx"].ToString().Trim();
                    xxx = rs["xxx"].ToString().Trim();

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("RetornaHistorico() SQL: " + sql);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }
        }

        /// <summary>
        /// The manifest's history rows, newest first (the Histórico tab).
        /// </summary>
        public static DbDataReader RetornaHistoricos(int pidMDFe)
        {
            // Descending idhistorico gives newest first, since GravaHistorico numbers each new row
            // one above the current highest.
            return Ttabela.Consulta("select idmdfe, idhistorico, idstatus, dhistorico, hhistorico from mdfehistorico" +
                " where idmdfe = ? order by idhistorico desc", pidMDFe);
        }
    }
}
