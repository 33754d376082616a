/*
 * Turns an internal status id into display text. Ids 2, 3, 4, 5 and 7 have fixed words, and any
 * other id is looked up in mdfestatus.
 */
using System;
using System.Linq;

using System.Data.Common;


namespace EmissorMDFe.Entidades
{
    public static class TmdfeStatus
    {
        /// <summary>
        /// These fixed ids match the values produced by TmdfeStasef.RetornaidStatus, so the numbers
        /// it returns get a label here without a query.
        /// </summary>
        public static string RetornaDescricaoStatus(int pidStatus)
        {
            switch (pidStatus)
            {
                case  2:
                    return "Enviado";                    
                case 3:
                    return "Encerrado";
                case 4:
                    return "Autorizado";
                case 5:
                    return "Cancelado";
                case 7:
                    return "Rejeitado";
            }
        
            // Only reached for ids outside the fixed set, such as 1 or 6.
            string strSql = "select descricao from mdfestatus where idStatus = " + pidStatus;

            try
            {
                using (DbCommand cmd = ControleBanco.retornaConexao.CreateCommand())
                {
                    cmd.CommandText = strSql;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            // The stored description is returned untrimmed.
                            return dr["descricao"].ToString();
                        }
                        else
                        {
                            // An unknown id gives an empty string, which is the same result as a
                            // database error below.
                            return "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("RetornaDescricaoStatus(): " + ex.Message);
                    Genericos.log.Flush();
                }
                return "";
            }
        }
    }


}
