/*
 * These classes only carry data and have no logic: municipalities, series, the issuer's
 * registration and address, and the notes the plug-in returns.
 */
namespace MDFe.Cyrinia
{
    // Rows the plug-in serialises for ControleDLL: the class and member names are the XML element
    // names ControleDLL reads.

    public class DadosMunicipio
    {
        public int MunicipioCod { get; set; }
        public string MunicipioDes { get; set; }
    }

    public class DadosSerie
    {
        public int SerieCod { get; set; }
        public string SerieDes { get; set; }
    }

    public class DadosEmitente
    {
        public string CNPJ { get; set; }
        public string IE { get; set; }
        public string Nome { get; set; }
        public string Fantasia { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public int MunicipioCod { get; set; }
        public string MunicipioDes { get; set; }
        /// <summary>
        /// CEP is a string, which keeps any leading zeros.
        /// </summary>
        public string CEP { get; set; }
        public string UF { get; set; }
        public string Fone { get; set; }
        public string Email { get; set; }
    }

    public class DadosNotasFiscais
    {
        public string chNFe { get; set; }
        public string Serie { get; set; }
        /// <summary>
        /// Numero is an int while Serie is a string, so a series is passed on exactly as the
        /// plug-in wrote it.
        /// </summary>
        public int Numero { get; set; }
        /// <summary>
        /// The issue date arrives as text, so any parsing falls to the reader.
        /// </summary>
        public string emissao { get; set; }
        public string cpf_cnpj_dest { get; set; }
        public decimal valor { get; set; }
    }
}
