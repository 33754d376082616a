/*
 * Reads database connection settings from an ini file, opens a connection through the BancoDados
 * helper, runs lookup queries for municipalities, document series, issuing branches and issued
 * invoices, and returns each result as an XML string. Each query method follows the same order:
 * show the wait cursor, call InicializaConexaoBanco, build the SQL text, read rows into objects,
 * serialize them with XmlSerializer under a named root element, then call FinalizaConexaoBanco
 * with empty text to close the connection quietly. A failure inside that path closes the
 * connection, shows a message box and makes the method return null instead of XML. The cursor is
 * restored in a finally block, so early returns also reset it. Filter values are placed into the
 * SQL text after passing through TextoSql or NumeroSql.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using EmissorMDFe;
using bancodados;

namespace MDFe.Cyrinia
{
    #region Atalho para classe
    /// <summary>
    /// Holds no state of its own apart from the shared BancoDados connection; each query opens and
    /// closes its own connection, so calls do not depend on one another and a caller never has to
    /// open anything first.
    /// </summary>
    public class Cyrinia
    {

        //*** Métodos

        #region Grava e Le Ini
        public DadosConexao LeDadosConexao()
        {
            // Settings live in the CONFIGURACAO section, with 0 for TipoBD and empty text for the
            // other keys passed as fallback values; an empty Host is what InicializaConexaoBanco
            // treats as not configured.
            IniFile Ini = new IniFile("C:\\Beltaro Sistemas\\MDFe", "MDF-e.ini");

            DadosConexao DadosRetorno = new DadosConexao ();
            DadosRetorno.TipoBD = Ini.IniReadInt("CONFIGURACAO", "TipoBD", 0);
            DadosRetorno.DLL = Ini.IniReadString("CONFIGURACAO", "DLL", "");
            DadosRetorno.Host = Ini.IniReadString("CONFIGURACAO", "Host", "");
            DadosRetorno.Database = Ini.IniReadString("CONFIGURACAO", "Database", "");
            DadosRetorno.Usuario = Ini.IniReadString("CONFIGURACAO", "Usuario", "");
            DadosRetorno.Senha = Ini.IniReadString("CONFIGURACAO", "Senha", "");

            return DadosRetorno;
        }
        /// <summary>
        /// Writes back the six keys that LeDadosConexao reads, to the same file and section; since
        /// every query rereads the file, the next connection attempt uses them.
        /// </summary>
        public void GravaDadosConexao(DadosConexao Dados)
        {
            IniFile Ini = new IniFile("C:\\Beltaro Sistemas\\MDFe", "MDF-e.ini");

            //Dados de Configuração de Acesso Banco de Dados
            Ini.IniWriteInt("CONFIGURACAO", "TipoBD", Dados.TipoBD);
            Ini.IniWriteString("CONFIGURACAO", "DLL", Dados.DLL);
            Ini.IniWriteString("CONFIGURACAO", "Host", Dados.Host);
            Ini.IniWriteString("CONFIGURACAO", "Database", Dados.Database);
            Ini.IniWriteString("CONFIGURACAO", "Usuario", Dados.Usuario);
            Ini.IniWriteString("CONFIGURACAO", "Senha", Dados.Senha);
        }
        #endregion

        #region Validações
        /// <summary>
        /// Only the empty string is rejected, with an error box; any other text, even one with no
        /// digits, passes and is later reduced by NumeroSql.
        /// </summary>
        bool ValidaCNPJ(string CNPJ)
        {
            if (CNPJ.Equals(""))
            {
                MessageBox.Show("CNPJ inválido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. D'Avila
        /// becomes D''Avila; null is returned as null.
        /// </summary>
        static string TextoSql(string Valor)
        {
            if (Valor == null)
                return Valor;
            return Valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only the characters 0 to 9, so a formatted CNPJ such as 12.345.678/0001-90 becomes
        /// 12345678000190 and can be placed unquoted in a numeric comparison; text with no digits
        /// yields an empty string and null is returned as null.
        /// </summary>
        static string NumeroSql(string Valor)
        {
            if (Valor == null)
                return Valor;
            StringBuilder Numeros = new StringBuilder();
            foreach (char c in Valor)
            {
                if (c >= '0' && c <= '9')
                    Numeros.Append(c);
            }
            return Numeros.ToString();
        }
        #endregion

        #region Banco de Dados
        /// <summary>
        /// Rereads the ini settings on every call, so values saved by GravaDadosConexao take effect
        /// on the next query. Returns true only when the connection opened; on each false path the
        /// user has already seen a message box.
        /// </summary>
        bool InicializaConexaoBanco()
        {
            DadosConexao DLL = new DadosConexao();
            DLL = LeDadosConexao();
            if (DLL.Host == "")
            {
                // An empty Host is the only check before connecting; Database, Usuario and Senha
                // are passed on as read.
                DialogResult result = MessageBox.Show("Dados de conexão inválidos ou não informados!");
                return false;
            }
            else
            {
                try
                {
                    BancoDados.Conecta("I", DLL.Host, DLL.Database, DLL.Usuario, DLL.Senha, null);
                    return true;
                }
                catch (System.Exception excep)
                {
                    // Connection errors go through the same close-and-report path as query errors,
                    // so the user sees the translated message when one of the known phrases
                    // matches.
                    FinalizaConexaoBanco(excep.ToString());
                    return false;
                }

            }
        }

        /// <summary>
        /// Called with empty text after a successful query to close silently, or with exception
        /// text to close and show an error. The Conexao null check lets it run even when Conecta
        /// failed before a connection existed.
        /// </summary>
        void FinalizaConexaoBanco(string Erro)
        {
            if (BancoDados.Conexao != null)
            {
                BancoDados.Conexao.Close();
            }

            if (Erro != "")
            {
                // Matching is done on lowercased text so the wording matches regardless of case;
                // only these three phrases get a short message, and any other error is shown as
                // the full exception text including its stack trace.
                if (Erro.ToLower().Contains("incorrect password or user"))
                {
                    Erro = "Usuário e/ou senha inválidos.";
                }
                else if (Erro.ToLower().Contains("database not found or no system permission"))
                {
                    Erro = "Bando de dados inválido ou sem permissão de acesso.";
                }
                else if (Erro.ToLower().Contains("is not listed as a dbserver name in sqlhosts"))
                {
                    Erro = "Instância inválida (não registrada no 'sqlhosts').";
                }

                MessageBox.Show("Erro na conexão!\n\n" + Erro, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        #endregion

        public bool ConexaoValida()
        {
            try
            {
                // Set before connecting so the wait cursor covers the connect time as well; the
                // finally block resets it on every exit.
                Cursor.Current = Cursors.WaitCursor;

                if (!InicializaConexaoBanco())
                    return false;

                try
                {
                    //*** Monta SQl de execução
                    System.Data.Common.DbCommand Comando = BancoDados.Fabrica.CreateCommand();
                    Comando.Connection = BancoDados.Conexao; ;
                    // A count query returns one row whenever it runs, so Read returns true when
                    // the cofilial table is reachable with these credentials; a missing table or
                    // permission error lands in the catch and yields false.
                    Comando.CommandText = "select count(*) from cofilial";

                    // Executa a SQL
                    System.Data.Common.DbDataReader drLer = Comando.ExecuteReader();

                    bool Retorno = drLer.Read ();

                    drLer.Close();

                    // Closes the connection quietly; the result reflects only that connecting and
                    // querying worked.
                    FinalizaConexaoBanco("");

                    return Retorno;
                }
                catch (System.Exception excep)
                {
                    FinalizaConexaoBanco(excep.ToString());
                    return false;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void Parametriza()
        {
        }

        /// <summary>
        /// Returns null both when the connection cannot be opened and when the query or
        /// serialization fails; a UF with no cities yields an XML document whose ListaMunicipios
        /// root has no children.
        /// </summary>
        public string SelecionaMunicipiosUF(string UF)
        {
            System.Collections.Generic.List<DadosMunicipio> objMunicipio = new System.Collections.Generic.List<DadosMunicipio>();
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!InicializaConexaoBanco())
                    return null;

                try
                {
                    #region Executa SQL
                    System.Data.Common.DbCommand Comando = BancoDados.Fabrica.CreateCommand();
                    Comando.Connection = BancoDados.Conexao;
                    // Municipality codes come from cicidect joined to cicidade on the city key,
                    // filtered by the state code and sorted by name.
                    Comando.CommandText = "select cicidect.codigoibge, " +
                    "       cicidect.nomecidadeect " +
                    "  from cicidade, cicidect" +
                    " where cicidade.ufederacao = '" + TextoSql(UF) + "' " +
                    "   and cicidect.cidade = cicidade.cidade" +
                    " order by cicidect.nomecidadeect ";
                    System.Data.Common.DbDataReader Dados = Comando.ExecuteReader();

                    while (Dados.Read())
                    {
                        DadosMunicipio objM = new DadosMunicipio();
                        // GetInt32 requires codigoibge to read as an integer; a value of another
                        // type raises an exception, which is caught below and turns the whole
                        // result into null.
                        objM.MunicipioCod = Dados.GetInt32(0);
                        objM.MunicipioDes = Dados.GetString(1);
                        objMunicipio.Add(objM);
                    }
                    Dados.Close();

                    // The root is named ListaMunicipios instead of the serializer's default, so
                    // the caller has to look for this name.
                    System.Xml.Serialization.XmlSerializer xSerializer = new System.Xml.Serialization.XmlSerializer(typeof(System.Collections.Generic.List<DadosMunicipio>), new System.Xml.Serialization.XmlRootAttribute("ListaMunicipios"));
                    using (System.IO.StringWriter sWriter = new System.IO.StringWriter())
                    {
                        xSerializer.Serialize(sWriter, objMunicipio);
                        // The serialized text is parsed into an XmlDocument and InnerXml returns
                        // its markup as a single string.
                        doc.LoadXml(sWriter.ToString());
                    }
                    #endregion

                    FinalizaConexaoBanco("");
                    return doc.InnerXml.ToString();
                }
                catch (System.Exception excep)
                {
                    FinalizaConexaoBanco(excep.ToString());
                    return null;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
         
        /// <summary>
        /// Returns null without touching the database when CNPJ is empty. At most one series is
        /// reported even if the query finds several rows.
        /// </summary>
        public string SelecionaSeries(string CNPJ)
        {
            DadosSerie obj = new DadosSerie();
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

            if (!ValidaCNPJ(CNPJ))
            {
                return null;
            }
            else
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (!InicializaConexaoBanco())
                        return null;

                    try
                    {
                        #region Executa SQL
                        // Only the MDF-e series columns of cnnfnume are read.
                        System.Data.Common.DbCommand Comando = BancoDados.Fabrica.CreateCommand();
                        Comando.Connection = BancoDados.Conexao;
                        
                        /* MDF-e */
                        Comando.CommandText = "select cnnfnume.serienota_m, " +
                        "       cnnfnume.ultnota_m " +
                        "  from cofilial, ciendere, cnnfnume" +
                        " where cofilial.cgccpf = " + NumeroSql(CNPJ) + " " +
                        "   and cnnfnume.filial = cofilial.filial " +
                        "   and ciendere.cgccpf = cofilial.cgccpf " +
                        "   and ciendere.tppessoa = cofilial.tppessoa " +
                        "   and ciendere.principal = 'S'" +
                        " order by cnnfnume.impressora ";

                        System.Data.Common.DbDataReader Dados = Comando.ExecuteReader();

                        // Only the first row in impressora order is used. If no row matches, obj
                        // is serialized as it was created, so the caller still gets a ListaSeries
                        // document rather than null.
                        if (Dados.Read())
                        {
                            int SerieCod;
                            // serienota_m is read as text; if it is not a whole number TryParse
                            // leaves SerieCod at 0, so "A1" gives 0 while "3" gives 3.
                            int.TryParse(Dados.GetString(0), out SerieCod);
                            obj.SerieCod = SerieCod;
                            obj.SerieDes = "MDF-e";
                        }
                        Dados.Close();

                        // A single DadosSerie object, not a list, is serialized under the
                        // ListaSeries root.
                        System.Xml.Serialization.XmlSerializer xSerializer = new System.Xml.Serialization.XmlSerializer(typeof(DadosSerie), new System.Xml.Serialization.XmlRootAttribute("ListaSeries"));
                        using (System.IO.StringWriter sWriter = new System.IO.StringWriter())
                        {
                            xSerializer.Serialize(sWriter, obj);
                            doc.LoadXml(sWriter.ToString());
                        }
                        #endregion

                        FinalizaConexaoBanco("");
                        return doc.InnerXml.ToString();
                    }
                    catch (System.Exception excep)
                    {
                        FinalizaConexaoBanco(excep.ToString());
                        return null;
                    }
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Both filters are optional; with both empty the query returns every branch that has a
        /// principal address. Neither argument may be null, since each is compared with Equals.
        /// </summary>
        public string SelecionaDadosEmitente(string CNPJ, string razaoSocial)
        {
            System.Collections.Generic.List<DadosEmitente> objEmitente = new System.Collections.Generic.List<DadosEmitente>();
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!InicializaConexaoBanco())
                    return null;

                try
                {
                    #region Executa SQL
                    System.Data.Common.DbCommand Comando = BancoDados.Fabrica.CreateCommand();
                    Comando.Connection = BancoDados.Conexao;
                    // The condition 1 = 1 lets each optional filter below begin with "and" whether
                    // or not an earlier filter was added.
                    Comando.CommandText = "select cofilial.cgccpf, " +
                    "       cipessoa.inscestadual, " +
					"		cipessoa.nomepessoa, " +
                    "       cofilial.apelido, " +
                    "       ciendere.endereco, " +
                    "       '0' as numero, " +
                    "       ciendere.complemento, " +
                    "       ciendere.bairro, " +
                    "       cicidect.codigoibge, " +
					"		cicidade.nomecidade, " +
                    "       ciendere.cep, " +
                    "       cicidade.ufederacao, " +
                    "       ciendere.fone, " +
                    "       ciendere.endeletronic " +
                    "  from cofilial, cipessoa, ciendere, cicidade, cicidect" +
                    " where 1 = 1 ";
                    if (!CNPJ.Equals(""))
                        Comando.CommandText += "   and cofilial.cgccpf = " + NumeroSql(CNPJ.TrimEnd());
                    if (!razaoSocial.Equals(""))
                        Comando.CommandText += "   and cipessoa.nomepessoa like '" + TextoSql(razaoSocial.TrimEnd().ToUpper()) + "%'"; ;
                    
                    // The joins tie the branch to its person record by both cgccpf and tppessoa,
                    // then to the principal address and its city, so a branch without a principal
                    // address or without a cicidect row is left out.
                    Comando.CommandText +="   and cipessoa.cgccpf = cofilial.cgccpf " +
                    "   and cipessoa.tppessoa = cofilial.tppessoa " +
                    "   and ciendere.cgccpf = cipessoa.cgccpf " +
                    "   and ciendere.tppessoa = cipessoa.tppessoa " +
                    "   and ciendere.principal = 'S' " +
                    "   and cicidade.cidade = ciendere.cidade " +
                    "   and cicidect.cidade = cicidade.cidade" +
                    " order by cofilial.filial ";
                    System.Data.Common.DbDataReader Dados = Comando.ExecuteReader();

                    while (Dados.Read())
                    {
                        DadosEmitente objE = new DadosEmitente();
                        // Columns are read by position, so this order must match the select list
                        // above.
                        objE.CNPJ = Dados.GetString(0);
                        objE.IE = Dados.GetString(1);
                        objE.Nome = Dados.GetString(2);
                        objE.Fantasia = Dados.GetString(3);
                        objE.Logradouro = Dados.GetString(4);
                        // Numero always receives "0" because the query selects a constant for it.
                        objE.Numero = Dados.GetString(5);
                        objE.Complemento = Dados.GetString(6);
                        objE.Bairro = Dados.GetString(7);
                        objE.MunicipioCod = Dados.GetInt32(8);
                        objE.MunicipioDes = Dados.GetString(9);
                        objE.CEP = Dados.GetString(10);
                        objE.UF = Dados.GetString(11);
                        objE.Fone = Dados.GetString(12);
                        objE.Email = Dados.GetString(13);
                        objEmitente.Add(objE);

                    }
                    Dados.Close();

                    System.Xml.Serialization.XmlSerializer xSerializer = new System.Xml.Serialization.XmlSerializer(typeof(System.Collections.Generic.List<DadosEmitente>), new System.Xml.Serialization.XmlRootAttribute("Lista"));
                    using (System.IO.StringWriter sWriter = new System.IO.StringWriter())
                    {
                        xSerializer.Serialize(sWriter, objEmitente);
                        doc.LoadXml(sWriter.ToString());
                    }
                    #endregion
                    
                    FinalizaConexaoBanco("");
                    return doc.InnerXml.ToString();
                }
                catch (System.Exception excep)
                {
                    FinalizaConexaoBanco(excep.ToString());
                    return null;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// NroIni or NroFin of 0 means no bound on that side, and the date texts count as absent
        /// when they contain only slashes and spaces. Only invoices with cancelada = 'N' are
        /// returned.
        /// </summary>
        public string SelecionaNFe(string CNPJ, string Serie, int NroIni, int NroFin, string DataEmisIni, string DataEmisFin)   
        {
            System.Collections.Generic.List<DadosNotasFiscais> retorno = new System.Collections.Generic.List<DadosNotasFiscais>();
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (!InicializaConexaoBanco())
                    return null;

                try
                {
                    #region Executa SQL
                    System.Data.Common.DbCommand Comando = BancoDados.Fabrica.CreateCommand();
                    Comando.Connection = BancoDados.Conexao;
                    // The line breaks only format the SQL text; they do not change the query.
                    Comando.CommandText =
                        "select nfestatus.chave_nfe, " + "\r\n" +
                        "       cnnfcapa.serienf, " + "\r\n" +
                        "       cnnfcapa.nronota, " + "\r\n" +
                        "       cnnfcapa.dtnota, " + "\r\n" +
                        "       cnnfcapa.hrnota, " + "\r\n" +
                        "       ciendere.cgccpf, " + "\r\n" +
                        "       cnnfcapa.totnfiscal " + "\r\n" +
                        "  from cnnfcapa, nfestatus, ciendere " + "\r\n" +
                        " where cnnfcapa.cancelada = 'N' " + "\r\n";

                    if (!CNPJ.Equals(""))
                        Comando.CommandText +=
                            "   and cnnfcapa.cgccpf = " + NumeroSql(CNPJ) + " \r\n";

                    if (!Serie.Equals(""))
                        Comando.CommandText +=
                            "   and cnnfcapa.serienf = '" + TextoSql(Serie) + "' \r\n";

                    // Stripping slashes and trimming means a value like "  /  /    " is treated as
                    // no filter. Any other value must parse with DateTime.Parse under the current
                    // culture, otherwise the exception is caught and null is returned.
                    if (!DataEmisIni.Replace("/", "").Trim().Equals(""))
                    {
                        // The parsed date is written back into the SQL as day/month/year text,
                        // whatever form the caller typed.
                        DateTime DtEmiIni = DateTime.Parse(DataEmisIni);
                        Comando.CommandText +=
                            "   and cnnfcapa.dtnota >= '" + DtEmiIni.ToString("dd/MM/yyyy") + "' " + " \r\n";
                    }

                    if (!DataEmisFin.Replace("/", "").Trim().Equals(""))
                    {
                        DateTime DtEmiFin = DateTime.Parse(DataEmisFin);
                        Comando.CommandText +=
                            "   and cnnfcapa.dtnota <= '" + DtEmiFin.ToString("dd/MM/yyyy") + "' " + " \r\n";
                    }

                    // Example: NroIni 100 and NroFin 0 add only nronota >= 100; both 0 add no
                    // number filter at all.
                    if (NroIni != 0)
                        Comando.CommandText +=
                            "   and cnnfcapa.nronota >= " + NroIni.ToString() + " \r\n";
                    if (NroFin != 0)
                        Comando.CommandText +=
                            "   and cnnfcapa.nronota <= " + NroFin.ToString() + " \r\n";

                    // sequencia = 1 keeps one nfestatus row per invoice, the one that supplies
                    // chave_nfe, so each invoice appears once per matching address row.
                    Comando.CommandText +=
                        "   and nfestatus.id_nfcapa = cnnfcapa.id_nfcapa " + "\r\n" +
                        "   and nfestatus.sequencia = 1 " + "\r\n" +
                        "   and ciendere.nro_endere = cnnfcapa.nro_endere " + "\r\n" +
                        " order by ciendere.cgccpf, cnnfcapa.dtnota, cnnfcapa.hrnota " + "\r\n";

                    // Rows come sorted by recipient document, then date and time, which is the
                    // order of the returned list.
                    System.Data.Common.DbDataReader Dados = Comando.ExecuteReader();

                    while (Dados.Read())
                    {
                        DadosNotasFiscais objN = new DadosNotasFiscais();
                        // dtnota is read as text and rearranged by position: characters 0-3, 5-6
                        // and 8-9 are taken as year, month and day, so a year-month-day value
                        // becomes day/month/year.
                        string dtemissao = Dados.GetString(3);
                        dtemissao = dtemissao.Substring(8, 2) + "/" + dtemissao.Substring(5, 2) + "/" + dtemissao.Substring(0, 4);
                        // The time text from hrnota gets ":00" appended for the seconds, so an
                        // hour:minute value becomes hour:minute:second.
                        dtemissao = dtemissao + " " + Dados.GetString(4) + ":00";
                        objN.chNFe = Dados.GetString(0);
                        objN.Serie = Dados.GetString(1);
                        objN.Numero = Dados.GetInt32(2);
                        objN.emissao = dtemissao;
                        objN.cpf_cnpj_dest = Dados.GetString(5);
                        // totnfiscal must read as a decimal; any other type raises an exception
                        // that makes the method return null.
                        objN.valor = Dados.GetDecimal(6);
                        retorno.Add(objN);

                    }
                    Dados.Close();

                    // The list is serialized under ListaNotas; an empty result still yields that
                    // root element with no children.
                    System.Xml.Serialization.XmlSerializer xSerializer = new System.Xml.Serialization.XmlSerializer(typeof(System.Collections.Generic.List<DadosNotasFiscais>), new System.Xml.Serialization.XmlRootAttribute("ListaNotas"));
                    using (System.IO.StringWriter sWriter = new System.IO.StringWriter())
                    {
                        xSerializer.Serialize(sWriter, retorno);
                        doc.LoadXml(sWriter.ToString());
                    }
                    #endregion

                    FinalizaConexaoBanco("");
                    return doc.InnerXml.ToString();
                }
                catch (System.Exception excep)
                {
                    FinalizaConexaoBanco(excep.ToString());
                    return null;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
    #endregion
}
