/*
 * A tpCar and descricao pair filled by the constructor. These are the value and display member
 * names the manifest screen gives cbTipoCarreceria.
 */
using System.Data.Common;

namespace EmissorMDFe
{
    public class TcTipoCarroceria
    {

        private int _tpCar;
        private string _descricao;

        public int tpCar
        {
            get { return _tpCar; }
            set { _tpCar = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoCarroceria(int tpCar, string descricao)
        {
            this.tpCar = tpCar;
            this.descricao = descricao;
        }
    }
}
