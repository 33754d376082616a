/*
 * An Id and TipoTransportador pair filled by the constructor. Both properties stay writable, and
 * instances compare by reference.
 */
using System.Data.Common;

namespace EmissorMDFe
{
    public class TcTipoTransportador
    {

        private int _Id;
        private string _TipoTransportador;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string TipoTransportador
        {
            get { return _TipoTransportador; }
            set { _TipoTransportador = value; }
        }

        public TcTipoTransportador(int Id, string TipoTransportador)
        {
            this.Id = Id;
            this.TipoTransportador = TipoTransportador;
        }
    }
}
