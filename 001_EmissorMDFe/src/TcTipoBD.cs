/*
 * An Id and TipoBD pair filled by the constructor. Both properties stay writable, and instances
 * compare by reference.
 */
using System.Data.Common;

namespace EmissorMDFe
{
    public class TcTipoBD
    {

        private int _Id;
        private string _TipoBD;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string TipoBD
        {
            get { return _TipoBD; }
            set { _TipoBD = value; }
        }

        public TcTipoBD(int Id, string TipoBD)
        {
            this.Id = Id;
            this.TipoBD = TipoBD;
        }
    }
}
