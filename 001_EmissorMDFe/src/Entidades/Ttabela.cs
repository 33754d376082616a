using System;
using System.Xml.XPath;
using System.Xml.Xsl;

using System.Data.Common;

namespace EmissorMDFe.Entidades
{
    public static class Ttabela
    {

        public static Boolean TemRegistroTabela(String psSelect)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            cmd.CommandText = psSelect;

            try
            {

                DbDataReader qr = cmd.ExecuteReader();


                if ((qr.Read()))
                {
                    return (true);
                }
                else
                {
                    return (false);

                }

            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("TemRegistroTabela() SQL:" + psSelect);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                return (false);
            }


        }



    }
}
