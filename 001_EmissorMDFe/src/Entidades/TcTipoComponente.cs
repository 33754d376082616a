/*
 * A code and description pair for tpCom. Both are filled by the constructor and stay writable,
 * with no checks.
 */
using System.Data.Common;

namespace EmissorMDFe.Entidades
{
public    class TcTipoComponente
    {
        private int _tpCom;
        private string _descricao;

        public int tpCom
        {
            get { return _tpCom; }
            set { _tpCom = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoComponente(int tpCom, string descricao)
        {
            this.tpCom = tpCom;
            this.descricao = descricao;
        }
 
    }
}
