/*
 * A tpRod and descricao pair filled by the constructor. cbTipoRodado on the manifest screen is
 * bound with descricao shown and tpRod as the value.
 */
using System.Data.Common;

namespace EmissorMDFe
{
    public class TcTipoRodado
    {

        private int _tpRod;
        private string _descricao;

        public int tpRod
        {
            get { return _tpRod; }
            set { _tpRod = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoRodado(int tpRod, string descricao)
        {
            this.tpRod = tpRod;
            this.descricao = descricao;
        }
    }
}
