/*
 * Works on stored manifests through ControleBanco.retornaConexao: it allocates ids and document
 * numbers, records a status, looks up an id or status, and deletes a manifest with its dependent
 * rows. New ids come from proxId, which reads the counter row idChave 1 of mdfeChave through
 * proxChave and then either advances that row with GravaChaveUpdate or seeds it from the highest
 * mdfe id with GravaChaveInsert. Each method catches its own exceptions and writes them, with the
 * SQL, to Genericos.log when it is set. Callers learn of a failure only through the return value:
 * 0, an empty string, false, or nothing at all from the void writers.
 */
using System;
using System.Data;
using System.Data.Common;

namespace EmissorMDFe.Entidades
{
    public static class Tmdfe
    {
        /// <summary>
        /// Data of one vale record of a manifest, keyed by idMDFe and seqVale; nothing in this
        /// class reads or writes it.
        /// </summary>
        public class DadosVale
        {
            private Int32 _idMDFe;
            private Int32 _seqVale;
            private String _cnpjFornec;
            private String _numCompr;
            private String _cpfcnpjPag;
            private Decimal _valorVale;
            public Int32 idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
            public Int32 seqVale { get { return _seqVale; } set { _seqVale = value; } }
            public String cnpjFornec { get { return _cnpjFornec; } set { _cnpjFornec = value; } }
            public String numCompr { get { return _numCompr; } set { _numCompr = value; } }
            public String cpfcnpjPag { get { return _cpfcnpjPag; } set { _cpfcnpjPag = value; } }
            public Decimal valorVale { get { return _valorVale; } set { _valorVale = value; } }
        }
        /// <summary>
        /// Sets idStatus of one manifest. Failures are logged and swallowed, and an unknown idMDFe
        /// updates no row, so the caller cannot tell whether the status was written.
        /// </summary>
        public static void GravaStatus(int pidMDFe, int pidStatus)
        {
            string sql = "update mdfe set idStatus = " + pidStatus + " where idMDFe = " + pidMDFe;
            try
            {
                System.Data.Common.DbCommand dbcmd = ControleBanco.retornaConexao.CreateCommand();
                dbcmd.CommandText = sql;
                dbcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("GravaStatus() SQL: " + sql);
                    Genericos.log.Flush();
                }
            }
        }
        /// <summary>
        /// Creates the counter row idChave 1 in mdfeChave holding pidMDFe. proxId calls this only
        /// when proxChave returned 1 or 0.
        /// </summary>
        public static void GravaChaveInsert(int pidMDFe)
        {
            string sql = "insert into mdfeChave (idChave, idMDFe)  values ( 1, " + pidMDFe + " )";
            System.Data.Common.DbCommand dbcmdInsert = ControleBanco.retornaConexao.CreateCommand();
            dbcmdInsert.CommandText = sql;
            try
            {
                dbcmdInsert.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("GravaChaveInsert() SQL: " + sql);
                    Genericos.log.Flush();
                }
            }
        }
        /// <summary>
        /// Stores pidMDFe as the latest id in counter row idChave 1; on the next call proxChave
        /// adds 1 to this value.
        /// </summary>
        public static void GravaChaveUpdate(int pidMDFe)
        {
            string sql = "update mdfeChave set idMDFe = " + pidMDFe + " where idChave = 1";
            System.Data.Common.DbCommand dbcmd = ControleBanco.retornaConexao.CreateCommand();
            dbcmd.CommandText = sql;
            try
            {
                dbcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("GravaChaveUpdate() SQL: " + sql);
                    Genericos.log.Flush();
                }
            }
        }
        /// <summary>
        /// Reads column campo of counter row idChave 1 and returns it plus 1. When the row is
        /// missing or the column is null, the result is 1; after an exception it is 0. proxId
        /// treats both of these as having no counter yet. campo is also used as the reader's column
        /// name, so it must be a plain column of mdfeChave.
        /// </summary>
        public static int proxChave(string campo)
        {
            string sql = "select " + campo + " from mdfeChave where idChave = 1";

            int chave = 1;

            System.Data.Common.DbCommand dbcmd = ControleBanco.retornaConexao.CreateCommand();
            dbcmd.CommandText = sql;

            try
            {
                DbDataReader resultado;
                resultado = dbcmd.ExecuteReader();
                if (resultado.Read())
                {
                    if (!resultado[campo].ToString().Trim().Equals(""))
                    {
                        // For example, a stored 41 gives 42.
                        chave = Convert.ToInt32(resultado[campo].ToString().Trim()) + 1;
                    }
                }
                resultado.Close();
                return chave;
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("proxChave() SQL: " + sql);
                    Genericos.log.Flush();
                }
            }

            // This is reached only through the catch, so 0 marks a failed read and is distinct
            // from the 1 returned for an empty counter.
            return 0;
        }
        /// <summary>
        /// Allocates the next manifest id, records it and returns it as text. If the counter holds
        /// 41, proxChave returns 42, the row is updated to 42 and "42" is returned. If there is no
        /// counter yet, the id is the highest idmdfe in mdfe plus 1 (for example 10 + 1 = 11), and
        /// a counter row holding 11 is inserted.
        /// </summary>
        public static string proxId()
        {
            int chave = proxChave("idMDFe");
            if (chave > 1)
            {
                GravaChaveUpdate(chave);
            }
            else
            {
                string sql = "select max(idmdfe) as idmdfe from mdfe ";
                try
                {
                    System.Data.Common.DbCommand dbcmd = ControleBanco.retornaConexao.CreateCommand();
                    dbcmd.CommandText = sql;
                    DbDataReader resultado = dbcmd.ExecuteReader();
                    if (resultado.Read())
                    {
                        // On an empty mdfe table max returns null, so chave keeps the value from
                        // proxChave (1, or 0 after a failed read), and that value is both stored
                        // and returned.
                        if (!resultado["idmdfe"].ToString().Trim().Equals(""))
                        {
                            chave = Convert.ToInt32(resultado["idmdfe"].ToString()) + 1;
                        }
                    }
                    resultado.Close();
                    GravaChaveInsert(chave);
                }
                catch (Exception e)
                {
                    if (Genericos.log != null)
                    {
                        Genericos.log.WriteLine(e.ToString());
                        Genericos.log.WriteLine("proxId() SQL: " + sql);
                        Genericos.log.Flush();
                    }
                }
            }
            return chave.ToString();
        }
        /// <summary>
        /// Returns the next document number for a cnpj and serie as text: the highest stored numero
        /// plus 1 (157 gives "158"), or "1" when that pair has no manifest yet. A serie that is not
        /// an integer, or a database error, gives an empty string, so callers must check for it
        /// before use.
        /// </summary>
        public static string proxNumeroMDFe(string cnpj, string serie)
        {
            System.Data.Common.DbCommand dbcmd = ControleBanco.retornaConexao.CreateCommand();
            Int32 numSerie;
            if (!Int32.TryParse(serie, out numSerie))
                return "";
            // cnpj passes through Genericos.retSQLString, while serie goes in as the parsed
            // integer, not the caller's text.
            dbcmd.CommandText = "select max(numero) as numero " +
                                " from mdfe " +
                                " where cnpj = " + Genericos.retSQLString(cnpj) +
                                "  and serie = " + numSerie;
            try
            {
                DbDataReader resultado = dbcmd.ExecuteReader();
                if (resultado.Read())
                {
                    string numero = resultado["numero"].ToString().Trim();
                    // The reader is closed before the value is examined, so neither return below
                    // leaves a reader open.
                    resultado.Close();
                    // Genericos.log is used here only when it is set.
                    if (Genericos.log != null)
                        Genericos.log.WriteLine("max(numero): " + numero);
                    if (numero.Equals(""))
                    {
                        return "1";
                    }
                    return (Convert.ToInt32(numero) + 1).ToString();
                }
                resultado.Close();
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }

                return "";
            }

            return "";
        }
        /// <summary>
        /// Finds the id of the first manifest for cnpj that also matches each other filter given:
        /// chaveAcesso when not empty, serie and numero when above 0. With only cnpj set, any
        /// manifest of that cnpj may be returned. Returns 0 when nothing matches or on error.
        /// chaveAcesso must not be null, because Equals is called on it before the try.
        /// </summary>
        public static int retornaIdMdfe(
                                string cnpj,
                                string chaveAcesso,
                                int serie,
                                int numero
                            ){
            String sql = "select idmdfe from mdfe where cnpj = " + Genericos.retSQLString(cnpj);
            if (!chaveAcesso.Equals(""))
                sql = sql +  " and chaveacesso = " + Genericos.retSQLString(chaveAcesso.Trim());
            
            if (serie > 0 )
                sql = sql + " and serie = " + serie;

            if (numero > 0)
                sql = sql + " and numero = " + numero;

            System.Data.Common.DbCommand dbcmd = ControleBanco.retornaConexao.CreateCommand();
            dbcmd.CommandText = sql;
            try
            {
                DbDataReader resultado = dbcmd.ExecuteReader();
                int id = 0;
                if (resultado.Read())
                {
                    // The null check reads the column by name, but the value is then taken as an
                    // Int32 from position 0, the only column selected.
                    if (!resultado["idMDFe"].ToString().Trim().Equals(""))
                        id = resultado.GetInt32(0);
                }
                resultado.Close();
                return id;
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("retornaIdMdfe() SQL: " + sql);
                    Genericos.log.Flush();
                }
                return 0;
            }
        }
        /// <summary>
        /// Deletes manifest pidmdfe and its rows in the dependent tables, all inside one
        /// transaction started on the command's connection. It returns true after the commit. On
        /// the first failing statement, every earlier delete is rolled back, sSQL still holds that
        /// statement for the log, and false is returned. A table with no rows for the manifest does
        /// not stop the delete, since a delete that matches nothing is not an error.
        /// </summary>
        public static bool excluirMDFe(int pidmdfe)
        {
            System.Data.Common.DbCommand dbcmd = ControleBanco.retornaConexao.CreateCommand();
            System.Data.Common.DbTransaction dbt = dbcmd.Connection.BeginTransaction();

            // The command is bound to the transaction before any statement runs, so every delete
            // below runs inside it.
            dbcmd.Transaction = dbt;

            string sSQL = "";

            try
            {
                sSQL = "delete from mdfeCondutor where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeautXml where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeinfcpl where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeinfadfisco where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfelacre where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfelacunidcarganfe where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeunidcarganfe where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfelacunidtransp where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeunidtranspnfe where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfenfe where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfemundescarga where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfehistretorno where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfehistorico where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfePercurso where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeMunCarrega where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeRodo where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeCiot where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeContratante where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeValeped where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeProp where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeVeicReboque where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeTracao where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                // The mdfe row itself is removed here, and the two insurance tables follow it. All
                // of these share one transaction, so their order has no effect on what a rollback
                // restores.
                sSQL = "delete from mdfe where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfeaverbseg where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                sSQL = "delete from mdfesegurocarga where idMDFe = " + pidmdfe;
                dbcmd.CommandText = sSQL;
                dbcmd.ExecuteNonQuery();

                dbt.Commit();

                return true;
            }
            catch (Exception e)
            {
                dbt.Rollback();

                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("excluirMDFe() SQL: " + sSQL);
                    Genericos.log.Flush();
                }
                return false;
            }

        }
        /// <summary>
        /// Returns the manifest's idstatus as trimmed text, or an empty string when the manifest
        /// does not exist, the column is null, or the query fails.
        /// </summary>
        public static string retornaSituacao(int pidmdfe)
        {
            string sql = "select idstatus from mdfe where idmdfe = " + pidmdfe;
            System.Data.Common.DbCommand dbcmd = ControleBanco.retornaConexao.CreateCommand();
            dbcmd.CommandText = sql;
            try
            {
                DbDataReader resultado = dbcmd.ExecuteReader();
                string situacao = "";
                if (resultado.Read())
                {
                    if (!resultado["idstatus"].ToString().Trim().Equals(""))
                        situacao = resultado["idstatus"].ToString().Trim();
                }
                resultado.Close();
                return situacao;
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("retornaSituacao() SQL: " + sql);
                    Genericos.log.Flush();
                }
            }
            return "";
        }
    }
}
