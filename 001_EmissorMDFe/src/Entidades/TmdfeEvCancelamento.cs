/*
 * Stores and reads the justification text of a cancellation event in MdfeEvCancelamento, one row
 * per event id. GravaJustificativaCancelamento first asks TemRegistroMdfeEvCancelamento whether
 * the event already has a row, then builds an update or an insert. Calling it again therefore
 * overwrites the text instead of adding a second row. RetornaJustificativaCanc reads the text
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
    public class TmdfeEvCancelamento
    {
        public static bool TemRegistroMdfeEvCancelamento(int pidEvento)
        {
            return Ttabela.TemRegistroTabela("select idEvento from MdfeEvCancelamento where idEvento = " + pidEvento);
        }

        public static bool GravaJustificativaCancelamento(int pidEvento, string xJust)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            string cmdtext = "";
            // Single quotes are doubled to keep the text inside its SQL literal, and a null
            // justification is saved as empty text.
            string xJustSql = (xJust ?? "").Replace("'", "''");
            if (TemRegistroMdfeEvCancelamento(pidEvento))
                {
                    cmdtext = "update MdfeEvCancelamento set  xJust = '" + xJustSql + "' where idEvento = " + pidEvento;
                }
                else
                {
                    cmdtext = "insert into MdfeEvCancelamento (idEvento, xJust) values (" + pidEvento + ",'" + xJustSql + "')";
                }

                  try
                {
                    // executa
                    cmd.CommandText = cmdtext;
                    cmd.ExecuteNonQuery();
                    return true;

                }
                catch (Exception ex)
                {

                    if (Genericos.log != null)
                    {
                        Genericos.log.WriteLine("GravaJustificativaCancelamento() SQL: " + cmdtext);
                        Genericos.log.WriteLine(ex.ToString());
                        Genericos.log.Flush();
                    }
                    // Failures are reported only through this false result and the log entry with
                    // the statement.
                    return false;

                }

        }

        /// <summary>
        /// On success the ref parameter receives the trimmed text. When the event has no row or the
        /// query fails, false is returned and pxJust keeps whatever the caller passed in.
        /// </summary>
        public static bool RetornaJustificativaCanc(int pidEvento, ref string pxJust)
        {
            string sql = "select xJust from MdfeEvCancelamento where idEvento = " + pidEvento;

            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = sql;

            try
            {
                // The using block closes the reader on every path, including both early returns.
                using (DbDataReader rs = cmd.ExecuteReader())
                {
                    if (rs.Read())
                    {
                        pxJust = rs["xJust"].ToString().Trim();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("RetornaJustificativaCanc() SQL: " + sql);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }
        }

    }
}
