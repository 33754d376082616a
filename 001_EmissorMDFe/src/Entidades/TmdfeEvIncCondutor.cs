/*
 * Stores and reads the name and CPF of a driver added by an event, in MdfeEvIncCondutor, one row
 * per event id. GravaCondutor looks for the event's row first and updates both fields or inserts
 * them, so a second call replaces the driver rather than adding one. RetornaCondutor reads the
 * pair back.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
    public class TmdfeEvIncCondutor
    {
        public static bool TemRegistroMdfeEvIncCondutor(int pidEvento)
        {
            return Ttabela.TemRegistroTabela("select idEvento from MdfeEvIncCondutor where idEvento = " + pidEvento);
        }

        public static bool GravaCondutor(int pidEvento, string xNome, string cpf)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            string cmdtext = "";
            // Quotes are doubled in both values so they stay inside their SQL literals, and null
            // inputs are stored as empty text.
            string xNomeSql = (xNome ?? "").Replace("'", "''");
            string cpfSql = (cpf ?? "").Replace("'", "''");
            if (TemRegistroMdfeEvIncCondutor(pidEvento))
            {
                // Both columns are overwritten together, so the row always holds one name and CPF
                // pair.
                cmdtext = "update MdfeEvIncCondutor set  xNome = '" + xNomeSql + "',  cpf = '" + cpfSql + "' where idEvento = " + pidEvento;
            }
            else
            {
                cmdtext = "insert into MdfeEvIncCondutor (idEvento, xNome, cpf) values (" + pidEvento + ",'" + xNomeSql + "','" + cpfSql + "')";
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
                    Genericos.log.WriteLine("GravaCondutor() SQL: " + cmdtext);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;

            }

        }

        /// <summary>
        /// Fills both ref parameters from the first row and returns true. With no row or on error
        /// it returns false and leaves them as passed in.
        /// </summary>
        public static bool RetornaCondutor(int pidEvento, ref string pxNome, ref string pCpf)
        {
            string sql = "select xNome, Cpf from MdfeEvIncCondutor where idEvento = " + pidEvento;

            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = sql;

            try
            {
                // The using block closes the reader on each return path.
                using (DbDataReader rs = cmd.ExecuteReader())
                {
                    if (rs.Read())
                    {
                        pxNome = rs["xNome"].ToString().Trim();
                        pCpf = rs["Cpf"].ToString().Trim();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("RetornaCondutor() SQL: " + sql);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }
        }


    }
}
