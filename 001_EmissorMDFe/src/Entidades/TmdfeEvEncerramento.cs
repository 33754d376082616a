/*
 * Stores and reads the cUF and cMun codes attached to an event in mdfeEvEncerramento, one row per
 * event id. GravaMdfeEvEncerramento checks for an existing row and updates it or inserts a new
 * one, so repeated calls overwrite the codes. RetornaMdfeEvEncerramento returns both values as
 * text.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
    public class TmdfeEvEncerramento
    {
        public static bool TemRegistroMdfeEvEncerramento(int pidEvento)
        {
            return Ttabela.TemRegistroTabela("select idEvento from mdfeEvEncerramento where idEvento = " + pidEvento);
        }

        public static bool GravaMdfeEvEncerramento(int pidEvento, int cUF, int cMun)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            string cmdtext = "";
            if (TemRegistroMdfeEvEncerramento(pidEvento))
                {
                    // Both codes are ints, so they go into the SQL unquoted and need no escaping.
                    cmdtext = "update mdfeEvEncerramento set  cUF = " + cUF + ",  cMun = " + cMun + " where idEvento = " + pidEvento;
                }
                else
                {
                    cmdtext = "insert into mdfeEvEncerramento (idEvento, cUF, cMun) values (" + pidEvento + "," + cUF + "," + cMun + ")";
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
                        Genericos.log.WriteLine("GravaUfMunEncerramento() SQL: " + cmdtext);
                        Genericos.log.WriteLine(ex.ToString());
                        Genericos.log.Flush();
                    }
                    // The caller learns of a failed write only through this false result; details
                    // go to Genericos.log when it is set.
                    return false;

                }

        }

        /// <summary>
        /// Both ref parameters are set together from the first row. With no row, or on error, they
        /// keep the caller's values and false is returned.
        /// </summary>
        public static bool RetornaMdfeEvEncerramento(int pidEvento, ref string pcUF, ref string pcMun)
        {
            string sql = "select cUF, cMun from MdfeEvEncerramento where idEvento = " + pidEvento;

            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = sql;

            try
            {
                // The using block closes the reader whether a row is found, missing, or the read
                // throws.
                using (DbDataReader rs = cmd.ExecuteReader())
                {
                    if (rs.Read())
                    {
                        pcUF = rs["cUF"].ToString().Trim();
                        pcMun = rs["cMun"].ToString().Trim();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("RetornaMdfeEvEncerramento() SQL: " + sql);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }
        }


    }
}
