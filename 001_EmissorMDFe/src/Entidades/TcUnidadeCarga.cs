/*
 * Describes a cargo unit type as a numeric code with its text, and loads the cargo units and seals
 * stored for a manifest from mdfeunidcarganfe and mdfelacunidcarganfe. Both static loaders work
 * the same way: they query by idMDFe through ControleBanco.ExecutaSQL, turn each non-empty column
 * into a typed field of a nested row class, and collect the rows in a list. A seal's seq_UnidCarga
 * matches a unit's seq_unidcarga under the same seq_nfe and seq_unidtransp, which ties each seal
 * to its unit. On any error both loaders log the exception and the SQL, then return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;

namespace EmissorMDFe.Entidades
{
    /// <summary>
    /// Pairs a cargo unit type code with its text; the constructor and the properties share the
    /// same two fields and check neither value.
    /// </summary>
    public class TcUnidadeCarga
    {
        private Int32 _tpUnidCarga;
        private String _desUnidCarga;
        public TcUnidadeCarga(Int32 tpUnidCarga, String desUnidCarga)
        {
            this._tpUnidCarga = tpUnidCarga;
            this._desUnidCarga = desUnidCarga;
        }
        public Int32 tpUnidCarga
        {
            get { return _tpUnidCarga; }
            set { _tpUnidCarga = value; }
        }
        public String desUnidCarga
        {
            get { return _desUnidCarga; }
            set { _desUnidCarga = value; }
        }

        /// <summary>
        /// One row of mdfeunidcarganfe. idMDFe, seq_nfe, seq_unidtransp and seq_unidcarga together
        /// place the unit under an NF-e entry and a transport unit of the manifest. tpUnidCarga_des
        /// is not read from the table; BuscaUnidCargaTransp derives it from the code.
        /// </summary>
        public class UnidCarga
        {
            private Int32 _idMDFe;
            private Int32 _seq_nfe;
            private Int32 _seq_unidtransp;
            private Int32 _seq_unidcarga;

            private Int32 _tpUnidCarga;
            private String _idUnidCarga;
            private Decimal _qtdRat;
            private String _tpUnidCarga_des;
            public Int32 idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
            public Int32 seq_nfe { get { return _seq_nfe; } set { _seq_nfe = value; } }
            public Int32 seq_unidtransp { get { return _seq_unidtransp; } set { _seq_unidtransp = value; } }
            public Int32 seq_unidcarga { get { return _seq_unidcarga; } set { _seq_unidcarga = value; } }
            public Int32 tpUnidCarga { get { return _tpUnidCarga; } set { _tpUnidCarga = value; } }
            public String idUnidCarga { get { return _idUnidCarga; } set { _idUnidCarga = value; } }
            public Decimal qtdRat { get { return _qtdRat; } set { _qtdRat = value; } }
            public String tpUnidCarga_des { get { return _tpUnidCarga_des; } set { _tpUnidCarga_des = value; } }
        }

        /// <summary>
        /// Returns every cargo unit of manifest idMDFe in the order the reader gives them, or null
        /// after a failure, so callers must tell null apart from an empty list. Rows are selected
        /// by idMDFe alone, and each item's seq fields tell which NF-e entry and transport unit it
        /// belongs to.
        /// </summary>
        public static List<UnidCarga> BuscaUnidCargaTransp(Int32 idMDFe, Int32 seqnfe)
        {
            List<UnidCarga> campos = new List<UnidCarga>();

            String sTemp = "";

            string strSQL = @"select tpunidcarga, idunidcarga, qtdrat, seq_nfe, seq_unidtranspnfe, seq_unidcarganfe " +
                            @" from mdfeunidcarganfe " +
                            @"where idmdfe = " + idMDFe.ToString();
            try
            {
                DbDataReader resultado = ControleBanco.ExecutaSQL(strSQL);
                while (resultado.Read())
                {
                    UnidCarga unidcarga = new UnidCarga();
                    unidcarga.idMDFe = idMDFe;
                    // A null column gives an empty string from ToString, so the field keeps its
                    // default 0 and never reaches Convert.ToInt32. Text that is not a whole number
                    // throws, and the whole load then returns null.
                    if (resultado["seq_nfe"].ToString().Trim() != "")
                        unidcarga.seq_nfe = Convert.ToInt32(resultado["seq_nfe"].ToString().Trim());

                    if (resultado["seq_unidtranspnfe"].ToString().Trim() != "")
                        unidcarga.seq_unidtransp = Convert.ToInt32(resultado["seq_unidtranspnfe"].ToString().Trim());

                    if (resultado["seq_unidcarganfe"].ToString().Trim() != "")
                        unidcarga.seq_unidcarga = Convert.ToInt32(resultado["seq_unidcarganfe"].ToString().Trim());

                    // This is reset on every row, so a code with no match, such as 5, gives an
                    // empty description instead of the previous row's text.
                    sTemp = "";
                    if (resultado["tpunidcarga"].ToString().Trim() != "")
                    {
                        unidcarga.tpUnidCarga = Convert.ToInt32(resultado["tpunidcarga"].ToString().Trim());
                        // The text is chosen from the trimmed code: "3" sets tpUnidCarga to 3 and
                        // the description to Pallet. When the column is null, neither field is
                        // set, which leaves tpUnidCarga at 0 and tpUnidCarga_des at null.
                        if (resultado["tpunidcarga"].ToString().Trim() == "1")
                            sTemp = "Container";
                        else if (resultado["tpunidcarga"].ToString().Trim() == "2")
                            sTemp = "ULD";
                        else if (resultado["tpunidcarga"].ToString().Trim() == "3")
                            sTemp = "Pallet";
                        else if (resultado["tpunidcarga"].ToString().Trim() == "4")
                            sTemp = "Outros";

                        unidcarga.tpUnidCarga_des = sTemp;
                    }

                    unidcarga.idUnidCarga = resultado["idunidcarga"].ToString().Trim();
                    
                    // The value is parsed from the column's text, which is formatted and parsed
                    // with the current culture; a null column leaves qtdRat at 0.
                    if (resultado["qtdrat"].ToString().Trim() != "")
                        unidcarga.qtdRat = Convert.ToDecimal(resultado["qtdrat"].ToString().Trim());

                    campos.Add(unidcarga);
                }
                resultado.Close();
                return campos;
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("SQL:" + strSQL);
                    Genericos.log.Flush();
                }
                return null;
            }
        }
        /// <summary>
        /// One seal number of a cargo unit, stored in mdfelacunidcarganfe. The first four sequence
        /// fields match those of the owning UnidCarga, and seq_LacUnidCarga is the seal's own
        /// sequence within them.
        /// </summary>
        public class LacresCarga
        {
            private Int32 _idMDFe;
            private Int32 _seq_nfe;
            private Int32 _seq_unidtransp;
            private Int32 _seq_UnidCarga;
            private Int32 _seq_LacUnidCarga;

            private String _nlacre;
            public Int32 idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
            public Int32 seq_nfe { get { return _seq_nfe; } set { _seq_nfe = value; } }
            public Int32 seq_unidtransp { get { return _seq_unidtransp; } set { _seq_unidtransp = value; } }
            public Int32 seq_UnidCarga { get { return _seq_UnidCarga; } set { _seq_UnidCarga = value; } }
            public Int32 seq_LacUnidCarga { get { return _seq_LacUnidCarga; } set { _seq_LacUnidCarga = value; } }

            public String nlacre { get { return _nlacre; } set { _nlacre = value; } }
        }
         /// <summary>
         /// Loads all seals of manifest idMDFe the same way BuscaUnidCargaTransp loads units: null
         /// sequence columns stay 0, nlacre is kept as trimmed text (empty when null), and any
         /// failure is logged and returns null.
         /// </summary>
         public static List<LacresCarga> BuscaLacresUnidCarga(Int32 idMDFe, Int32 seqnfe)
        {
            List<LacresCarga> lacres = new List<LacresCarga>();

             string strSQL = @"select seq_nfe, seq_unidtranspnfe, seq_unidcarganfe, seq_lacunidcarganfe, nlacre " +
                            @" from mdfelacunidcarganfe " +
                            @"where idmdfe = " + idMDFe.ToString();
            try
            {
                DbDataReader resultado = ControleBanco.ExecutaSQL(strSQL);
                while (resultado.Read())
                {
                    LacresCarga lacre = new LacresCarga();
                    lacre.idMDFe = idMDFe;
                    if (resultado["seq_nfe"].ToString().Trim() != "")
                        lacre.seq_nfe = Convert.ToInt32(resultado["seq_nfe"].ToString().Trim());

                    if (resultado["seq_unidtranspnfe"].ToString().Trim() != "")
                        lacre.seq_unidtransp = Convert.ToInt32(resultado["seq_unidtranspnfe"].ToString().Trim());

                    if (resultado["seq_unidcarganfe"].ToString().Trim() != "")
                        lacre.seq_UnidCarga = Convert.ToInt32(resultado["seq_unidcarganfe"].ToString().Trim());

                     if (resultado["seq_lacunidcarganfe"].ToString().Trim() != "")
                         lacre.seq_LacUnidCarga = Convert.ToInt32(resultado["seq_lacunidcarganfe"].ToString().Trim());

                    lacre.nlacre = resultado["nlacre"].ToString().Trim();


                    lacres.Add(lacre);
                }
                resultado.Close();
                return lacres;
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("SQL:" + strSQL);
                    Genericos.log.Flush();
                }
                return null;
            }
        }
    }
}
