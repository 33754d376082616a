/*
 * One document of the manifest as the manifest screen keeps it in memory. It holds the fields
 * copied from DadosNFe, plus the unloading municipality it belongs to and a count of its transport
 * units.
 */
namespace EmissorMDFe
{
    public class Lista_NFe
    {
        /// <summary>
        /// Decides which grid shows the document. Removing a municipality also uses it to find the
        /// documents to remove.
        /// </summary>
        private int _cMunDescarga;
        private string _ChaveAcesso;
        private string _Emissao;
        private string _CPFCNPJDestinatario;
        private decimal _Valor;
        private int _indReentrega;
        /// <summary>
        /// Recomputed from the unit list on every grid refresh, so a value set anywhere else is
        /// overwritten.
        /// </summary>
        private int _qtdUnidTransp;
        private int _seqnfe;

        public int cMunDescarga
        {
            get { return _cMunDescarga; }
            set { _cMunDescarga = value; }
        }
        public string ChaveAcesso
        {
            get { return _ChaveAcesso; }
            set { _ChaveAcesso = value; }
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

        public int qtdUnidTransp
        {
            get { return _qtdUnidTransp; }
            set { _qtdUnidTransp = value; }
        }

        public int seqnfe
        {
            get { return _seqnfe; }
            set { _seqnfe = value; }
        }



    }
}
