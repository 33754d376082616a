/*
 * Keeps one row of general settings per emitter CNPJ in table mdfeParam: environment type, proxy
 * host, port and credentials, web service address and certificate data. selecionaParamGerais reads
 * the row into ParamGerais. GravaMdfeParam saves it by first asking TemRegistroMdfeParam whether
 * the CNPJ exists and then running an UPDATE or an INSERT, and excluiRegistro deletes it. All SQL
 * is built as text, with single quotes doubled in CNPJ literals, and errors go to Genericos.log
 * when it is set.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using bancodados;

namespace EmissorMDFe.Entidades
{
    public class TmdfeParam
    {
        public class ParamGerais
        {
            public string cnpj { get; set; }
            public int tpAmb { get; set; }
            public string proxy { get; set; }
            public int porta { get; set; }
            public string usuarioproxy { get; set; }
            public string senhaproxy { get; set; }
            public string webservice { get; set; }
            public string seriecertificado { get; set; }
            public string senhacert { get; set; }
        }

        /// <summary>
        /// Returns true whenever the DELETE runs, including when no row matched the CNPJ, because
        /// the affected-row count is ignored.
        /// </summary>
        public static Boolean excluiRegistro(string cnpj)
        {
            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            string sql = "delete from mdfeparam where cnpj = '" + (cnpj ?? "").Replace("'", "''") + "'";
            comando.CommandText = sql;
            try
            {
                comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("excluiRegistro() SQL: " + sql);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }
        }

        /// <summary>
        /// Returns null when no row matches, when the query fails, or when tpAmb or porta is empty
        /// or not a whole number, because Convert.ToInt32 then throws.
        /// </summary>
        public static ParamGerais selecionaParamGerais(string cnpjEmitente)
        {
            ParamGerais c = new ParamGerais();

            string sql = "select cnpj, tpAmb, proxy, porta, usuarioproxy, senhaproxy, webservice, seriecertificado, senhacert " +
                "from mdfeParam where cnpj = '" + (cnpjEmitente ?? "").Replace("'", "''") + "'";

            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            comando.CommandText = sql;
            DbDataReader reader = null;

            try
            {
                reader = comando.ExecuteReader();
                // Only the first row is read, so if several rows share the CNPJ the rest are
                // ignored.
                if (reader.Read())
                {

                    ///popula propriedades
                    c.cnpj = reader["cnpj"].ToString().Trim();
                    c.tpAmb = Convert.ToInt32(reader["tpAmb"].ToString().Trim());
                    c.proxy = reader["proxy"].ToString().Trim();
                    c.porta = Convert.ToInt32(reader["porta"].ToString().Trim());
                    c.usuarioproxy = reader["usuarioproxy"].ToString().Trim();
                    c.senhaproxy= reader["senhaproxy"].ToString().Trim();
                    c.webservice = reader["webservice"].ToString().Trim();
                    c.seriecertificado = reader["seriecertificado"].ToString().Trim();
                    c.senhacert = reader["senhacert"].ToString().Trim();
                }
                else
                    return null;
                ///fecha reader
                reader.Close();
                return c;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("ParamGerais():" + ex.ToString());
                    Genericos.log.WriteLine("SQL:" + sql);
                    Genericos.log.Flush();
                }
                return null;
            }
            finally
            {
                // Closes the reader on the early null return and on exceptions, which the Close
                // inside the try does not reach.
                if (reader != null && !reader.IsClosed)
                    reader.Close();
            }

        }

        public static Boolean TemRegistroMdfeParam(string cnpj)
        {
            return Ttabela.TemRegistroTabela("select cnpj from mdfeParam where cnpj = '" + (cnpj ?? "").Replace("'", "''") + "'");
        }

        /// <summary>
        /// par must not be null. The existence lookup and the SQL building run outside the try, so
        /// an exception there reaches the caller instead of returning false.
        /// </summary>
        public static Boolean GravaMdfeParam(ParamGerais par)
        {

            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();

            String sql = "";
            //se existe faz update senão faz insert
            if (TemRegistroMdfeParam(par.cnpj))
            {
                sql = "update mdfeParam set " +
                    " tpAmb = " + par.tpAmb + ", proxy = " + Genericos.retSQLString(par.proxy) + ", porta = " + par.porta + ", " +
                    " usuarioproxy = " + Genericos.retSQLString(par.usuarioproxy) + ", senhaproxy = " + Genericos.retSQLString(par.senhaproxy) +
                    ", webservice = " + Genericos.retSQLString(par.webservice) + ", seriecertificado = " +
                    Genericos.retSQLString(par.seriecertificado) + ", senhacert = " + Genericos.retSQLString(par.senhacert) +
                    " where cnpj = '" + (par.cnpj ?? "").Replace("'", "''") + "'";
            }
            else
            {
                sql = "insert into mdfeParam (cnpj, tpAmb, proxy, porta, usuarioproxy, senhaproxy, webservice, seriecertificado, senhacert) "
                + " values (" + Genericos.retSQLString(par.cnpj) + "," + par.tpAmb + "," + Genericos.retSQLString(par.proxy) + ","
                + par.porta + "," + Genericos.retSQLString(par.usuarioproxy) + "," + Genericos.retSQLString(par.senhaproxy) + "," +
                Genericos.retSQLString(par.webservice) + "," + Genericos.retSQLString(par.seriecertificado) + "," +
                Genericos.retSQLString(par.senhacert) + ")";
            }

            try
            {
                comando.CommandText = sql;
                comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    // Only the CNPJ and the exception are logged here, not the SQL text.
                    Genericos.log.WriteLine("GravaMdfeParam() cnpj: " + par.cnpj);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }


        }
    }
}
