/*
 * Reads the single predominant-product row for one manifest id from the mdfeProdPre table into a
 * ProdPredominante object. It trims each column to text and turns the two-digit cargo-type code
 * into a readable label. The query runs on the shared connection from ControleBanco. A missing row
 * gives back an object with default values, while a database or read error is logged to
 * Genericos.log and gives back null.
 */
using System;
using System.Linq;

using System.Data.OleDb;
using System.Data.Common;
using EmissorMDFe.Entidades;
using System.Windows;

namespace EmissorMDFe.Entidades
{
    /// <summary>
    /// Container for the predominant-product record type and its loader; it holds no state of its
    /// own.
    /// </summary>
    public class TmdfeProdPredominante
    {
        /// <summary>
        /// One row of mdfeProdPre as trimmed strings. The exception is tpcarga_desc, which is no
        /// column and is filled only by retornaProdPredominante from tpcarga.
        /// </summary>
        public class ProdPredominante
        {
            private int mId_MDFe;
            private string mTpCarga;
            private string mTpCargaDes;
            private string mDesc_prod;
            private string mGtin;
            private string mNcm;
            private string mCepCarrega;
            private string mLatCarrega;
            private string mLongCarrega;
            private string mCepDesc;
            private string mLatDesc;
            private string mLongDesc;

            public int idMDFe { get => mId_MDFe; set => mId_MDFe = value; }
            public string tpcarga { get => mTpCarga; set => mTpCarga = value; }
            public string tpcarga_desc { get => mTpCargaDes; set => mTpCargaDes = value; }
            public string desc_prod { get => mDesc_prod; set => mDesc_prod = value; }
            public string gtin { get => mGtin; set => mGtin = value; }
            public string ncm { get => mNcm; set => mNcm = value; }
            public string cep_carrega { get => mCepCarrega; set => mCepCarrega = value; }
            public string lat_carrega { get => mLatCarrega; set => mLatCarrega = value; }
            public string long_carrega { get => mLongCarrega; set => mLongCarrega = value; }
            public string cep_desc { get => mCepDesc; set => mCepDesc = value; }
            public string lat_desc { get => mLatDesc; set => mLatDesc = value; }
            public string long_desc { get => mLongDesc; set => mLongDesc = value; }
        }

        /// <summary>
        /// Callers must tell the two empty outcomes apart: a non-null object with idMDFe 0 means no
        /// row matched, and null means the query or read threw.
        /// </summary>
        public static ProdPredominante retornaProdPredominante(int pidMDFe)
        {
            // Created before the query so the no-row path still returns an object, with idMDFe 0
            // and every string null.
            ProdPredominante oProdutoPredominante = new ProdPredominante();

            string sTipoCarga = "";
            // The id is appended as integer text, so a call with 15 reads "where idmdfe = 15".
            string sSql = "select tpcarga, xProd, gtin, ncm, cep_carrega, lat_carrega, long_carrega" +
                ", cep_desc, lat_desc, long_desc from mdfeProdPre where idmdfe = " + pidMDFe;

            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();

            Comando.CommandText = sSql;

            try
            {
                DbDataReader DbDataReader = Comando.ExecuteReader();
                // Only the first matching row is read; any further rows for the same id are
                // ignored.
                if (DbDataReader.Read())
                {
                    // Starts each read with an empty label, so a code outside 01–11 ends with
                    // tpcarga_desc set to "".
                    sTipoCarga = "";
                    oProdutoPredominante.idMDFe = pidMDFe;
                    oProdutoPredominante.tpcarga = DbDataReader["tpcarga"].ToString().Trim();
                    oProdutoPredominante.desc_prod = DbDataReader["xProd"].ToString().Trim();
                    oProdutoPredominante.gtin = DbDataReader["gtin"].ToString().Trim();
                    oProdutoPredominante.ncm = DbDataReader["ncm"].ToString().Trim();
                    oProdutoPredominante.cep_carrega = DbDataReader["cep_carrega"].ToString().Trim();
                    oProdutoPredominante.lat_carrega = DbDataReader["lat_carrega"].ToString().Trim();
                    oProdutoPredominante.long_carrega = DbDataReader["long_carrega"].ToString().Trim();
                    oProdutoPredominante.cep_desc = DbDataReader["cep_desc"].ToString().Trim();
                    oProdutoPredominante.lat_desc = DbDataReader["lat_desc"].ToString().Trim();
                    oProdutoPredominante.long_desc = DbDataReader["long_desc"].ToString().Trim();
                    // tipo de carga
                    if (DbDataReader["tpcarga"].ToString().Trim() != "")
                    {
                        // Codes are compared as trimmed text with a leading zero: "03" becomes
                        // "Frigorificada", but "3" matches no branch.
                        if (DbDataReader["tpcarga"].ToString().Trim().Equals("01"))
                            sTipoCarga = "Granel sólido";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("02"))
                            sTipoCarga = "Granel líquido";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("03"))
                            sTipoCarga = "Frigorificada";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("04"))
                            sTipoCarga = "Conteinerizada";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("05"))
                            sTipoCarga = "Carga Geral";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("06"))
                            sTipoCarga = "Neogranel";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("07"))
                            sTipoCarga = "Perigosa (granel sólido)";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("08"))
                            sTipoCarga = "Perigosa (granel líquido)";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("09"))
                            sTipoCarga = "Perigosa (carga frigorificada)";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("10"))
                            sTipoCarga = "Perigosa (conteinerizada)";
                        else if (DbDataReader["tpcarga"].ToString().Trim().Equals("11"))
                            sTipoCarga = "Perigosa (carga geral)";

                        // Set only inside the non-empty branch, so this is the one place
                        // tpcarga_desc gets a value.
                        oProdutoPredominante.tpcarga_desc = sTipoCarga;

                    }
                }

                // Closed before returning so the shared connection can run its next command.
                DbDataReader.Close();
                return oProdutoPredominante;
            }
            catch (Exception ex)
            {
                // Logging is skipped when no log writer was set up. The caller still gets null.
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("Produto Predominante():" + ex.ToString());
                    // The full SQL text goes into the log so the failing id can be seen.
                    Genericos.log.WriteLine("SQL:" + sSql);
                    Genericos.log.Flush();
                }
                return null;
            }
        }
    }
}
