/*
 * Holds the application's shared static helpers: folder locations and the daily log, factories for
 * screen widgets, fixed lists that feed combo boxes, and string converters for documents, dates,
 * times and SQL literals. AbreLog must run before anything logs, because GravaLog skips writing
 * while the shared writer is null and retornaValidadeCertificado writes to it directly. The folder
 * fields go through MapeiaPasta when the class is first used, so off Windows each folder lands
 * under the user's home. The date helpers move values between dd/MM/yyyy screen text, yyyyMMdd
 * text and yyyy-MM-ddThh:mm:ss document text, and several of them call one another.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using AssinaXML;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// Every member is static, so the folders, the log writer, the cached state list and the
    /// database kind are shared by the whole process.
    /// </summary>
    public class Genericos
    {
        //Variável para controle de Log no sistema
        public static StreamWriter log = null;
        /// <summary>
        /// versaoMDFe and versaoMDFeTela read this text by position (index 1, and everything before
        /// the first "-"), so its shape must stay the same.
        /// </summary>
        private static string versao = "v5.5 - 09/08/2022";
        /// <summary>
        /// Each folder ends with a separator because file names are appended straight onto it, as
        /// in PASTA_LOG + arquivoTrace and PASTA_CER + the certificate name.
        /// </summary>
        private static readonly string PASTA_LOG = MapeiaPasta(@"C:\Beltaro Sistemas\MDFe\log\");
        public static readonly string PASTA_CER = MapeiaPasta(@"C:\Beltaro Sistemas\MDFe\certificados\");
        public static readonly string PASTA_LOGO = MapeiaPasta(@"C:\Beltaro Sistemas\MDFe\logomarca\");
        public static readonly string PASTA_PROJETO = MapeiaPasta(@"C:\Beltaro Sistemas\MDFe\");
        /// <summary>
        /// Filled on first use by CodigoIbgeUF and reused after that.
        /// </summary>
        public static ArrayList arEstados;
        /// <summary>
        /// Backs TipoBD, whose values are the database kinds 1 to 4 declared below, the same ids
        /// TipoBDLista offers.
        /// </summary>
        private static int kb;
        // tipos de banco de dados 
        public static int FIREBIRD = 1;
        public static int INFORMIX = 2;
        public static int ORACLE = 3;
        public static int SQL_SERVER = 4;
        // tipos de evento 
        public static int CANCELAMENTO = 110111;
        /// <summary>
        /// These event codes are the numbers DescricaoEvento switches on; INCLUSAO_PAGAMENTO has no
        /// case there and gets an empty description.
        /// </summary>
        public static int ENCERRAMENTO = 110112;
        public static int INCLUSAO_CONDUTOR = 110114;
        public static int INCLUSAO_PAGAMENTO = 110116;
        /// <summary>
        /// Being const, these report paths cannot go through MapeiaPasta and keep their Windows
        /// form on every platform.
        /// </summary>
        public const string RELATORIO = @"C:\Beltaro Sistemas\MDFe\Relatorio_v300a.srd";
        public const string RELATORIO_CONT = @"C:\Beltaro Sistemas\MDFe\Relatorio_v300a_contingencia.srd";
        /// <summary>
        /// Shared issuer record, created empty here; nothing in this class fills it.
        /// </summary>
        public static TcEmitentes dadosEmitente = new TcEmitentes();

        /// <summary>
        /// The install folder is fixed at C:\Beltaro Sistemas\MDFe. Off Windows a path under it is
        /// turned into the same folders under the user's home ($HOME/Beltaro Sistemas/MDFe/...);
        /// on Windows, and for any other path, it is returned unchanged.
        /// </summary>
        public static string MapeiaPasta(string caminho)
        {
            const string raiz = @"C:\Beltaro Sistemas\MDFe";
            // Null is returned at this point, so StartsWith is never called on null, and the root
            // is matched without regard to letter case.
            if (Path.DirectorySeparatorChar == '\\' || caminho == null || !caminho.StartsWith(raiz, StringComparison.OrdinalIgnoreCase))
                return caminho;
            // Example: for the log folder the text after the root is "\log\", which becomes
            // "/log/" and is appended to the home-based MDFe folder. Path.Combine throws if HOME
            // is not set.
            return Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Beltaro Sistemas", "MDFe") + caminho.Substring(raiz.Length).Replace('\\', '/');
        }

        /// <summary>
        /// A button in the screens' style: flat, orange with purple text, grey while disabled.
        /// </summary>
        public static Button NovoBotao(string texto, System.Drawing.Point posicao, System.Drawing.Size tamanho)
        {
            Button bt = new Button
            {
                Text = texto,
                Location = posicao,
                Size = tamanho,
                FlatStyle = FlatStyle.Flat,
                BackColor = System.Drawing.Color.FromArgb(255, 185, 0),
                ForeColor = System.Drawing.Color.FromArgb(90, 45, 145)
            };
            bt.FlatAppearance.BorderSize = 0;
            // Called after BackColor is set, so the colour it captures as the enabled one is the
            // orange.
            CinzaDesabilitado(bt);
            return bt;
        }

        /// <summary>
        /// Greys a flat button while it is disabled and gives it back its colour when enabled again
        /// (Mono draws a disabled flat button as an enabled one).
        /// </summary>
        public static void CinzaDesabilitado(Button bt)
        {
            // The colour is captured once, here; a BackColor set later while the button is enabled
            // is replaced by this captured colour the next time the button is re-enabled.
            System.Drawing.Color cor = bt.BackColor;
            bt.EnabledChanged += delegate { bt.BackColor = bt.Enabled ? cor : System.Drawing.Color.FromArgb(235, 235, 235); };
        }

        /// <summary>
        /// A read-only list in the code-built screens' style: whole rows selected in light grey,
        /// no border, anchored on all sides; columns are added by the caller.
        /// </summary>
        public static DataGridView NovaGrade(System.Drawing.Point posicao, System.Drawing.Size tamanho)
        {
            // AutoGenerateColumns is off, so binding a data source shows nothing until the caller
            // adds columns with DataPropertyName set.
            DataGridView dgv = new DataGridView
            {
                Location = posicao,
                Size = tamanho,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = System.Drawing.Color.White,
                BorderStyle = BorderStyle.None,
                RowHeadersWidth = 31
            };
            // A selected row keeps black text on light grey instead of the default highlight
            // colours.
            dgv.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            dgv.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            return dgv;
        }

        #region Trata, verifica e grava Log
        /// <summary>
        /// Holds one of FIREBIRD to SQL_SERVER once set; before that it reads 0.
        /// </summary>
        public static int TipoBD
        {
            get { return kb; }
            set { kb = value; }
        }
        public static int versaoMDFe()
        {
            // Reads the single character after the leading letter, so only a one-digit major
            // number is returned; a non-digit there makes Convert.ToInt32 throw.
            return (Convert.ToInt32(versao.Substring(1, 1)));
        }
        public static string versaoMDFeTela()
        {
            // Keeps everything before the first "-", including the space before it; without a "-"
            // IndexOf returns -1 and Substring throws.
            int x = versao.IndexOf("-");
            return versao.Substring(0, x);
        }
        /// <summary>
        /// CreateDirectory also creates any missing parent folders, so a fresh machine needs
        /// nothing prepared beforehand.
        /// </summary>
        public static void VerificaDireotorios()
        {
            // verifica se existe o diretório do certificado
            if (!Directory.Exists(PASTA_LOG))
            {
                Directory.CreateDirectory(PASTA_LOG);
            }

            if (!Directory.Exists(PASTA_CER))
            {
                Directory.CreateDirectory(PASTA_CER);
            }

            if (!Directory.Exists(PASTA_LOGO))
            {
                Directory.CreateDirectory(PASTA_LOGO);
            }
        }

        public static void AbreLog()
        {
            VerificaDireotorios();
            // The log file name below is relative, so this change of the current directory is what
            // puts the file in the log folder; it also affects every later relative path in the
            // process.
            Directory.SetCurrentDirectory(PASTA_LOG);
            // Opened in append mode with the day in the name, so reopening on the same day
            // continues the same file.
            log = new StreamWriter("MDFe_" + DateTime.Now.ToString("yyyyMMdd") + ".log",
            true, System.Text.Encoding.Default);
            // Each line is written to disk as soon as it is logged.
            log.AutoFlush = true;
            log.WriteLine("MDFe - " + versao);
            log.WriteLine(DateTime.Now);
            log.Flush();

            // Monta em tag para criar o arquivo .log da comunicação independente.
            DateTime d = DateTime.Now;
            // Name of today's network trace file; the config rewrite below runs only while that
            // file does not yet exist in the log folder.
            string arquivoTrace = "System.Net.trace_MDFe_" + d.ToString("yyyyMMdd") + ".log";
            string arquivo = PASTA_LOG + arquivoTrace;
            // Verifica se o arquivo Net
            if(File.Exists(arquivo)==false)
            {
                // Seta o arquivo de Configuração do Projeto e verifica se o arquivo existe
                // Caso exista, formata de acordo com o nome do arquivo Trace.
                try
                {
                    // The config file in the start-up folder is rewritten so that the trace file
                    // name it contains points at today's file.
                    string doc = Application.StartupPath + "\\MDFe.exe.config";
                    if (File.Exists(doc) == true)
                    {
                        StreamReader sr = new StreamReader(doc); // abre o arquivo de configuração
                        string conteudo = sr.ReadToEnd(); // armazena o conteudo do arquivo em uma string
                       
                        //verifica se o conteudo possui o nome do arquivo trace , caso não possui
                       // elimina a possibilidade de substituir
                        if (!conteudo.Contains(arquivoTrace))
                        {
                           
                            // Verifica se o conteudo do arquivo contem o nome a string, caso contenha,
                            // a mesma é substituida pelo valor do arquivoTrace
                            if (conteudo.Contains("System.Net.trace.log"))
                            {
                                // The dots in both patterns are regex wildcards. On the first run
                                // the default name is replaced by the full path in the log folder;
                                // on later days the 15 wildcards match "_MDFe_", eight date digits
                                // and the dot of the previous name inside that path, so only the
                                // name is swapped and the folder stays.
                                conteudo = Regex.Replace(conteudo, "System.Net.trace.log", arquivo);
                            }
                            else
                            {
                                // Se o arquivoTrace já existe, o arquivo de configuração já esta formatado
                                // Desta forma a tag System.Net.trace.................log foi substituido, busca a tag do nome do arquivo Anterior
                                // faz a substituição pela atual
                                conteudo = Regex.Replace(conteudo, "System.Net.trace...............log", arquivoTrace);
                            }
                            // The reader is closed here, before the same file is opened again for
                            // writing.
                            sr.Close(); // fecha o arquivo de leitura
                            StreamWriter sw = new StreamWriter(doc);
                            sw.Write(conteudo);
                            sw.Close(); // fecha o arquivo de escrita
                        }
                    }
                    // Removes a default-named trace file in the start-up folder; File.Delete does
                    // nothing when the file is missing.
                    File.Delete(Application.StartupPath+ @"\System.Net.trace.log");

                }
                catch (Exception ex)
                {
                    // A failure while editing the config is logged and does not stop start-up; the
                    // log writer is already open at this point.
                    GravaLog(ex.Message);
                }
            }      
        }


        public static string mascaraCPF(string cpf)
        {
            // Parsing to a number drops leading zeros and the zero placeholders put them back,
            // padding to 11 digits: "01234567890" gives "012.345.678-90". Dots, dashes or letters
            // make Convert.ToUInt64 throw, so pass bare digits.
            return Convert.ToUInt64(cpf).ToString(@"000\.000\.000\-00");
        }
        public static string mascaraCNPJ(string cnpj)
        {
            // Same technique with 14 digits; mascaraChaveAcesso uses it for the part of the key
            // from index 6 to 19.
            return Convert.ToUInt64(cnpj).ToString(@"00\.000\.000\/0000\-00");
        }
        public static string mascaraChaveAcesso(string chave)
        {
            if (chave == null) return "";
            // Text under 43 characters is returned unmasked; a 43-character key reaches
            // Substring(43, 1), throws, and the catch returns it unmasked as well.
            if (chave.Length < 43) return chave;
            try
            {
                // Splits 44 characters as 2.4.(14 via mascaraCNPJ)-2-3-3.3.3-3.3.3-1; a non-digit
                // in the 14-character part makes mascaraCNPJ throw and the input comes back
                // unchanged, and anything after index 43 is dropped.
                string msg = chave.Substring(0, 2) + "." +
                    chave.Substring(2, 4) + "." +
                    mascaraCNPJ(chave.Substring(6, 14)) + "-" +
                    chave.Substring(20, 2) + "-" +
                    chave.Substring(22, 3) + "-" +
                    chave.Substring(25, 3) + "." +
                    chave.Substring(28, 3) + "." +
                    chave.Substring(31, 3) + "-" +
                    chave.Substring(34, 3) + "." +
                    chave.Substring(37, 3) + "." +
                    chave.Substring(40, 3) + "-" +
                    chave.Substring(43, 1);
                return msg;
            }
            catch
            {
                return chave;
            }
        }

        // Grava texto no arquivo de Log
        public static void GravaLog(string psLog)
        {
            if (log != null)
            {
                // An empty message first writes a blank separator line and then a line holding
                // only the timestamp prefix.
                if (psLog == "")
                {
                    log.WriteLine();
                }
                log.Flush();
                // Each entry starts with "===" and the time as dd/MM/yyyy HH:mm:ss.
                log.WriteLine("===" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + psLog);
            }
        }
        #endregion Trata, verifica e grava Log end
        #region Metodos para montagem de combos e substituições
        public static ArrayList PaisesLista()
        {
            // Only one country is offered.
            ArrayList arMDFe = new ArrayList
                      {
                        "BRASIL"
                      };

            return arMDFe;
        }
        public static ArrayList MesesLista()
        {
            // Delegates without the leading "TODAS" entry.
            return Genericos.MesesLista(false);
        }
        public static ArrayList MesesCodLista(bool incluirTodas)
        {
            ArrayList arMDFe = new ArrayList();
            // When incluirTodas is set the first element is the plain string "TODAS" and not a
            // TcEstados. The rest pairs each state abbreviation with the same numeric code that
            // retornaUF decodes, plus EX with 99.
            if (incluirTodas) arMDFe.Add("TODAS");
            arMDFe.Add(new TcEstados(12, "AC"));
            arMDFe.Add(new TcEstados(27, "AL"));
            arMDFe.Add(new TcEstados(13, "AM"));
            arMDFe.Add(new TcEstados(16, "AP"));
            arMDFe.Add(new TcEstados(29, "BA"));
            arMDFe.Add(new TcEstados(23, "CE"));
            arMDFe.Add(new TcEstados(53, "DF"));
            arMDFe.Add(new TcEstados(32, "ES"));
            arMDFe.Add(new TcEstados(52, "GO"));
            arMDFe.Add(new TcEstados(21, "MA"));
            arMDFe.Add(new TcEstados(31, "MG"));
            arMDFe.Add(new TcEstados(50, "MS"));
            arMDFe.Add(new TcEstados(51, "MT"));
            arMDFe.Add(new TcEstados(15, "PA"));
            arMDFe.Add(new TcEstados(25, "PB"));
            arMDFe.Add(new TcEstados(26, "PE"));
            arMDFe.Add(new TcEstados(22, "PI"));
            arMDFe.Add(new TcEstados(41, "PR"));
            arMDFe.Add(new TcEstados(33, "RJ"));
            arMDFe.Add(new TcEstados(24, "RN"));
            arMDFe.Add(new TcEstados(11, "RO"));
            arMDFe.Add(new TcEstados(14, "RR"));
            arMDFe.Add(new TcEstados(43, "RS"));
            arMDFe.Add(new TcEstados(42, "SC"));
            arMDFe.Add(new TcEstados(28, "SE"));
            arMDFe.Add(new TcEstados(35, "SP"));
            arMDFe.Add(new TcEstados(17, "TO"));
            //adicionado dia 10/12/2017
            arMDFe.Add(new TcEstados(99, "EX"));
            return arMDFe;
        }

        public static int CodigoIbgeUF(string uf)
        {
            // The cache must come from MesesCodLista(false): the loop below casts every element to
            // TcEstados, and a "TODAS" string would throw there.
            if (arEstados == null)
            {
                arEstados = new ArrayList();
                arEstados = MesesCodLista(false);
            }
            foreach (TcEstados estado in Genericos.arEstados)
            {
                // Exact, case-sensitive match, so "sp" or " SP" falls through to 0.
                if (estado.UF == uf)
                {
                    return estado.Id;
                }
            }
            return 0;
        }


        public static ArrayList MesesLista(bool incluirTodas)
        {
            ArrayList arMDFe = new ArrayList();
            // The same abbreviations in the same order as MesesCodLista, but as plain strings.
            if (incluirTodas) arMDFe.Add("TODAS");
            arMDFe.Add("AC");
            arMDFe.Add("AL");
            arMDFe.Add("AM");
            arMDFe.Add("AP");
            arMDFe.Add("BA");
            arMDFe.Add("CE");
            arMDFe.Add("DF");
            arMDFe.Add("ES");
            arMDFe.Add("GO");
            arMDFe.Add("MA");
            arMDFe.Add("MG");
            arMDFe.Add("MS");
            arMDFe.Add("MT");
            arMDFe.Add("PA");
            arMDFe.Add("PB");
            arMDFe.Add("PE");
            arMDFe.Add("PI");
            arMDFe.Add("PR");
            arMDFe.Add("RJ");
            arMDFe.Add("RN");
            arMDFe.Add("RO");
            arMDFe.Add("RR");
            arMDFe.Add("RS");
            arMDFe.Add("SC");
            arMDFe.Add("SE");
            arMDFe.Add("SP");
            arMDFe.Add("TO");
            //adicionado dia 10/12/2017
            arMDFe.Add("EX");
            return arMDFe;
        }
        public static ArrayList TipoEmitenteLista()
        {
            // Each entry pairs the code the document expects with its display text, and the list
            // order is the order shown on screen.
            ArrayList arMDFe = new ArrayList
                      {
                        new TcTipoEmitentes(1, "Prestador de Serviço de Transporte"),
                        new TcTipoEmitentes(2, "Transportador de Carga Própria"),
                        new TcTipoEmitentes(3, "Prestador de serviço de transporte que emitirá CT-e Globalizado")
                      };

            return arMDFe;
        }
        public static ArrayList TipoCargaLista()
        {
            ArrayList arMDFe = new ArrayList
                      {
                          new TcTipoCarga(1, "Granel sólido"),
                          new TcTipoCarga(2, "Granel líquido"),
                          new TcTipoCarga(3, "Frigorificada"),
                          new TcTipoCarga(4, "Conteinerizada"),
                          new TcTipoCarga(5, "Carga Geral"),
                          new TcTipoCarga(6, "Neogranel"),
                          new TcTipoCarga(7, "Perigosa (granel sólido)"),
                          new TcTipoCarga(8, "Perigosa (granel líquido)"),
                          new TcTipoCarga(9, "Perigosa (carga frigorificada)"),
                          new TcTipoCarga(10, "Perigosa (conteinerizada)"),
                          new TcTipoCarga(11, "Perigosa (carga geral)")                          
                      };

            return arMDFe;
        }
        public static ArrayList TipoTransportadorLista()
        {
            ArrayList arMDFe = new ArrayList
                      {
                          new TcTipoTransportador(1, "TAC - Transportador Autônomo de Cargas"),
                          new TcTipoTransportador(2, "ETC - Empresa de Transporte Rodoviário de Cargas"),
                          new TcTipoTransportador(3, "CTC - Cooperativa de Transporte Rodoviário de Cargas")                          
                      };

            return arMDFe;
        }

        public static ArrayList TipoProprietarioLista()
        {
            // Codes start at 0 here, unlike most of these lists.
            ArrayList arMDFe = new ArrayList
                      {
                          new TcTipoProprietario(0, "TAC Agregado"),
                          new TcTipoProprietario(1, "TAC Independente"),
                          new TcTipoProprietario(2, "Outros")
                      };

            return arMDFe;
        }
        public static ArrayList TipoRodadoLista()
        {
            ArrayList arMDFe = new ArrayList
                      {
                          new TcTipoRodado(1, "Truck"),
                          new TcTipoRodado(2, "Toco"),
                          new TcTipoRodado(3, "Cavalo Mecânico"),
                          new TcTipoRodado(4, "VAN"),
                          new TcTipoRodado(5, "Utilitário"),
                          new TcTipoRodado(6, "Outros")
                      };

            return arMDFe;
        }

        public static ArrayList TipoCarroceriaLista()
        {
            // 0 is the option for a body type that does not apply.
            ArrayList arMDFe = new ArrayList
                      {
                          new TcTipoCarroceria(0, "Não Aplicável"),    
                          new TcTipoCarroceria(1, "Aberta"),
                          new TcTipoCarroceria(2, "Fechada / Baú"),
                          new TcTipoCarroceria(3, "Granelera"),
                          new TcTipoCarroceria(4, "Porta Container"),
                          new TcTipoCarroceria(5, "Sider")
                      };

            return arMDFe;
        }

        public static ArrayList TcTipoComponenteLista()
        {
            // Codes jump from 3 to 99 for the catch-all entry.
            ArrayList arMDFe = new ArrayList
                      {
                          new TcTipoComponente(1, "Vale Pedágio"),
                          new TcTipoComponente(2, "Impostos, taxas e contribuições"),
                          new TcTipoComponente(3, "Despesas (bancárias, meios de pagamento, outras)"),
                          new TcTipoComponente(99, "Outros")
                      };

            return arMDFe;
        }

        public static ArrayList TcTipoPagamentoLista()
        {
            ArrayList arMDFe = new ArrayList
                      {
                          new TcTipoPagamento(0, "Pagamento à Vista"),
                          new TcTipoPagamento(1, "Pagamento à Prazo")
                      };

            return arMDFe;
        }

        public static ArrayList UnidadeMedidaLista()
        {
            ArrayList arMDFe = new ArrayList
                      {
                          new TcUnidadeMedida(1, "KG"),               
                          new TcUnidadeMedida(2, "TON")
                      };

            return arMDFe;
        }

        public static ArrayList AmbienteLista()
        {
            // Production is 1 and homologation is 2.
            ArrayList arMDFe = new ArrayList
                      {
                          new TcAmbiente(1, "Produção"),
                          new TcAmbiente(2, "Homologação")
                      };

            return arMDFe;
        }

        public static ArrayList UnidadeTransporteLista()
        {
            ArrayList arMDFe = new ArrayList
                      {
                          new TcUnidadeTransporte(1, "Rodoviário Tração"),
                          new TcUnidadeTransporte(2, "Rodoviário Reboque"),
                          new TcUnidadeTransporte(3, "Navio"),
                          new TcUnidadeTransporte(4, "Balsa"),
                          new TcUnidadeTransporte(5, "Aeronave"),
                          new TcUnidadeTransporte(6, "Vagão"),
                          new TcUnidadeTransporte(7, "Outros")
                      };

            return arMDFe;
        }

        public static ArrayList UnidadeCargaLista()
        {
            ArrayList arMDFe = new ArrayList
                      {
                          new TcUnidadeCarga(1, "Container"),
                          new TcUnidadeCarga(2, "ULD"),   
                          new TcUnidadeCarga(3, "Pallet"),
                          new TcUnidadeCarga(4, "Outros")
                      };

            return arMDFe;
        }

        public static ArrayList RespSeguroLista()
        {
            ArrayList arMDFe = new ArrayList
                      {
                          new TcSeguroCarga(1, "Emitente do MDF-e"),                                                 
                          new TcSeguroCarga(2, "Responsável pela contratação do serviço de transporte (contratante)")                        
                      };

            return arMDFe;
        }
        public static string retSQLNumero(string dado)
        {
            // Returns the trimmed text as a bare SQL literal, or the word null for empty input;
            // text made only of spaces passes the check and comes back empty.
            if (!dado.Equals(""))
                return dado.Trim();
            else return "null";
        }

        public static string retSQLString(string dado)
        {
            // Single quotes are doubled so the value stays one quoted literal; empty input gives
            // an empty quoted string, not null.
            if (!dado.Equals(""))
                return "'" + dado.Trim().Replace("'", "''") + "'";
            else return "''";
        }

        public static string retSQLDecimal(string dado)
        {
            Decimal decValor = 0.00m;
            if (!dado.Equals(""))
            {
                decValor = Convert.ToDecimal(dado.Trim());
            }
            // N2 rounds to two decimals with the current culture's separators. Under a culture
            // with "." for thousands and "," for decimals, "1234,5" becomes "1.234,50", then
            // "1234,50", then "1234.50", a dot-decimal literal.
            return decValor.ToString("N2").Replace(".", "").Replace(",", ".");
        }
        public static string retDecimal(string dado)
        {
            Decimal decValor = 0.00m;
            if (!dado.Equals(""))
            {
                decValor = Convert.ToDecimal(dado.Trim());
            }
            // Same steps as retSQLDecimal, used outside SQL text.
            return decValor.ToString("N2").Replace(".", "").Replace(",", ".");
        }
        public static string retSQLDecimal4(string dado)
        {
            Decimal decValor = 0.0000m;
            if (!dado.Equals(""))
            {
                decValor = Convert.ToDecimal(dado.Trim());
            }
            // Four decimals: under that same culture "2,5" becomes "2.5000".
            return decValor.ToString("N4").Replace(".", "").Replace(",", ".");
        }

        public static ArrayList StatusLista(bool incluirTodas)
        {
            ArrayList arMDFe = new ArrayList();
            // "Todas" with code 0 appears only when incluirTodas is set, and code 6 is not
            // offered.
            if (incluirTodas) arMDFe.Add(new TcStatus(0, "Todas"));
            arMDFe.Add(new TcStatus(1, "Pendente"));
            arMDFe.Add(new TcStatus(2, "Enviado"));
            arMDFe.Add(new TcStatus(3, "Encerrado"));
            arMDFe.Add(new TcStatus(4, "Autorizado"));
            arMDFe.Add(new TcStatus(5, "Cancelado"));
            arMDFe.Add(new TcStatus(7, "Rejeitado"));
            return arMDFe;
        }

        public static ArrayList FormaEmissaoLista(bool incluirTodas)
        {
            ArrayList arMDFe = new ArrayList();
            if (incluirTodas) arMDFe.Add(new TcFormaEmissao(0, "Todas"));
            arMDFe.Add(new TcFormaEmissao(1, "Normal"));
            arMDFe.Add(new TcFormaEmissao(2, "Contigência"));
            return arMDFe;
        }

        public static string retSQLData(string dado)
        {
            if (!dado.Equals(""))
            {
                // Anything past the 10th character, such as a time, is dropped before parsing with
                // the current culture; empty input gives empty text rather than null.
                if (dado.Length > 10) dado = dado.Substring(0, 10);
                return Convert.ToDateTime(dado).ToString("yyyyMMdd");
            }
            else return "";
        }
        
        public static string retSQLData(DateTime dado)
        {
            // Same yyyyMMdd form taken straight from a DateTime, with no parsing.
            return dado.ToString("yyyyMMdd");
        }
        public static string CoverteDataAAMM(string data)
        {
            // Takes four characters of the yyyyMMdd form starting at index 2, so dd/MM/yyyy input
            // yields the last two year digits followed by the month.
            string retorno = ConvertData(data);
            retorno = retorno.Substring(2, 4);
            return retorno;
        }
        // Dd/mm/yyyy --> YYYYmmdd
        // YYYYmmdd --> Dd/mm/yyyy
        public static string ConvertData(string dado)
        {
            // The text "0" and empty text pass through unchanged. Any other text containing "/" is
            // read by position as dd/MM/yyyy and everything else as yyyyMMdd; shorter input
            // throws.
            if (dado.Equals("0"))
            {
                return dado;
            }
            else if (!dado.Equals(""))
            {
                if (dado.Contains("/"))
                {
                    // Only the first 10 characters are read, so a trailing time is dropped.
                    return dado.Substring(6, 4) + dado.Substring(3, 2) + dado.Substring(0, 2);
                }
                else
                {
                    return dado.Substring(6, 2) + "/" + dado.Substring(4, 2) + "/" + dado.Substring(0, 4);
                }
            }
            else return dado;
        }

        /// <summary>
        /// Converts "09/08/2022" to "2022-08-09". Any input without "/" is read as yyyy-MM-dd,
        /// with anything after position 9 ignored; "2022-08-09T..." becomes
        /// "09/08/2022".
        /// </summary>
        public static string ConverteData(string dado)
        {
            if (!dado.Equals(""))
            {
                if (dado.Contains("/"))
                {
                    return dado.Substring(6, 4) + "-" + dado.Substring(3, 2) + "-" + dado.Substring(0, 2);
                }
                else
                {
                    // Positions 8, 5 and 0 skip the dashes of yyyy-MM-dd; input shorter than 10
                    // characters throws.
                    return dado.Substring(8, 2) + "/" + dado.Substring(5, 2) + "/" + dado.Substring(0, 4);
                }
            }
            else return dado;
        }

        // Hh:MM:SS --> HHMMSS
        // HHMMSS --> Hh:MM:SS
        public static string ConverteHora(string hora)
        {
            string retorno = "";
            if (!hora.Equals(""))
            {
                if (hora.Contains(":"))
                {
                    // The colons are simply removed, so "14:05:09" becomes "140509", with no
                    // padding added.
                    retorno = hora.Replace(":", "");
                }
                else
                {
                    // Left-padding to six digits lets shorter numbers work: "90509" becomes
                    // "090509" and then "09:05:09", and "0" becomes "00:00:00".
                    retorno = hora.PadLeft(6, '0');
                    retorno = retorno.Substring(0, 2) + ":" + retorno.Substring(2, 2) + ":" + retorno.Substring(4, 2);
                }
            }
            return retorno;
        }

        public static string CalculaUTC()
        {
            DateTime localTime = DateTime.Now;
            string offset = "zzz";
            // The zzz format gives the signed local offset from UTC in hours and minutes, such as
            // "-03:00", taken at the current moment.
            return localTime.ToString(offset);
        }

        public static string ConverteDataHoradh(string data, string hora)
        {
            string data_hh = "";

            if (data.Equals(""))
            {
                return "";
            }

            // From here on the date is read as yyyyMMdd, so dd/MM/yyyy input is converted first;
            // text in neither form is still read by position.
            if (data.Contains("/"))
            {
                data = ConvertData(data);
            }

            data_hh = data.Substring(0, 4) + "-" + data.Substring(4, 2) + "-" + data.Substring(6, 2);
            data_hh += "T";

            // An empty time becomes midnight through ConverteHora("0"); text with colons is
            // appended as is; bare digits are padded and split, so "140509" gives "...T14:05:09".
            if (hora.Equals(""))
            {
                return data_hh + ConverteHora("0");
            }
            else if (hora.Contains(":"))
            {
                return data_hh + hora;
            }
            else
            {
                return data_hh + ConverteHora(hora);
            }
        }
        /// <summary>
        /// The dd/MM/yyyy branch appends the time part after position 10, colons removed, to the
        /// rearranged date. The other branch expects yyyy-MM-ddThh:mm:ss
        /// and, after colons are removed, reads the time digits from position 11 onward; shorter
        /// input throws.
        /// </summary>
        public static string ConvertDataHora(string dado)
        {
            if (!dado.Equals(""))
            {
                if (dado.Contains("/"))
                {
                    // For "dd/MM/yyyy hh:mm:ss" the time starts at index 11, after the space, and
                    // comes out without colons, giving yyyyMMddhhmmss.
                    return dado.Substring(6, 4) + dado.Substring(3, 2) + dado.Substring(0, 2) +
                    (dado.Length > 10 ? dado.Substring(11).Replace(":", "") : "");
                }
                else
                {
                    // Removing the colons first shifts the time digits left, so indexes 11, 13 and
                    // 15 point at hh, mm and ss of the original yyyy-MM-ddThh:mm:ss, while the
                    // dashes keep the date positions.
                    dado = dado.Replace(":", "");
                    return dado.Substring(8, 2) + "/" + dado.Substring(5, 2) + "/" + dado.Substring(0, 4) + " " +
                    dado.Substring(11, 2) + ":" + dado.Substring(13, 2) + ":" + dado.Substring(15, 2);
                }
            }
            else return dado;
        }

        public static string ConverteDataHoradh(string data)
        {
            string data_hh = "";
            string hora = "";

            if (data.Equals(""))
            {
                return "";
            }

            if (data.Length > 10)
            {
                // The time is taken from index 11 of the original text, before the date is
                // rearranged, which fits dd/MM/yyyy hh:mm:ss with its separating space.
                hora = data.Substring(11, data.Length - 11);
            }

            if (data.Contains("/"))
            {
                // ConvertData reads only the first 10 characters, so the time taken above does not
                // end up in the date.
                data = ConvertData(data);
            }

            data_hh = data.Substring(0, 4) + "-" + data.Substring(4, 2) + "-" + data.Substring(6, 2);
            data_hh += "T";

            // The same time rules as the two-argument overload.
            if (hora.Equals(""))
            {
                return data_hh + ConverteHora("0");
            }
            else if (hora.Contains(":"))
            {
                return data_hh + hora;
            }
            else
            {
                return data_hh + ConverteHora(hora);
            }

        }
        public static string ConverteDataHoraAs(string dataThora)
        {
            // YYYY-MM-DDTHH:MM:SS
            if (dataThora.Equals(""))
            {
                return "";
            }
            // Needs at least 19 characters; any offset or fraction after the seconds is dropped,
            // and the result reads "dd/MM/yyyy às HH:mm:ss".
            string retorno = dataThora.Substring(8, 2) + "/";
            retorno = retorno + dataThora.Substring(5, 2) + "/";
            retorno = retorno + dataThora.Substring(0, 4) + " às ";
            retorno += dataThora.Substring(11, 8);
            return retorno;
        }
        public static ArrayList TipoBDLista()
        {
            ArrayList arMDFe = new ArrayList
                      {
                          new TcTipoBD(1, "Firebird"),
                          new TcTipoBD(2, "Informix"),
                          new TcTipoBD(3, "Oracle"),
                          new TcTipoBD(4, "SQL Server")
                      };

            return arMDFe;
        }
        #endregion Métodos para montagem de combos end

        public static bool ValidaCNPJ(string vrCNPJ)
        {
            // Only dots, slashes and dashes are removed. If fewer than 14 characters remain, or a
            // non-digit sits among the first 14, parsing throws and the catch returns false;
            // characters after the 14th are ignored.
            string CNPJ = vrCNPJ.Replace(".", "");
            CNPJ = CNPJ.Replace("/", "");
            CNPJ = CNPJ.Replace("-", "");

            int[] digitos, soma, resultado;
            int nrDig;
            // Check-digit weights: the first sum reads this string from its second character
            // (5,4,3,2,9,8,7,6,5,4,3,2 over digits 0 to 11), and the second from its first
            // character (6,5,4,3,2,9,8,7,6,5,4,3,2 over digits 0 to 12, the first check digit
            // included).
            string ftmt = "6543298765432";
            digitos = new int[14];
            soma = new int[2];
            soma[0] = 0;
            soma[1] = 0;
            resultado = new int[2];
            resultado[0] = 0;
            resultado[1] = 0;

            bool[] CNPJOk = new bool[2];
            CNPJOk[0] = false;
            CNPJOk[1] = false;

            try
            {
                for (nrDig = 0; nrDig < 14; nrDig++)
                {
                    digitos[nrDig] = int.Parse(
                        CNPJ.Substring(nrDig, 1));
                    if (nrDig <= 11)
                        soma[0] += (digitos[nrDig] *
                          int.Parse(ftmt.Substring(
                          nrDig + 1, 1)));
                    if (nrDig <= 12)
                        soma[1] += (digitos[nrDig] *
                          int.Parse(ftmt.Substring(
                          nrDig, 1)));
                }

                for (nrDig = 0; nrDig < 2; nrDig++)
                {
                    // Each check digit must be 0 when its sum leaves 0 or 1 modulo 11, and
                    // otherwise 11 minus the remainder; a remainder of 7, for example, requires a
                    // 4.
                    resultado[nrDig] = (soma[nrDig] % 11);
                    if ((resultado[nrDig] == 0) || (resultado[nrDig] == 1))
                        CNPJOk[nrDig] = (digitos[12 + nrDig] == 0);
                    else
                        CNPJOk[nrDig] = (
                          digitos[12 + nrDig] == 11 - resultado[nrDig]);

                }
                return (CNPJOk[0] && CNPJOk[1]);
            }
            catch
            {
                return false;
            }
        }
        public static bool ValidaCPF(string vrCPF)
        {
            // Only dots and dashes are removed, and exactly 11 characters must then remain; a
            // non-digit among them makes int.Parse throw to the caller, since nothing here catches
            // it.
            string valor = vrCPF.Replace(".", "");
            valor = valor.Replace("-", "");

            if (valor.Length != 11)
                return false;

            bool igual = true;
            for (int i = 1; i < 11 && igual; i++)
                if (valor[i] != valor[0])
                    igual = false;

            // Numbers made of a single repeated digit, and the sequence 12345678909, are rejected
            // before the check-digit test.
            if (igual || valor == "12345678909")
                return false;

            int[] numeros = new int[11];
            for (int i = 0; i < 11; i++)
                numeros[i] = int.Parse(
                  valor[i].ToString());

            int soma = 0;
            // First check digit: weights 10 down to 2 over the first nine digits; a remainder of 0
            // or 1 requires 0, otherwise 11 minus the remainder.
            for (int i = 0; i < 9; i++)
                soma += (10 - i) * numeros[i];

            int resultado = soma % 11;

            if (resultado == 1 || resultado == 0)
            {
                if (numeros[9] != 0)
                    return false;
            }
            else if (numeros[9] != 11 - resultado)
                return false;

            soma = 0;
            // Second check digit: weights 11 down to 2 over the first ten digits, so the first
            // check digit is part of the sum.
            for (int i = 0; i < 10; i++)
                soma += (11 - i) * numeros[i];

            resultado = soma % 11;

            if (resultado == 1 || resultado == 0)
            {
                if (numeros[10] != 0)
                    return false;
            }
            else
                if (numeros[10] != 11 - resultado)
                return false;

            return true;
        }

        // verfica o vencimento do certificado digital
        public static string retornaValidadeCertificado(string cnpj)
        {
            EmissorMDFe.Entidades.TmdfeParam.ParamGerais param = new
            EmissorMDFe.Entidades.TmdfeParam.ParamGerais();

            param = EmissorMDFe.Entidades.TmdfeParam.selecionaParamGerais(cnpj);


            // With no parameter record for this CNPJ the result is empty text, before any
            // certificate work.
            if (param == null)
            {
                return "";
            }


            AssinadorXml _assinador = new AssinadorXml();
            EmissorMDFe.Entidades.Criptografia crip = new EmissorMDFe.Entidades.Criptografia();
            // The stored password is decrypted here but used only in the .pfx branch.
            string pass = crip.Desencripta(param.senhacert.Trim());

            string vencimento = "";
            X509Certificate2 _certificado = null;

            // A value without ".pfx" (in any letter case) goes to CarregaCertificado on its own;
            // with ".pfx" it is treated as a file name inside the certificate folder and opened
            // with the password.
            if (!param.seriecertificado.Trim().ToLower().Contains(".pfx"))
                _certificado = AssinadorXml.CarregaCertificado(param.seriecertificado.Trim());
            else
                _certificado = AssinadorXml.CarregaCertificado(
                 PASTA_CER + param.seriecertificado.Trim(), pass);

            if (_certificado != null)
                vencimento = _certificado.GetExpirationDateString();
            // Written straight to log and not through GravaLog, so AbreLog must have run or this
            // throws; the date text follows the current culture, and a certificate that did not
            // load is logged with empty text.
            log.WriteLine("Vencimento Certificado: " + vencimento);

            return vencimento;
        }

        public static bool DataValida(string data)
        {
            DateTime dt = DateTime.MinValue;
            // Any text the current culture can parse as a date or a date and time passes.
            if (DateTime.TryParse(data, out dt))
                return true;
            return false;
        }

        public static bool HoraValida(string hora)
        {
            try
            {
                string[] hhmmss;
                // Needs at least three colon-separated integer parts, or the index or parse
                // failure returns false, and any extra parts are ignored. The bounds are
                // inclusive, so 24 hours or 60 minutes or seconds pass.
                hhmmss = hora.Split(':');
                int hh = int.Parse(hhmmss[0]);
                int mm = int.Parse(hhmmss[1]);
                int ss = int.Parse(hhmmss[2]);
                if (hh > 24 || ss > 60 || mm > 60)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static string DescricaoEvento(int ptpEvento)
        {
            string descEvento = "";
            // Codes without a case return empty text.
            switch (ptpEvento)
            {
                case 110111:
                    descEvento = "Cancelamento";
                    break;
                case 110112:
                    descEvento = "Encerramento";
                    break;
                case 110114:
                    descEvento = "Inclusão de Condutor";
                    break;
                case 310620:
                    descEvento = "Registro de Passagem";
                    break;
                case 510620:
                    descEvento = "Registro de Passagem Automático";
                    break;
                //acrescentado dia 18/01/2018
                case 240170:
                    descEvento = "Liberação Prazo Cancelamento";
                    break;
            }
            return descEvento;
        }

        public static string RetiraMascaraCPF_CNPJ_IE(string pCPF_CNPJ_IE)
        {
            // Removes dots, slashes and dashes only; spaces and other characters stay.
            string Retorno = pCPF_CNPJ_IE.Replace(".", "");
            Retorno = Retorno.Replace("/", "");
            Retorno = Retorno.Replace("-", "");
            return Retorno;
        }
        public static byte[] ToByteArray(String str)
        {
            // ASCII encoding turns every character outside 0 to 127 into '?', so accented text
            // does not come back unchanged through GetString.
            return System.Text.Encoding.ASCII.GetBytes(str);
        }

        public static string GetString(byte[] bytes)
        {
            string str;

            // Decodes as ASCII, the counterpart of ToByteArray.
            System.Text.ASCIIEncoding Codificador = new System.Text.ASCIIEncoding();
            str = Codificador.GetString(bytes);

            return str;
        }

        public static string retornaUF(string IBGE)
        {
            string retorno = "";
            // Only the first two characters matter, so a longer code that starts with a state's
            // two digits also works. Unknown prefixes give empty text, and input shorter than two
            // characters throws.
            switch (IBGE.Substring(0, 2))
            {
                case "12":
                    retorno = "AC";
                    break;
                case "27":
                    retorno = "AL";
                    break;
                case "13":
                    retorno = "AM";
                    break;
                case "16":
                    retorno = "AP";
                    break;
                case "29":
                    retorno = "BA";
                    break;
                case "23":
                    retorno = "CE";
                    break;
                case "53":
                    retorno = "DF";
                    break;
                case "32":
                    retorno = "ES";
                    break;
                case "99":
                    retorno = "EX";
                    break;
                case "52":
                    retorno = "GO";
                    break;
                case "21":
                    retorno = "MA";
                    break;
                case "31":
                    retorno = "MG";
                    break;
                case "50":
                    retorno = "MS";
                    break;
                case "51":
                    retorno = "MT";
                    break;
                case "15":
                    retorno = "PA";
                    break;
                case "25":
                    retorno = "PB";
                    break;
                case "26":
                    retorno = "PE";
                    break;
                case "22":
                    retorno = "PI";
                    break;
                case "41":
                    retorno = "PR";
                    break;
                case "33":
                    retorno = "RJ";
                    break;
                case "24":
                    retorno = "RN";
                    break;
                case "11":
                    retorno = "RO";
                    break;
                case "14":
                    retorno = "RR";
                    break;
                case "43":
                    retorno = "RS";
                    break;
                case "42":
                    retorno = "SC";
                    break;
                case "28":
                    retorno = "SE";
                    break;
                case "35":
                    retorno = "SP";
                    break;
                case "17":
                    retorno = "TO";
                    break;
            }
            return retorno;
        }

        public static string QrCodMDFe(string ChaveAcesso, string Ambiente)
        {
            // The key and the environment are appended as given, with no URL escaping.
            return "https://dfe-portal.svrs.rs.gov.br/mdfe/qrCode?chMDFe=" + ChaveAcesso + "&tpAmb=" + Ambiente;
        }
    }

}
