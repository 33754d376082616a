/*
 * Stores and reads back the manifest XML and its protocol XML in a single mdfeXml row for each
 * manifest id. Each write first checks whether the row exists, then either updates one column or
 * inserts a row holding only that column. A later call for the other XML then updates the same
 * row. On Oracle the text is sent as a Blob byte array through named parameters, and on other
 * providers as plain text through positional "?" placeholders. Reads reverse this by database
 * type, and every failure is logged and reported as false.
 */
using System;
using System.Linq;
using System.Text;

using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.Data.OracleClient;
using EmissorMDFe.Entidades;
using System.Windows;

namespace EmissorMDFe.Entidades
{
    /// <summary>
    /// Stateless helpers; every call makes its own command on the shared ControleBanco connection.
    /// </summary>
    public static class TmdfeXml
    {

        /// <summary>
        /// Decides between update and insert for both writers by asking whether any mdfeXml row
        /// exists for the id.
        /// </summary>
        public static bool TemRegistroXmlMdfe(int pidMDFe)
        {
            return Ttabela.TemRegistroTabela("select idMDFe from mdfeXml where idMDFe = " + pidMDFe);
        }


        /// <summary>
        /// Insert creates the row with xmlMdfe only, so xmlProt stays empty until GravaXmlProt
        /// updates the same row.
        /// </summary>
        public static bool GravaXmlMdfe(int pidMDFe, string pxmlMdfe)
        {
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            DbCommand Comando2 = ControleBanco.retornaConexao.CreateCommand();

            string sSql = "";

            DbParameter param;
            // The existence check and the write run as separate commands, with no transaction
            // between them.
            if (TemRegistroXmlMdfe(pidMDFe))
            {
                // The database type is read again here and decides both the SQL dialect and how
                // the XML value is encoded.
                if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                {
                    sSql = "update mdfeXml set xmlMdfe = :pxmlMdfe where idmdfe = :pidmdfe ";

                    Comando.CommandText = sSql;

                    param = Comando.CreateParameter();
                    param.ParameterName = "pxmlMdfe";
                    // Oracle gets bytes from Genericos.ToByteArray, which the read path turns back
                    // with Genericos.GetString.
                    param.Value = Genericos.ToByteArray(pxmlMdfe);
                    // The Blob type is set on Parameters[0], so the XML parameter has to stay
                    // first in this branch. The cast also requires the connection to create Oracle
                    // commands.
                    Comando.Parameters.Add(param);
                    ((OracleParameter)Comando.Parameters[0]).OracleType = OracleType.Blob;

                    param = Comando.CreateParameter();
                    param.ParameterName = "pidmdfe";
                    param.Value = pidMDFe;
                    Comando.Parameters.Add(param);
                }
                else
                {
                    // Positional "?" markers are bound in the order parameters are added, so the
                    // XML must be added before the id here. The names are only labels.
                    sSql = "update mdfeXml set " +
                        " xmlMdfe = ?" +
                        " where idmdfe = ?";
                    Comando.CommandText = sSql;

                    param = Comando.CreateParameter();
                    param.ParameterName = "pxmlMdfe";
                    param.Value = pxmlMdfe;
                    Comando.Parameters.Add(param);

                    param = Comando.CreateParameter();
                    param.ParameterName = "pidmdfe";
                    param.Value = pidMDFe;
                    Comando.Parameters.Add(param);
                }
            }
            else
            {
                if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                {
                    sSql = "insert into mdfeXml (idmdfe, xmlmdfe) values (:pidMDFe, :pxmlMdfe)";

                    Comando.CommandText = sSql;

                    param = Comando.CreateParameter();
                    param.ParameterName = "pidMDFe";
                    param.Value = pidMDFe;
                    Comando.Parameters.Add(param);

                    param = Comando.CreateParameter();
                    param.ParameterName = "pxmlMdfe";
                    param.Value = Genericos.ToByteArray(pxmlMdfe);
                    // In the insert the id comes first, so the Blob parameter is at index 1.
                    Comando.Parameters.Add(param);
                    ((OracleParameter)Comando.Parameters[1]).OracleType = OracleType.Blob;     

                }
                else
                {
                    sSql = "insert into mdfeXml (idmdfe, xmlmdfe) values (?, ?)";

                    Comando.CommandText = sSql;

                    param = Comando.CreateParameter();
                    param.ParameterName = "pidMDFe";
                    param.Value = pidMDFe;
                    Comando.Parameters.Add(param);

                    param = Comando.CreateParameter();
                    param.ParameterName = "pxmlMdfe";
                    param.Value = pxmlMdfe;
                    Comando.Parameters.Add(param);
                }
            }

            try
            {
                // Only ExecuteNonQuery is inside the try. An error while the command is being
                // built would reach the caller instead of returning false.
                Comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("GravaXmlMdfe() SQL: " + sSql);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }
        }

