/*
 * Stores and reads the signed event XML and the reply XML of one event, both kept in a single
 * mdfeXmlEvento row keyed by idEvento. GravaXmlMdfe and GravaXmlRet each check whether the row
 * exists. They then update their own column, or insert a row holding only that column. Either may
 * therefore run first, and the other fills the second column later. On Oracle the text is sent and
 * read as a BLOB byte array through Genericos.ToByteArray and Genericos.GetString; on other
 * databases it is placed in the SQL text exactly as passed.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
    public static class TmdfeXmlEvento
    {
        

        /// <summary>
        /// True when at least one row has this idEvento. Ttabela.TemRegistroTabela also returns
        /// false when the query fails, so a failed check sends both writers below down their insert
        /// path.
        /// </summary>
        public static bool TemRegistroXmlMdfe(int pidEvento)
        {
            return (Ttabela.TemRegistroTabela("select idEvento from mdfeXmlEvento where idEvento = " + pidEvento));
        }

        /// <summary>
        /// Returns true when the statement ran, and false after logging the SQL and the error. The
        /// existence check and the write are separate statements, so the choice between update and
        /// insert reflects the table as it was at the check.
        /// </summary>
        public static bool GravaXmlMdfe(int pidEvento, string pxmlMdfe)
        {

            string sql = "";
            
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            if (TemRegistroXmlMdfe(pidEvento))
            {

                // On Oracle the XML goes as a named parameter. Elsewhere it is joined into the
                // statement text unchanged, so on those databases the caller must pass it already
                // in the form that SQL text needs; EnvEncerraMDFe passes it through
                // Genericos.retSQLString.
                if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                {
                    sql = "update mdfeXmlEvento set xmlMdfe = :pxmlMdfe where idEvento =:pidEvento";
                    cmd.CommandText = sql;

                    DbParameter pidEvento1 = cmd.CreateParameter();
                    pidEvento1.ParameterName = "pidEvento";
                    pidEvento1.Value = pidEvento;
                    cmd.Parameters.Add(pidEvento1);

                    // The XML parameter must stay the second one added, because the line after it
                    // casts Parameters[1] to OracleParameter to mark it as a BLOB. That cast sits
                    // outside the try, so if it fails the caller gets an exception rather than
                    // false.
                    DbParameter pXmlMdfe = cmd.CreateParameter();
                    pXmlMdfe.ParameterName = "pxmlMdfe";
                    byte[] blobRetorno = EmissorMDFe.Genericos.ToByteArray(pxmlMdfe);
                    pXmlMdfe.Value = blobRetorno;
                    cmd.Parameters.Add(pXmlMdfe);

                    ((OracleParameter)cmd.Parameters[1]).OracleType = OracleType.Blob;

                }
                else
                {
                    sql = "update mdfeXmlEvento set  xmlMdfe = " + pxmlMdfe + " where idEvento = " + pidEvento;
                    cmd.CommandText = sql;

                }
            }
            else
            {
                if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                {
                    // A new row gets only idEvento and xmlmdfe; GravaXmlRet will then find the row
                    // and take its update branch to fill xmlret.
                    sql = "insert into mdfeXmlEvento (idEvento, xmlmdfe) values (:pidEvento, :pxmlMdfe)";
                    cmd.CommandText = sql;

                    DbParameter pidEvento1 = cmd.CreateParameter();
                    pidEvento1.ParameterName = "pidEvento";
                    pidEvento1.Value = pidEvento;
                    cmd.Parameters.Add(pidEvento1);

                    DbParameter pXmlMdfe = cmd.CreateParameter();
                    pXmlMdfe.ParameterName = "pxmlMdfe";
                    byte[] blobRetorno = EmissorMDFe.Genericos.ToByteArray(pxmlMdfe);
                    pXmlMdfe.Value = blobRetorno;
                    cmd.Parameters.Add(pXmlMdfe);

                    ((OracleParameter)cmd.Parameters[1]).OracleType = OracleType.Blob;
                }
                else
                {
                    sql = "insert into mdfeXmlEvento (idEvento, xmlmdfe) values (" + pidEvento + "," + pxmlMdfe + ")";
                    cmd.CommandText = sql;

                }
            }



            // Only the execution is guarded; errors go to Genericos.log when it is set and
            // otherwise show up only as a false result.
            try
            {
                cmd.ExecuteNonQuery();
                return (true);

            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("GravaXmlMdfe() SQL: " + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }

                return (false);

            }
        }

        /// <summary>
        /// Same flow as GravaXmlMdfe for the xmlret column, including the rule that the BLOB
        /// parameter is Parameters[1].
        /// </summary>
        public static bool GravaXmlRet(int pidEvento, string pxmlRet)
        {

            string sql = "";
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            if (TemRegistroXmlMdfe(pidEvento))
            {

                if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                {
                    sql = "update mdfeXmlEvento set xmlret = :pxmlret where idEvento =:pidEvento";
                    cmd.CommandText = sql;

                    DbParameter pidEvento1 = cmd.CreateParameter();
                    pidEvento1.ParameterName = "pidEvento";
                    pidEvento1.Value = pidEvento;
                    cmd.Parameters.Add(pidEvento1);

                    DbParameter pXmlRet = cmd.CreateParameter();
                    pXmlRet.ParameterName = "pxmlRet";
                    byte[] blobRetorno = EmissorMDFe.Genericos.ToByteArray(pxmlRet);
                    pXmlRet.Value = blobRetorno;
                    cmd.Parameters.Add(pXmlRet);

                    ((OracleParameter)cmd.Parameters[1]).OracleType = OracleType.Blob;

                }
                else
                {
                    sql = "update mdfeXmlEvento set xmlret = " + pxmlRet + " where idEvento = " + pidEvento;
                    cmd.CommandText = sql;

                }
            }
            else
            {
                if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                {
                    sql = "insert into mdfeXmlEvento (idEvento, xmlret) values (:pidEvento, :pxmlRet)";
                    cmd.CommandText = sql;

                    DbParameter pidEvento1 = cmd.CreateParameter();
                    pidEvento1.ParameterName = "pidEvento";
                    pidEvento1.Value = pidEvento;
                    cmd.Parameters.Add(pidEvento1);

                    DbParameter pXmlRet = cmd.CreateParameter();
                    pXmlRet.ParameterName = "pxmlRet";
                    byte[] blobRetorno = EmissorMDFe.Genericos.ToByteArray(pxmlRet);
                    pXmlRet.Value = blobRetorno;
                    cmd.Parameters.Add(pXmlRet);

                    ((OracleParameter)cmd.Parameters[1]).OracleType = OracleType.Blob;
                }
                else
                {
                    sql = "insert into mdfeXmlEvento (idEvento, xmlret) values (" + pidEvento + "," + pxmlRet + ")";
                    cmd.CommandText = sql;

                }
            }



            try
            {

                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                return (true);

            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("GravaXmlRet() SQL: " + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }

                return (false);

            }
        }

        /// <summary>
        /// Fills both ref strings from the event's row and returns true when the row exists. It
        /// returns false when there is no row or the read fails, and in that case the ref values
        /// keep what the caller passed.
        /// </summary>
        public static bool RetornaXmlMdfeRet(int pidEvento, ref String pxmlMdfe, ref String pxmlRet)
        {
            string sql = "select xmlMdfe, xmlret from mdfeXmlEvento where idEvento = " + pidEvento;

            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            cmd.CommandText = sql;


            try
            {
                // The using block closes the reader on every return, including the early false.
                using (DbDataReader qr = cmd.ExecuteReader())
                {
                if ((qr.Read()))
                {
                    // On Oracle the columns come back as byte arrays, and a NULL column leaves its
                    // ref value untouched; the IsDBNull indexes 0 and 1 follow the select's column
                    // order. Elsewhere ToString on a NULL column gives an empty string, so the ref
                    // value becomes "".
                    if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                    {
                        if (!(qr.IsDBNull(0)))
                            pxmlMdfe = EmissorMDFe.Genericos.GetString((byte[])qr["xmlMdfe"]);

                        if (!(qr.IsDBNull(1)))
                            pxmlRet = EmissorMDFe.Genericos.GetString((byte[])qr["xmlret"]);

                    }
                    else
                    {
                        pxmlMdfe = (qr["xmlMdfe"].ToString()).Trim();
                        pxmlRet = (qr["xmlret"].ToString()).Trim();

                    }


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
                    Genericos.log.WriteLine("RetornaXmlMdfeRet() SQL: " + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }

                return (false);

            }

        }


        /// <summary>
        /// Returns one row per event of the MDFe that also has a stored XML row; the inner join
        /// drops events without one. The reader stays open and the caller must dispose it. Null
        /// means the query failed and was logged under the label RetornaXmlMdfeRet().
        /// </summary>
        public static DbDataReader RetornaXmlMdfeRetMdfe(int pidMdfe)
        {
            string sql = "select m.idmdfe, m.idstatus, e.idevento, e.tpevento, x.xmlMdfe, x.xmlret " +
                        " from mdfe m " +
                            "  inner join mdfeevento e on " +
                            "    e.idmdfe = m.idmdfe " +
                            "  inner join mdfexmlevento x on " +
                            "    x.idevento = e.idevento " +
                        " where m.idmdfe = " + pidMdfe;

            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            cmd.CommandText = sql;


            try
            {
                DbDataReader qr = cmd.ExecuteReader();

                return (qr);

                
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("RetornaXmlMdfeRet() SQL: " + sql);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }

                return (null);

            }
        }

    }
}
