/*
 * A municipality name, UF and code. The manifest screen builds these from its
 * unloading-municipality grid to fill the NF-e and CT-e municipality combos.
 */
using System.Data.Common;

namespace EmissorMDFe
{
       public class MunicipioUF
    {
        private string _MunicipioDes;
        private string _UF;
        private int _MunicipioCod;


        public string MunicipioDes
        {
            get { return _MunicipioDes; }
            set { _MunicipioDes = value; }
        }

        public string UF
        {
            get { return _UF; }
            set { _UF = value; }
        }

        public int MunicipioCod
        {
            get { return _MunicipioCod; }
            set { _MunicipioCod = value; }
        }
    }
}
