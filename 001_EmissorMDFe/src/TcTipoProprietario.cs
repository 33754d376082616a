/*
 * An Id and TipoProprietario pair filled by the constructor. cbTipoProprietário on the manifest
 * screen is bound with TipoProprietario shown and Id as the value.
 */
using System.Data.Common;

namespace EmissorMDFe
{
    public class TcTipoProprietario
    {

        private int _Id;
        private string _TipoProprietario;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string TipoProprietario
        {
            get { return _TipoProprietario; }
            set { _TipoProprietario = value; }
        }

        public TcTipoProprietario(int Id, string TipoProprietario)
        {
            this.Id = Id;
            this.TipoProprietario = TipoProprietario;
        }
    }
}
