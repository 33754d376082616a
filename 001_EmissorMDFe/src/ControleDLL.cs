/*
 * Loads an external assembly named in the connection settings from a fixed install folder, and
 * calls its public methods by reflection to get emitter data, document series, invoice lists and
 * municipalities as XML strings. setaDLL must run first, because it stores the DLL name in the
 * static ARQ_DLL, which every other method reads. Each reflective call loads the assembly, builds
 * the type name from the file name, and checks that a type with that name exists. It then creates
 * an instance and invokes the named method. The public wrappers turn the returned XML into lists
 * of DadosNFe, DadosSerie, TcEmitentes or MunicipioIBGE objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace EmissorMDFe
{
    public class ControleDLL
    {
        /// <summary>
        /// Static, so it is shared by every ControleDLL instance. It stays empty until setaDLL
        /// succeeds, and each load combines it with PASTA_DLL.
        /// </summary>
        public static string ARQ_DLL = "";
        /// <summary>
        /// Resolved once through Genericos.MapeiaPasta, when the type is first used.
        /// </summary>
        private static readonly string PASTA_DLL = Genericos.MapeiaPasta(@"C:\Beltaro Sistemas\MDFe\");
        /// <summary>
        /// Overwritten by every method that loads the assembly, so it holds the last loaded one.
        /// </summary>
        private Assembly dll = null;
        
        /// <summary>
        /// Creates the DLL folder if it is missing, so later file checks and loads look in a folder
        /// that exists.
        /// </summary>
        public ControleDLL()
        {
            if (!Directory.Exists(PASTA_DLL))
            {
                Directory.CreateDirectory(PASTA_DLL);
            }
        }

        /// <summary>
        /// Reads the configured DLL name into ARQ_DLL. Returns false with a message in msg when the
        /// name is blank, and true otherwise.
        /// </summary>
        public bool setaDLL(ref string msg)
        {
            DadosConexao dados = new DadosConexao();
            dados = ControleBanco.LeDadosConexao();
            ARQ_DLL = dados.DLL;

            if (ARQ_DLL.Trim() == "")
            {
                msg = "Nome da DLL a ser utilizada não foi configurada!" + "\n" +
                       "Acessar a opção de Parâmetros e realizar a configuração da DLL!";

                return false;
            }
            else
            {
                // The extension check ignores case and tests for a substring, so "Sistema" becomes
                // "Sistema.dll" while "Sistema.DLL" is left unchanged.
                if (!ARQ_DLL.ToUpper().Contains(".DLL"))
                    ARQ_DLL += ".dll";
                return true;
            }
        }

		/*
		 * Método que realiza a montagem do nome da instância, compondo nomeSistema.NomeSistema.NomeSistema
		 * Deve ser uitilizado em todos os métodos que chamam as dll´s dos sistemas
		 */
		private string MontaInstanciaDll(){
			// The file name needs at least one dot, or strings[1] throws IndexOutOfRangeException.
			// Example: "MDFe.Cyrinia.dll" gives "MDFe.Cyrinia.Cyrinia".
			string[] strings = ARQ_DLL.Split('.');
			// Only the first two dot-separated parts are used, so "A.B.C.dll" yields "A.B.B".
			string ret = strings[0] + "." + strings[1] + "." + strings[1];
			return ret;
		}

        /// <summary>
        /// Invokes the public instance method funcao with one string argument and casts the result
        /// to string. Returns null when no type in the assembly has the full name ARQ_DLL or the
        /// derived instance name.
        /// </summary>
        public string funServicoDLL(string funcao, string parametro)
        {
            try
            {
                dll = Assembly.LoadFrom(PASTA_DLL + ARQ_DLL);
                
				string nomeInstancia = MontaInstanciaDll(); 

				// The loop only confirms that a matching type exists. The instance is always
				// created from nomeInstancia, even when the match was on ARQ_DLL.
				foreach (Type t in dll.GetTypes()) {
					if(t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(nomeInstancia)) {
						object obj = dll.CreateInstance(nomeInstancia);

						Type type = obj.GetType();
						// When funcao does not exist, GetMethod returns null and the Invoke below
						// throws. The catch passes that exception on to the caller.
						MethodInfo met = type.GetMethod(funcao, BindingFlags.Instance | BindingFlags.Public);

						string ret = (String)met.Invoke(obj, new object[] {parametro});
						return ret;
					}
				}
				return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The argument array must match the order and types of SelecionaNFe in the loaded
        /// assembly: two strings, two ints, then two strings.
        /// </summary>
        public string SelecionaNFeDLL(string CNPJ, string Serie, int NroIni, int NroFin, string DataEmisIni, string DataEmisFim)
        {
            try
            {
                dll = Assembly.LoadFrom(PASTA_DLL + ARQ_DLL);
				
				string nomeInstancia = MontaInstanciaDll();
				
				foreach (Type t in dll.GetTypes()) {
					if(t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(nomeInstancia)) {
						object obj = dll.CreateInstance(nomeInstancia);

						Type type = obj.GetType();
						MethodInfo met = type.GetMethod("SelecionaNFe", BindingFlags.Instance | BindingFlags.Public);

						String ret = (String)met.Invoke(obj, new object[] { CNPJ, Serie, NroIni, NroFin, DataEmisIni, DataEmisFim });
						return ret;
					}
				}
				return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks the DLL for invoices in the given series, number range and date range, and maps
        /// each DadosNotasFiscais element to a DadosNFe.
        /// </summary>
        public List<DadosNFe> SelecionaNotasFiscais(string CNPJ, string Serie, int NroIni, int NroFin, string DataEmisIni, string DataEmisFim)
        {
            Genericos.log.WriteLine("Operação [SelecionaNotasFiscais] parametros:" +
              "\nCNPJ=" + CNPJ +
              "\nSerie=" + Serie +
              "\nNroIni=" + NroIni +
              "\nNroFin=" + NroFin +
              "\nDataEmisIni=" + DataEmisIni +
              "\nDataEmisFim=" + DataEmisFim);
            List<DadosNFe> lista = new List<DadosNFe>();
            XmlDocument xmlDoc = new XmlDocument();
            // If the DLL call returns null because no type matched, LoadXml below throws.
            string datiFinanz = SelecionaNFeDLL(CNPJ, Serie, NroIni, NroFin, DataEmisIni, DataEmisFim);
            Genericos.log.WriteLine("Carregou Lista de NFes...:\n" + datiFinanz);
            xmlDoc.LoadXml(datiFinanz);


            if (xmlDoc != null)
            {

                // Each field is read into its own node list and matched by index, so every
                // DadosNotasFiscais must carry each child exactly once or the values shift between
                // invoices.
                XmlNodeList lstChave = xmlDoc.SelectNodes("ListaNotas/DadosNotasFiscais/chNFe");
                XmlNodeList lstSerie = xmlDoc.SelectNodes("ListaNotas/DadosNotasFiscais/Serie");
                XmlNodeList lstNumero = xmlDoc.SelectNodes("ListaNotas/DadosNotasFiscais/Numero");
                XmlNodeList lstEmissao = xmlDoc.SelectNodes("ListaNotas/DadosNotasFiscais/emissao");
                XmlNodeList lstDest = xmlDoc.SelectNodes("ListaNotas/DadosNotasFiscais/cpf_cnpj_dest");
                XmlNodeList lstValor = xmlDoc.SelectNodes("ListaNotas/DadosNotasFiscais/valor");


                // The number of invoices is the number of valor elements.
                for (int i = 0; i < lstValor.Count; i++)
                {
                    DadosNFe DN = new DadosNFe();
                    if (lstChave != null && lstChave.Count > 0)
                        DN.ChaveAcesso = lstChave[i].InnerText.Trim();
                    else
                        DN.ChaveAcesso = "";
                    if (lstSerie != null && lstSerie.Count > 0)
                        DN.Serie = lstSerie[i].InnerText.Trim();
                    else
                        DN.Serie = "";
                    if (lstNumero != null && lstNumero.Count > 0)
                        DN.Numero = Convert.ToInt32(lstNumero[i].InnerText.Trim());
                    else
                        DN.Numero = 0;
                    if (lstEmissao != null && lstEmissao.Count > 0)
                        DN.Emissao = lstEmissao[i].InnerText.Trim();
                    else
                        DN.Emissao = "";
                    if (lstDest != null && lstDest.Count > 0)
                    {
                        DN.CPFCNPJDestinatario = lstDest[i].InnerText.Trim();
                        // Up to 11 characters is padded to 11 (CPF) and longer is padded to 14
                        // (CNPJ). For example, "123456789" becomes "00123456789" and
                        // "123456789012" becomes "00123456789012".
                        DN.CPFCNPJDestinatario=DN.CPFCNPJDestinatario.Length > 11?DN.CPFCNPJDestinatario.PadLeft(14, '0'):DN.CPFCNPJDestinatario.PadLeft(11, '0');
                    }
                    else
                        DN.CPFCNPJDestinatario = "";
                    if (lstValor != null && lstValor.Count > 0)
                        DN.Valor = Convert.ToDecimal(lstValor[i].InnerText.Trim().Replace(".", ","));
                    else
                        DN.Valor = 0;

                    lista.Add(DN);
                }
            }
            Genericos.log.WriteLine("FIM Operação [SelecionaNotasFiscais]");
            return lista;
        }

        /// <summary>
        /// Returns null for an empty CNPJ, but an empty list when the DLL reports no series.
        /// </summary>
        public List<DadosSerie> SelecionaSerie(string CNPJ)
        {
            Genericos.log.WriteLine("Operação [SelecionaSeries] parametros: CNPJ=" + CNPJ);
            if (CNPJ.Equals(""))
                return null;
            List<DadosSerie> lista = new List<DadosSerie>();
            XmlDocument xmlDoc = new XmlDocument();
            string datiFinanz = funServicoDLL("SelecionaSeries", CNPJ);
            Genericos.log.WriteLine("Carregou Lista de Series...:\n" + datiFinanz);

            xmlDoc.LoadXml(datiFinanz);
            if (xmlDoc != null)
            {

                XmlNodeList lstCodigo = null;
                XmlNodeList lstDescricao = null;

                // For that one DLL name the series elements sit directly under ListaSeries. Every
                // other DLL nests them in DadosSerie elements.
                if (ARQ_DLL.ToUpper() == "MDFE.CYRINIA.DLL")
                {
                    lstCodigo = xmlDoc.SelectNodes("ListaSeries/SerieCod");
                    lstDescricao = xmlDoc.SelectNodes("ListaSeries/SerieDes");
                }
                else
                {
                    lstCodigo = xmlDoc.SelectNodes("ListaSeries/DadosSerie/SerieCod");
                    lstDescricao = xmlDoc.SelectNodes("ListaSeries/DadosSerie/SerieDes");
                }

                Genericos.log.WriteLine("Quantidade de Códigos: " + lstCodigo.Count);

                // The number of series is the number of SerieCod nodes, and descriptions are
                // paired with them by index.
                for (int i = 0; i < lstCodigo.Count; i++)
                {
                    DadosSerie Ser = new DadosSerie();
                    if (lstCodigo != null && lstCodigo.Count > 0)
                    {
                        // Convert.ToInt32 throws on a non-numeric code, and that exception reaches
                        // the caller.
                        Ser.Codigo = Convert.ToInt32(lstCodigo[i].InnerText.Trim());
                    }
                    else
                        Ser.Codigo = 0;

                    if (lstDescricao != null && lstDescricao.Count > 0)
                    {
                        Ser.Descricao = lstDescricao[i].InnerText.Trim();
                    }
                    else
                        Ser.Descricao = "";
                    Genericos.log.WriteLine("Codigo Serie: " + Ser.Codigo);
                    Genericos.log.WriteLine("Descricao Serie: " + Ser.Descricao);
                    lista.Add(Ser);
                }
            }
            Genericos.log.WriteLine("FIM Operação [SelecionaSeries]");
            return lista;

        }

        /// <summary>
        /// Returns the first emitter found for the CNPJ, or an empty TcEmitentes when none is
        /// found.
        /// </summary>
        public TcEmitentes ObtemDadosEmitente(string CNPJ)
        {

            TcEmitentes dados = new TcEmitentes();

            ArrayList lista = new ArrayList();

            lista = ObtemListaEmitente(CNPJ, "");

            if(lista.Count>0){
                dados = (TcEmitentes)lista[0];
			}
            return dados;
        }

        /// <summary>
        /// Trims trailing whitespace and turns null into an empty string.
        /// </summary>
        string retornaNode(string item)
        {
            if (item != null)
                return item.TrimEnd();
            return "";
        }

        /// <summary>
        /// Queries emitters by CNPJ and/or company name. An empty string from the DLL, returned
        /// when its file is missing, gives an empty list with no parse.
        /// </summary>
        public ArrayList ObtemListaEmitente(string CNPJ, string razaoSocial)
        {
            Genericos.log.WriteLine("Operação [SelecionaDadosEmitente] parametros: CNPJ=" + CNPJ + "razaoSocial=" + razaoSocial);
            ArrayList lista = new ArrayList();
            XmlDocument xmlDoc = new XmlDocument();
            string datiFinanz = SelecionaDadosEmitenteDLL(CNPJ, razaoSocial);
            Genericos.log.WriteLine("Carregou Lista de Dados Emitentes...:\n" + datiFinanz);
			if (datiFinanz != "") {
                xmlDoc.LoadXml(datiFinanz);
                if (xmlDoc != null) {

                    XmlNodeList lstCNPJ = xmlDoc.SelectNodes("Lista/DadosEmitente/CNPJ");
                    XmlNodeList lstIE = xmlDoc.SelectNodes("Lista/DadosEmitente/IE");
                    XmlNodeList lstNome = xmlDoc.SelectNodes("Lista/DadosEmitente/Nome");
                    XmlNodeList lstFantasia = xmlDoc.SelectNodes("Lista/DadosEmitente/Fantasia");
                    XmlNodeList lstLogradouro = xmlDoc.SelectNodes("Lista/DadosEmitente/Logradouro");
                    XmlNodeList lstNumero = xmlDoc.SelectNodes("Lista/DadosEmitente/Numero");
                    XmlNodeList lstComplemento = xmlDoc.SelectNodes("Lista/DadosEmitente/Complemento");
                    XmlNodeList lstBairro = xmlDoc.SelectNodes("Lista/DadosEmitente/Bairro");
                    XmlNodeList lstMunicipioCod = xmlDoc.SelectNodes("Lista/DadosEmitente/MunicipioCod");
                    XmlNodeList lstMunicipioDes = xmlDoc.SelectNodes("Lista/DadosEmitente/MunicipioDes");
                    XmlNodeList lstCEP = xmlDoc.SelectNodes("Lista/DadosEmitente/CEP");
                    XmlNodeList lstUF = xmlDoc.SelectNodes("Lista/DadosEmitente/UF");
                    XmlNodeList lstFone = xmlDoc.SelectNodes("Lista/DadosEmitente/Fone");
                    XmlNodeList lstEmail = xmlDoc.SelectNodes("Lista/DadosEmitente/Email");

                    // The emitter count comes from the CNPJ nodes, and each other field is matched
                    // to it by index.
                    for (int i = 0; i < lstCNPJ.Count; i++) {
                        TcEmitentes dados = new TcEmitentes();
                        if (lstCNPJ != null && lstCNPJ.Count > 0)
                            dados.Cnpj = lstCNPJ[i].InnerText.TrimEnd();
                        else
                            dados.Cnpj = "";

                        // A CNPJ longer than 14 characters keeps the 14 characters from index 1,
                        // so the 15-character "012345678000190" becomes "12345678000190".
                        if (dados.Cnpj.Trim().Length > 14)
                            dados.Cnpj = dados.Cnpj.Substring(1, 14);

                        if (lstIE != null && lstIE.Count > 0)
                            dados.InscricaoEstadual = lstIE[i].InnerText.TrimEnd();
                        else
                            dados.InscricaoEstadual = "";
                        if (lstNome != null && lstNome.Count > 0)
                            dados.RazaoSocial = lstNome[i].InnerText.TrimEnd();
                        else
                            dados.RazaoSocial = "";
                        if (lstFantasia != null && lstFantasia.Count > 0)
                            dados.Fantasia = lstFantasia[i].InnerText.TrimEnd();
                        else
                            dados.Fantasia = "";
                        if (lstLogradouro != null && lstLogradouro.Count > 0)
                            dados.Endereco = lstLogradouro[i].InnerText.TrimEnd();
                        else
                            dados.Endereco = "";
                        if (lstNumero != null && lstNumero.Count > 0)
                            dados.Numero = lstNumero[i].InnerText.TrimEnd();
                        else
                            dados.Numero = "";
                        if (lstComplemento != null && lstComplemento.Count > 0)
                            dados.Complemento = lstComplemento[i].InnerText.TrimEnd();
                        else
                            dados.Complemento = "";
                        if (lstBairro != null && lstBairro.Count > 0)
                            dados.Bairro = lstBairro[i].InnerText.TrimEnd();
                        else
                            dados.Bairro = "";
                        if (lstMunicipioCod != null && lstMunicipioCod.Count > 0)
                            dados.MunicipioCod = lstMunicipioCod[i].InnerText.TrimEnd();
                        else
                            dados.MunicipioCod = "";
                        if (lstMunicipioDes != null && lstMunicipioDes.Count > 0)
                            dados.MunicipioDes = lstMunicipioDes[i].InnerText.TrimEnd();
                        else
                            dados.MunicipioDes = "";
                        if (lstCEP != null && lstCEP.Count > 0)
                            dados.Cep = lstCEP[i].InnerText.TrimEnd();
                        else
                            dados.Cep = "";
                        if (lstUF != null && lstUF.Count > 0)
                            dados.Uf = lstUF[i].InnerText.TrimEnd();
                        else
                            dados.Uf = "";
                        if (lstFone != null && lstFone.Count > 0)
                            dados.Telefone = lstFone[i].InnerText.TrimEnd();
                        else
                            dados.Telefone = "";
                        if (lstEmail != null && lstEmail.Count > 0)
                            dados.Email = lstEmail[i].InnerText.TrimEnd();
                        else
                            dados.Email = "";

                        lista.Add(dados);
                    }
                }
            }
            Genericos.log.WriteLine("FIM Operação [SelecionaDadosEmitente]");
            return lista;

        }

        /// <summary>
        /// Checks that the DLL file exists before loading it. If it is missing, a message box is
        /// shown and "" is returned, which ObtemListaEmitente reads as no data.
        /// </summary>
        public string SelecionaDadosEmitenteDLL(string CNPJ, string razaoSocial)
        {
            try
            {
				if (!File.Exists(PASTA_DLL + ARQ_DLL)) {
					string msg = "Dll " + ARQ_DLL + " não encontrada no diretório de instalação C:\\Beltaro Sistemas\\MDFe\\.\n";

					MessageBox.Show(msg, "Erro",
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					
					return "";
				}
                dll = Assembly.LoadFrom(PASTA_DLL + ARQ_DLL);

				string nomeInstancia = MontaInstanciaDll();
				
				foreach (Type t in dll.GetTypes()) {
					if(t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(nomeInstancia)) {
						object obj = dll.CreateInstance(nomeInstancia);

						Type type = obj.GetType();
						MethodInfo met = type.GetMethod("SelecionaDadosEmitente", BindingFlags.Instance | BindingFlags.Public);

						string ret = (String)met.Invoke(obj, new object[] { CNPJ, razaoSocial });
						return ret;
					}
				}

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Calls the DLL's parameterless ConexaoValida and returns its bool. A load failure writes
        /// a message to resposta, while any other failure, or no matching type, returns false and
        /// leaves resposta unchanged.
        /// </summary>
        public bool TestaConexao(ref string resposta) {

            try {
                try {
                    dll = Assembly.LoadFrom(PASTA_DLL + ARQ_DLL);
                }
                catch (Exception e) {
                    resposta = "Dll ( " + ARQ_DLL + " ) não encontrada!";
                    return false;
                }

				string nomeInstancia = MontaInstanciaDll();

                foreach (Type t in dll.GetTypes()) {
					// Prints every type name to the console, which helps to see which type name
					// the DLL really exposes.
					Console.WriteLine(t.FullName);
                    if(t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(nomeInstancia)) {
						object obj = dll.CreateInstance(nomeInstancia);

						Type type = obj.GetType();
						MethodInfo met = type.GetMethod("ConexaoValida", BindingFlags.Instance | BindingFlags.Public);

						bool ret = (bool)met.Invoke(obj, null);
						return ret;
					}
                }
                return false;
            }
            catch (Exception erro) {
                return false;
            }
        }

        /// <summary>
        /// Maps each DadosMunicipio element to a MunicipioIBGE. The count comes from the
        /// MunicipioDes nodes, and the codes are paired with them by index.
        /// </summary>
        public List<MunicipioIBGE> SelecionaMunicipiosUF(string UF)
        {
            List<MunicipioIBGE> lista = new List<MunicipioIBGE>();
            XmlDocument xmlDoc = new XmlDocument();
            string datiFinanz = SelecionaMunicipiosUF_Dll(UF);

			xmlDoc.LoadXml(datiFinanz);
            if (xmlDoc != null)
            {

                XmlNodeList lstNumero = xmlDoc.SelectNodes("ListaMunicipios/DadosMunicipio/MunicipioCod");
                XmlNodeList lstDescricao = xmlDoc.SelectNodes("ListaMunicipios/DadosMunicipio/MunicipioDes");

                for (int i = 0; i < lstDescricao.Count; i++)
                {
                    MunicipioIBGE Municipio = new MunicipioIBGE();
                    if (lstNumero != null && lstNumero.Count > 0)
                        Municipio.MunicipioCod = Convert.ToInt32(lstNumero[i].InnerText.Trim());
                    else
                        Municipio.MunicipioCod = 0;
                    if (lstDescricao != null && lstDescricao.Count > 0)
                        Municipio.MunicipioDes = lstDescricao[i].InnerText.Trim();
                    else
                        Municipio.MunicipioDes = "";
                    lista.Add(Municipio);
                }
            }
            return lista;

        }

        /// <summary>
        /// Calls SelecionaMunicipiosUF in the DLL with the state abbreviation. Returns null when no
        /// type matches, and then LoadXml in the caller throws.
        /// </summary>
        private string SelecionaMunicipiosUF_Dll(string UF)
        {
            try
            {
                dll = Assembly.LoadFrom(PASTA_DLL + ARQ_DLL);
				
				string nomeInstancia = MontaInstanciaDll();

				foreach (Type t in dll.GetTypes()) {
					if(t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(nomeInstancia)) {
						object obj = dll.CreateInstance(nomeInstancia);

						Type type = obj.GetType();
						MethodInfo met = type.GetMethod("SelecionaMunicipiosUF", BindingFlags.Instance | BindingFlags.Public);

						string ret = (String)met.Invoke(obj, new object[] {UF});
						return ret;
					}
				}
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Only checks that the assembly file can be loaded. It does not check that the expected
        /// type or methods exist.
        /// </summary>
        public bool VerificaDLL()
        {
            try
            {
                dll = Assembly.LoadFrom(PASTA_DLL + ARQ_DLL);
            }
            catch (Exception erro)
            {
                return false;
            }
            return true;
        }
    }
}
