/*
 * Holds a unit of measure as an id with its name; the constructor assigns both through the
 * properties, which store the values unchanged.
 */
using System;
using System.Data.Common;

namespace EmissorMDFe.Entidades
{
   public class TcUnidadeMedida
    {
        private Int32 _Id;
        private String _UnidadeMedida;

        public TcUnidadeMedida(Int32 Id, String UnidadeMedida)
        {
            this.Id = Id;
            this.UnidadeMedida = UnidadeMedida;
        }
        public Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public String UnidadeMedida
        {
            get { return _UnidadeMedida; }
            set { _UnidadeMedida = value; }
        }
    }
}
