/*
 * A code and description pair for tpPag. Both are filled by the constructor and stay writable,
 * with no checks.
 */
using System.Data.Common;

namespace EmissorMDFe.Entidades
{
    public class TcTipoPagamento
    {

        private int _tpPag;
        private string _descricao;


        public int tpPag
        {
            get { return _tpPag; }
            set { _tpPag = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoPagamento(int tpPag, string descricao)
        {
            this.tpPag = tpPag;
            this.descricao = descricao;
        }

    }
}
