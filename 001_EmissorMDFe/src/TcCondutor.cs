/*
 * Holds a driver's Cpf and Nome as plain text, with no checks.
 */
namespace EmissorMDFe
{
    public class TcCondutor
    {
        private string _Cpf;
        private string _Nome;

        public string Cpf 
        {
            get { return _Cpf; }
            set { _Cpf = value; }
        }

        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }
    }
}
