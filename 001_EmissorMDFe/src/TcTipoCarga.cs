/*
 * An Id and TipoCarga pair filled by the constructor. These are the value and display member names
 * the manifest screen gives its cargo-type combo.
 */
using System.Data.Common;

namespace EmissorMDFe
{
    public class TcTipoCarga
    {
        private int _Id;
        private string _TipoCarga;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string TipoCarga
        {
            get { return _TipoCarga; }
            set { _TipoCarga = value; }
        }

        public TcTipoCarga(int Id, string TipoCarga)
        {
            this.Id = Id;
            this.TipoCarga = TipoCarga;
        }

    }
}
