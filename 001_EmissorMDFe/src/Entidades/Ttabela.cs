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

        /// <summary>
        /// Opens a reader on the select, its "?" markers bound in order to the values; null (the
        /// error logged) when it fails.
        /// </summary>
        public static DbDataReader Consulta(String psSelect, params object[] valores)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = psSelect;
            foreach (object valor in valores)
            {
                DbParameter param = cmd.CreateParameter();
                param.Value = valor;
                cmd.Parameters.Add(param);
            }
            try
            {
                return cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("Consulta() SQL:" + psSelect);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                return null;
            }
        }
    }
}