        /// <summary>
        /// This mirrors GravaXmlMdfe for the xmlProt column, so the two XMLs can be written in
        /// either order and end up in one row.
        /// </summary>
        public static bool GravaXmlProt(int pidMDFe, string pxmlProt)
        {
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();

            string sSql = "";
            DbParameter param;
            if (TemRegistroXmlMdfe(pidMDFe))
            {
                if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                {
                    sSql = "update mdfeXml set xmlProt = :pxmlProt where idmdfe =:pidMDFe";

                    Comando.CommandText = sSql;

                    // Oracle binds by the :name markers, so adding the id first still works here,
                    // as long as the Blob cast points at index 1, where the XML sits.
                    param = Comando.CreateParameter();
                    param.ParameterName = "pidMDFe";
                    param.Value = pidMDFe;
                    Comando.Parameters.Add(param);

                    param = Comando.CreateParameter();
                    param.ParameterName = "pxmlProt";
                    param.Value = Genericos.ToByteArray(pxmlProt);
                    Comando.Parameters.Add(param);
                    ((OracleParameter)Comando.Parameters[1]).OracleType = OracleType.Blob;


                }
                else
                {
                    // This branch is positional again, so the XML is added before the id to match
                    // the order of the placeholders.
                    sSql = "update mdfeXml set xmlProt = ?" +
                        " where idmdfe = ?";
                    Comando.CommandText = sSql;

                    param = Comando.CreateParameter();
                    param.ParameterName = "pxmlProt";
                    param.Value = pxmlProt;
                    Comando.Parameters.Add(param);

                    param = Comando.CreateParameter();
                    param.ParameterName = "pidMDFe";
                    param.Value = pidMDFe;
                    Comando.Parameters.Add(param);
                }
            }
            else
            {
                if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                {
                    // Inserts a row holding only the protocol, which GravaXmlMdfe later updates if
                    // it runs afterward.
                    sSql = "insert into mdfeXml (idmdfe, xmlProt) values (:pidMDFe, :pxmlProt)";

                    Comando.CommandText = sSql;

                    param = Comando.CreateParameter();
                    param.ParameterName = "pidMDFe";
                    param.Value = pidMDFe;
                    Comando.Parameters.Add(param);

                    param = Comando.CreateParameter();
                    param.ParameterName = "pxmlProt";
                    param.Value = Genericos.ToByteArray(pxmlProt);
                    Comando.Parameters.Add(param);
                    ((OracleParameter)Comando.Parameters[1]).OracleType = OracleType.Blob;
                }
                else
                {
                    // Both values bind by position, so the id goes first and the protocol second.
                    sSql = "insert into mdfeXml (idmdfe, xmlProt" +
                        ") values (?, ?)";

                    Comando.CommandText = sSql;

                    param = Comando.CreateParameter();
                    param.ParameterName = "pidMDFe";
                    param.Value = pidMDFe;
                    Comando.Parameters.Add(param);

                    param = Comando.CreateParameter();
                    param.ParameterName = "pxmlProt";
                    param.Value = pxmlProt;
                    Comando.Parameters.Add(param);
                }
            }

            try
            {
                Comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("GravaXmlProt() SQL: " + sSql);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }
        }

        /// <summary>
        /// Fills both ref strings from one row and returns true if the row exists. With no row or
        /// an error it returns false and leaves both strings as they were.
        /// </summary>
        public static bool RetornaXmlMdfeProc(int pidMDFe, ref string pxmlMdfe, ref string pxmlProt)
        {
            string sSql = "select xmlMdfe, xmlProt from mdfeXml where idMDFe = " + pidMDFe;

            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            Comando.CommandText = sSql;


            try
            {
                // The using has no braces, so it covers the whole if/else below and disposes the
                // reader on every return.
                using (DbDataReader DbDataReader = Comando.ExecuteReader())

                if (DbDataReader.Read())
                {
                    //Verifica o tipo do banco de dados, o retorno de BLOB dever tratado diferentemente
                    if (ControleBanco.LeDadosConexao().TipoBD == Genericos.ORACLE)
                    {
                        // Checked by column position: 0 is xmlMdfe and 1 is xmlProt, matching the
                        // select list. A NULL leaves the caller's string unchanged.
                        if (!DbDataReader.IsDBNull(0))
                            pxmlMdfe = Genericos.GetString((byte[])DbDataReader["xmlMdfe"]);

                        if (!DbDataReader.IsDBNull(1))
                            pxmlProt = Genericos.GetString((byte[])DbDataReader["xmlProt"]);
                    }
                    else
                    {
                        // On other providers a NULL column turns into "" through ToString, so
                        // these strings are always overwritten.
                        pxmlMdfe = DbDataReader["xmlMdfe"].ToString().Trim();
                        pxmlProt = DbDataReader["xmlProt"].ToString().Trim();
                    }

                    return true;
                }
                else
                {
                    // False here means no row exists, which callers cannot tell apart from the
                    // error case below.
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("RetornaXmlMdfeProc() SQL: " + sSql);
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.Flush();
                }
                return false;
            }
        }
    }
}
