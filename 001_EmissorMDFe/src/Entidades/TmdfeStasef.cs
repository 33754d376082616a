/*
 * Turns a status number from the authority's reply into the application's internal status id. It
 * first tries a few fixed numbers, then a threshold, and only then looks in the mdfestasef table.
 */
using System;
using System.Linq;

using System.Data.Common;

namespace EmissorMDFe.Entidades
{
    public static class TmdfeStasef
    {
        /// <summary>
        /// Example: 100 gives 4 and 132 gives 3 with no query run. 250 gives 7, 150 is looked up,
        /// and a missing or failed lookup gives 0.
        /// </summary>
        public static int RetornaidStatus(int piStatusSefaz)
        {
            switch (piStatusSefaz)
            {
                case 100:
                    return 4;
                case 101:
                    return 5;
                case 103:
                    return 2;
                case 104:
                    return 2;
                case 132:
                    return 3;
            }

            // Strictly greater than 200, so 200 still goes to the table lookup while 201 and above
            // give 7.
            if (piStatusSefaz > 200)
            {
                return 7;
            }

            string strSql = "select idStatus from mdfestasef where idstasef = " + piStatusSefaz;

            try
            {
                using (DbCommand cmd = ControleBanco.retornaConexao.CreateCommand())
                {
                    cmd.CommandText = strSql;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            // int.Parse throws on a non-numeric value; the catch then turns this
                            // into 0.
                            return int.Parse(dr["idStatus"].ToString());
                        }
                        else
                        {
                            // 0 marks an unknown number, both here and on error.
                            return 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("RetornaidStatus(): " + ex.Message);
                    Genericos.log.Flush();
                }
                return 0;
            }
        }
    }


}
