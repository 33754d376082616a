/*
 * Pairs an environment code, tpAmb, with its description. Both are filled by the constructor and
 * stay writable.
 */
using System.Data.Common;

namespace EmissorMDFe.Entidades
{
    public class TcAmbiente
    {
        private int _tpAmb;
        private string _descricao;

        public int tpAmb
        {
            get { return _tpAmb; }
            set { _tpAmb = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcAmbiente(int TpAmb, string Descricao)
        {
            tpAmb = TpAmb;
            descricao = Descricao;
        }

    }

}
