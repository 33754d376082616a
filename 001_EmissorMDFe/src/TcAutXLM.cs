/*
 * Holds one Cpf_Cnpj value as plain text.
 */
namespace EmissorMDFe
{
    public class TcAutXLM
    {
        private string _Cpf_Cnpj;

        public string Cpf_Cnpj
        {
            get { return _Cpf_Cnpj; }
            set { _Cpf_Cnpj = value; }
        }

    }
}
