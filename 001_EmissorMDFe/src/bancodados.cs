using System;
using System.Data.Common;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace EmissorMDFe
{
    /// <summary>
    /// Connection settings kept in the INI file. TipoBD picks the engine: 1 Firebird, 2 Informix, 3
    /// Oracle, 4 SqlServer.
    /// </summary>
    public class DadosConexao
    {
        private int tipoBD;
        private string dll;
        private string host;
        private string database;
        private string usuario;
        private string senha;

        public int TipoBD
        {
            get { return tipoBD; }
            set { tipoBD = value; }
        }
        public string DLL
        {
            get { return dll; }
            set { dll = value; }
        }
        public string Host
        {
            get { return host; }
            set { host = value; }
        }
        public string Database
        {
            get { return database; }
            set { database = value; }
        }
        public string Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }
        public string Senha
        {
            get { return senha; }
            set { senha = value; }
        }
    }

    /// <summary>
    /// Holds one shared connection, command and reader for the whole process. Each call disposes or
    /// replaces the previous command, so a reader returned earlier must be finished before the next
    /// call.
    /// </summary>
    public class ControleBanco
    {
        /// <summary>
        /// The TipoBD values of the INI, as Genericos.FIREBIRD to SQL_SERVER.
        /// </summary>
        public enum tipoBanco { Firebird = 1, Informix = 2, Oracle = 3, SqlServer = 4 }

        static DbConnection dbConnectionDMS; // objeto que realiza a conexão com a base de dados
        static DbCommand dbCommandDMS; // objeto utilizado para executar comandos na base de dados
        static DbDataReader reAux;  // objeto utilizado para ler o resultado das consultas no banco de dados

        public static DadosConexao LeDadosConexao()
        {
            // The settings file path is fixed, so reading and writing always use the same file.
            IniFile ini = new IniFile("C:\\Beltaro Sistemas\\MDFe", "MDF-e.ini");

            DadosConexao Dados = new DadosConexao();

            Dados.TipoBD = ini.IniReadInt("CONFIGURACAO", "TipoBD", 0);
            Dados.DLL = ini.IniReadString("CONFIGURACAO", "DLL", "");
            // Reading the settings also sets the DLL used by ControleDLL as a side effect.
            ControleDLL.ARQ_DLL = Dados.DLL;
            Dados.Host = ini.IniReadString("CONFIGURACAO", "Host", "");
            Dados.Database = ini.IniReadString("CONFIGURACAO", "Database", "");
            Dados.Usuario = ini.IniReadString("CONFIGURACAO", "Usuario", "");
            // The password is read from the INI in plain text.
            Dados.Senha = ini.IniReadString("CONFIGURACAO", "Senha", "");

            return Dados;
        }

        public static void GravaDadosConexao(DadosConexao Dados)
        {
            IniFile ini = new IniFile("C:\\Beltaro Sistemas\\MDFe", "MDF-e.ini");

            ini.IniWriteInt("CONFIGURACAO", "TipoBD", Dados.TipoBD);
            ini.IniWriteString("CONFIGURACAO", "DLL", Dados.DLL);
            ini.IniWriteString("CONFIGURACAO", "Host", Dados.Host);
            ini.IniWriteString("CONFIGURACAO", "Database", Dados.Database);
            ini.IniWriteString("CONFIGURACAO", "Usuario", Dados.Usuario);
            ini.IniWriteString("CONFIGURACAO", "Senha", Dados.Senha);
        }

        public ControleBanco()
        { // construtor da classe
        }

        /// <summary>
        /// Objeto DbConnection de acesso exclusivo para busca de parâmetros gerais.
        /// </summary>
        public static DbConnection retornaConexao
        {
            get
            {
                return ControleBanco.dbConnectionDMS;
            }
        }

        /// <summary>
        /// Realiza a conexão com o banco de dados
        /// </summary>
        public static bool abreConexao(ref string msgErro)
        {
            DadosConexao Dados = new DadosConexao();
            Dados = LeDadosConexao();

            // An empty Host counts as unconfigured. Choosing Yes opens the parameters form and
            // retries recursively, so the prompt comes back until a Host is saved or the user
            // picks No.
            if (Dados.Host == "")
            {
                DialogResult confirm = MessageBox.Show("Dados de conexão inválidos ou não informados!\nDeseja parametrizar o acesso ao sistema?", "Atenção!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (confirm == DialogResult.Yes)
                {
                    frmParametros param = new frmParametros();
                    param.ShowDialog();

                    if (abreConexao(ref msgErro))
                        return true;
                    else
                        return false;
                }
                else
                {
                    // Application.Exit only asks the message loop to stop; false is still returned
                    // and the caller goes on running.
                    Application.Exit();
                    return false;
                }
            }
            else // se os parâmetros estão configurados
            {
                try
                {
                    // Any TipoBD outside 1 to 4 leaves the previous connection, possibly null, and
                    // ValidaConexao then judges that.
                    if (Dados.TipoBD == Genericos.FIREBIRD) // FireBird
                        dbConnectionDMS = bancodados.BancoDados.Conecta("F", Dados.Host, Dados.Database, Dados.Usuario, Dados.Senha);
                    else if (Dados.TipoBD == Genericos.INFORMIX) // Informix
                        dbConnectionDMS = bancodados.BancoDados.Conecta("I", Dados.Host, Dados.Database, Dados.Usuario, Dados.Senha);
                    else if (Dados.TipoBD == Genericos.ORACLE) // Oracle
                        dbConnectionDMS = bancodados.BancoDados.Conecta("O", Dados.Host, Dados.Database, Dados.Usuario, Dados.Senha);
                    else if (Dados.TipoBD == Genericos.SQL_SERVER) // SqlServer
                        dbConnectionDMS = bancodados.BancoDados.Conecta("S", Dados.Host, Dados.Database, Dados.Usuario, Dados.Senha);

                    // A connection counts as open only after ControleDLL tests it, not just when
                    // Conecta succeeds.
                    return ValidaConexao(ref msgErro);
                }
                catch (System.DllNotFoundException e)
                {
                    msgErro = "Erro na conexão com o BD.\nVerifique a configuração do BD utilizado e configuração do .NET.\n\nabreConexao():" + e.ToString();
                    Genericos.GravaLog(msgErro);
                    return false;
                }
                catch (System.Exception exept)
                {
                    Genericos.GravaLog("abreConexao():" + exept.ToString());
                    msgErro = "Erro na conexão com banco de dados!\nVerifique os Parâmetros de Banco de Dados!\n\n" + exept.Message;
                    return false;
                }
            }
        } // fim do método abreConexao()

        /// <summary>
        /// Executa o comando sql recebido como parâmetro
        /// </summary>
        public static DbDataReader ExecutaSQL(String sql)
        {
            // This rereads the INI on every query just to know TipoBD.
            DadosConexao Dados = new DadosConexao();
            Dados = LeDadosConexao();

            // Under Firebird the previous command is not disposed, so the reader it returned can
            // stay usable while a new command is made.
            if (!(Dados.TipoBD == Genericos.FIREBIRD)) //diferente do Firebird
            {

                if (dbCommandDMS != null)
                {
                    dbCommandDMS.Dispose();
                }
            }
            // Throws NullReferenceException if abreConexao never set a connection; this happens
            // outside the try, so the exception is not caught or logged.
            dbCommandDMS = retornaConexao.CreateCommand(); // cria um novo comando
            try
            {

                dbCommandDMS.CommandText = sql; // sintaxe SQL a ser executada
                reAux = dbCommandDMS.ExecuteReader(); // execua o comando
                return reAux; // reAux: apelido do resultado da consulta
            }
            catch (Exception er)
            {
                Genericos.GravaLog(er.ToString());
                Genericos.GravaLog("SQL:" + sql);
                // Null means the query failed; callers must check before reading.
                return null;
            }
        } // Fim do Método ExecutaSQL()

        /// <summary>
        /// Executa o comando sql recebido como parâmetro com returno bool para ser usado 
        /// em comando insert, update, delete, ...
        /// </summary>
        public static bool SQLNonQuery(String sql)
        {
            // Disposing the shared command here can invalidate a reader still held from
            // ExecutaSQL.
            if (dbCommandDMS != null)
            { dbCommandDMS.Dispose(); }
            dbCommandDMS = retornaConexao.CreateCommand(); // cria um novo comando
            dbCommandDMS.CommandText = sql; // sintaxe SQL a ser executada
            try
            {
                dbCommandDMS.ExecuteNonQuery();
            }
            catch (Exception er)
            {
                Genericos.GravaLog(er.ToString());
                Genericos.GravaLog("SQL:" + sql);
                return false;
            }

            return true;
        } // Fim do Método SQLNonQuery()

        /// <summary>
        /// Executa o comando sql recebido como parâmetro
        /// </summary>
        public static bool SQLVerSeExiste(String sql)
        {
            if (dbCommandDMS != null)
            { dbCommandDMS.Dispose(); }
            dbCommandDMS = retornaConexao.CreateCommand(); // cria um novo comando
            dbCommandDMS.CommandText = sql; // sintaxe SQL a ser executada
            try
            {
                reAux = dbCommandDMS.ExecuteReader(); // execua o comando
                // True only when at least one row comes back. The reader is closed before
                // returning, so the next command on the connection finds none open.
                using (reAux)
                {
                    if (reAux.Read())
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception er)
            {
                Genericos.GravaLog(er.ToString());
                Genericos.GravaLog("SQL:" + sql);
                return false;
            }

        } // Fim do Método SQLVerSeExiste()

        /// <summary>
        /// Executa o comando sql recebido como parâmetro
        /// </summary>
        public static bool SQLVerSeExisteNFE(String sql, ref int nfeseq)
        {
            if (dbCommandDMS != null)
            { dbCommandDMS.Dispose(); }
            dbCommandDMS = retornaConexao.CreateCommand(); // cria um novo comando
            dbCommandDMS.CommandText = sql; // sintaxe SQL a ser executada
            try
            {
                reAux = dbCommandDMS.ExecuteReader(); // execua o comando
                // The reader is closed on every way out, as in SQLVerSeExiste.
                using (reAux)
                {
                    if (reAux.Read())
                    {
                        // Requires a column named seq_nfe; a missing column or a non-integer value
                        // goes to the catch and gives false.
                        nfeseq = Convert.ToInt32(reAux["seq_nfe"].ToString().Trim());
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception er)
            {
                Genericos.GravaLog(er.ToString());
                Genericos.GravaLog("SQL:" + sql);
                return false;
            }

        } // Fim do Método SQLVerSeExisteNFE()

        /// <summary>
        /// Returns the highest sequence number of the child table for a manifest, or 0 when there
        /// are no rows, the table is unknown, the id is invalid or the query fails. Example: rows
        /// 1, 2, 5 give 5.
        /// </summary>
        public static int BuscaSeq(string pidMDFe, string psNomeTab)
        {
            if (dbCommandDMS != null)
            { dbCommandDMS.Dispose(); }
            dbCommandDMS = retornaConexao.CreateCommand();

            string sql = "";
            string col = "";

            long idMDFe;
            // Reparsing the id as a long means only digits reach the concatenated SQL. For example
            // " 0042 " becomes "42".
            if (!long.TryParse(pidMDFe == null ? "" : pidMDFe.Trim(), out idMDFe))
            {
                Genericos.GravaLog("BuscaSeq(" + psNomeTab + "): IDMDFE invalido");
                return 0;
            }
            pidMDFe = idMDFe.ToString();

            // Matching ignores case; the table name itself never goes into the SQL, only these
            // fixed strings.
            switch (psNomeTab.ToLower())
            {
                case "mdfenfe":
                    sql = "select seq_nfe FROM mdfenfe WHERE IDMDFE = " + pidMDFe + " ORDER BY seq_nfe DESC";
                    col = "seq_nfe";
                    break;

                case "mdfeciot":
                    sql = "select seq_ciot FROM mdfeciot WHERE IDMDFE = " + pidMDFe + " ORDER BY seq_ciot DESC";
                    col = "seq_ciot";
                    break;

                case "mdfecontratante":
                    sql = "select seq_contratante FROM mdfecontratante WHERE IDMDFE = " + pidMDFe + " ORDER BY seq_contratante DESC";
                    col = "seq_contratante";
                    break;

                case "mdfeveicreboque":
                    sql = "select seq_veicreboque FROM mdfeveicreboque WHERE IDMDFE = " + pidMDFe + " ORDER BY seq_veicreboque DESC";
                    col = "seq_veicreboque";
                    break;

                // mdfevaleped shares the seq_nfe column name with mdfenfe.
                case "mdfevaleped":
                    sql = "select seq_nfe FROM mdfevaleped WHERE IDMDFE = " + pidMDFe + " ORDER BY seq_nfe DESC";
                    col = "seq_nfe";
                    break;

                case "mdfesegurocarga":
                    sql = "select seq_segurocarga FROM mdfesegurocarga WHERE IDMDFE = " + pidMDFe + " ORDER BY seq_segurocarga DESC";
                    col = "seq_segurocarga";
                    break;

                case "mdfepagfrete":
                    sql = "select seq_PagFrete FROM mdfePagFrete WHERE IDMDFE = " + pidMDFe + " ORDER BY seq_PagFrete DESC";
                    col = "seq_PagFrete";
                    break;
                case "mdfeparcpag":
                    sql = "select seq_ParcPag FROM mdfeParcPag WHERE IDMDFE = " + pidMDFe + " ORDER BY seq_ParcPag DESC";
                    col = "seq_ParcPag";
                    break;
                case "mdfecomppag":
                    sql = "select seq_CompPag FROM mdfeCompPag WHERE IDMDFE = " + pidMDFe + " ORDER BY seq_CompPag DESC";
                    col = "seq_CompPag";
                    break;
                default:
                    Genericos.GravaLog("?? BuscaSeq(" + psNomeTab + "): default 1 ");
                    return 0;
            }

            // cria um novo comando
            dbCommandDMS.CommandText = sql; // sintaxe SQL a ser executada
            int seq = 0;
            try
            {
                reAux = dbCommandDMS.ExecuteReader(); // execua o comando

                // Rows come ordered descending, so the first row holds the maximum. The reader is
                // closed before returning, so the insert that follows finds none open.
                using (reAux)
                {
                    if (reAux.Read())
                    {
                        seq = Convert.ToInt32(reAux[col].ToString().Trim());
                        return seq;
                    }
                    else
                        return seq;
                }
            }
            catch (Exception er)
            {
                Genericos.GravaLog(er.ToString());
                Genericos.GravaLog("BuscaSeq(" + psNomeTab + ") - SQL: " + sql);
                return seq;
            }

        } // Fim do Método BuscaSeq()

        /// <summary>
        /// Fecha a conexão com o banco de dados
        /// </summary>
        public static void fechaConexao()
        {
            // Only closes the connection; the object is kept, so reopening has to go through
            // abreConexao.
            if (dbConnectionDMS != null) // se o objeto de conexão tiver referência
                dbConnectionDMS.Close(); // fecha a conexão
        } // Fim do Método fechaConexao()

        public static bool ValidaConexao(ref string erro) {
            ControleDLL controleDLL = new ControleDLL();
            return controleDLL.TestaConexao(ref erro);
        }
    }
}
