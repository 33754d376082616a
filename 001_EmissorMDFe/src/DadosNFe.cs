/*
 * Carries one invoice picked or edited in a document window: its key, series, number, issue date
 * as text, recipient document, value and indReentrega. The manifest screen reads these from a
 * window's listaNFe and copies all of them except series and number into Lista_NFe entries.
 */
namespace EmissorMDFe
{
    public class DadosNFe
    {
        private string _ChaveAcesso;
        private string _Serie;
        private int _Numero;
        private string _Emissao;
        private string _CPFCNPJDestinatario;
        private decimal _Valor;
        private int _indReentrega;
        /// <summary>
        /// Read only when the maintenance window returns, to decide whether an entry is updated or
        /// added. Invoices from the ERP list ignore it and get the next sequence instead.
        /// </summary>
        private int _seqnfe;


        public string ChaveAcesso
        {
            get { return _ChaveAcesso; }
            set { _ChaveAcesso = value; }
        }

        public string Serie
        {
            get { return _Serie; }
            set { _Serie = value; }
        }

        public int Numero
        {
            get { return _Numero; }
            set { _Numero = value; }
        }

        public string Emissao
        {
            get { return _Emissao; }
            set { _Emissao = value; }
        }

        public string CPFCNPJDestinatario
        {
            get { return _CPFCNPJDestinatario; }
            set { _CPFCNPJDestinatario = value; }
        }

        public decimal Valor
        {
            get { return _Valor; }
            set { _Valor = value; }
        }

        public int indReentrega
        {
            get { return _indReentrega; }
            set { _indReentrega = value; }
        }

        public int seqnfe
        {
            get { return _seqnfe; }
            set { _seqnfe = value; }
        }
    }
}
