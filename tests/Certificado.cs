using System.IO;

namespace Tests
{
    /// <summary>
    /// A throw-away certificate made with openssl: a CA and a leaf signed by it, exported as a
    /// legacy PKCS#12 (Mono reads neither a lone self-signed certificate nor OpenSSL 3's default
    /// PKCS#12) into the install folder's certificados/.
    /// </summary>
    public static class Certificado
    {
        public const string Senha = "teste123";

        /// <summary>
        /// Makes certificados/&lt;arquivo&gt; for the CNPJ, valid for the given days; returns its path.
        /// </summary>
        public static string Cria(string cnpj, string arquivo, int dias = 365)
        {
            string pasta = Path.Combine(Ambiente.PastaInstalacao, "certificados");
            string tmp = Path.Combine(Ambiente.Home, "openssl-" + cnpj);
            Directory.CreateDirectory(pasta);
            Directory.CreateDirectory(tmp);
            string arq = Path.Combine(pasta, arquivo);
            Ambiente.Executa("sh", "-c \"cd '" + tmp + "' && " +
                "openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 3650 -subj '/CN=AC Teste' 2>/dev/null && " +
                "openssl req -newkey rsa:2048 -nodes -keyout folha.key -out folha.csr -subj '/CN=EMPRESA TESTE:" + cnpj + "' 2>/dev/null && " +
                "openssl x509 -req -in folha.csr -CA ca.crt -CAkey ca.key -CAcreateserial -out folha.crt -days " + dias + " 2>/dev/null && " +
                "openssl pkcs12 -export -legacy -in folha.crt -inkey folha.key -certfile ca.crt -passout pass:" + Senha + " -out '" + arq + "'\"");
            return arq;
        }
    }
}
