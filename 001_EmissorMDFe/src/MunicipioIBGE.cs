/*
 * A municipality name and code. The municipality combos show MunicipioDes, select by MunicipioCod,
 * and their selected item is read back as this type.
 */
using System.Data.Common;

namespace EmissorMDFe
{
    public class MunicipioIBGE
    {
        private string _MunicipioDes;
        private int _MunicipioCod;

        public string MunicipioDes
        {
            get { return _MunicipioDes; }
            set { _MunicipioDes = value; }
        }

        public int MunicipioCod
        {
            get { return _MunicipioCod; }
            set { _MunicipioCod = value; }
        }
    }
}
