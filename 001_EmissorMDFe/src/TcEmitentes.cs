namespace EmissorMDFe
{
    /// <summary>
    /// An issuer as the ERP plug-in lists it (ControleDLL.ObtemListaEmitente); the chosen one is
    /// Genericos.dadosEmitente.
    /// </summary>
    public class TcEmitentes
    {
        public string Cnpj { get; set; }
        public string InscricaoEstadual { get; set; }
        public string RazaoSocial { get; set; }
        public string Fantasia { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string MunicipioCod { get; set; }
        public string MunicipioDes { get; set; }
        public string Cep { get; set; }
        public string Uf { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
    }
}
