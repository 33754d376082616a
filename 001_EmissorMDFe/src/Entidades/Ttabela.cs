/*
 * Runs SQL on the program's shared connection. It offers an existence check for any select, plus
 * helpers that bind positional values to a command before executing it or reading from it.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;

using System.Data.Common;

namespace EmissorMDFe.Entidades
{
    public static class Ttabela
    {

        /// <summary>
        /// True as soon as the select yields one row. It returns false for no rows and also for any
        /// error, which is logged, so callers cannot tell the two apart. Only the first row is
        /// read, and the using block closes the reader.
        /// </summary>
        public static Boolean TemRegistroTabela(String psSelect)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            cmd.CommandText = psSelect;

            try
            {

                using (DbDataReader qr = cmd.ExecuteReader())
                {

                if ((qr.Read()))
                {
                    return (true);
                }
                else
                {
                    return (false);

                }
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
        /// A command on the program's connection with the values bound in order to its "?"
        /// markers; null goes as NULL.
        /// </summary>
        public static DbCommand Comando(String psSql, object[] valores)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = psSql;
            // Parameters are unnamed and bound by position, so the array order must match the
            // order of the markers. A null array throws here, while Executa and Consulta called
            // with no extra arguments pass an empty array.
            foreach (object valor in valores)
            {
                DbParameter param = cmd.CreateParameter();
                param.Value = valor ?? DBNull.Value;
                cmd.Parameters.Add(param);
            }
            return cmd;
        }

        /// <summary>
        /// Runs one statement with its values bound to its "?" markers.
        /// </summary>
        public static void Executa(String psSql, params object[] valores)
        {
            // Unlike Consulta, this catches no errors; a failing statement throws to the caller.
            Comando(psSql, valores).ExecuteNonQuery();
        }

        /// <summary>
        /// Opens a reader on the select, its "?" markers bound in order to the values; null (the
        /// error logged) when it fails.
        /// </summary>
        public static DbDataReader Consulta(String psSelect, params object[] valores)
        {
            DbCommand cmd = Comando(psSelect, valores);
            try
            {
                // The open reader goes to the caller, who must dispose it to release the command's
                // result set.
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
