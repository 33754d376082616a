/*
 * Holds simple id/description lookup types for states, issuance forms, statuses, issuer types and
 * transport unit types. TcUnidadeTransporte also has two static queries that load the transport
 * units and seals of a manifest id through ControleBanco.ExecutaSQL. Each query reads every
 * returned row into a nested record, converting non-empty columns and leaving empty ones at their
 * defaults. Any exception is written, with the SQL text, to Genericos.log when that log exists,
 * and the query then returns null. Callers must therefore treat null as a failure and an empty
 * list as no rows.
 */
using System;
using System.Collections.Generic;

namespace EmissorMDFe
{
    /// <summary>
    /// Pairs a numeric state id with its UF text; the parameterless constructor leaves Id at 0 and
    /// UF null.
    /// </summary>
    public class TcEstados
    {
        private int _idestado;
        private string _uf;

        public int Id { get { return _idestado; } set { _idestado = value; } }
        public string UF { get { return _uf; } set { _uf = value; } }
        public TcEstados()
        {
        }

        public TcEstados(int Id, string UF)
        {
            this.Id = Id;
            this.UF = UF;
        }
    }
    /// <summary>
    /// Carries only a UF string, set after construction through the property.
    /// </summary>
    public class Estados
    {
        private string _ufusuario;

        public string UF { get { return _ufusuario; } set { _ufusuario = value; } }


        public Estados()
        {
        }
    }

    /// <summary>
    /// Has no parameterless constructor, so every instance is built with both the id and the
    /// description.
    /// </summary>
    public class TcFormaEmissao
    {
        private int _idformaemissao;
        private string _formaEmissao;

        public int Id { get { return _idformaemissao; } set { _idformaemissao = value; } }
        public string FormaEmissao { get { return _formaEmissao; } set { _formaEmissao = value; } }

        public TcFormaEmissao(int Id, string FormaEmissao)
        {
            this.Id = Id;
            this.FormaEmissao = FormaEmissao;
        }
    }

    /// <summary>
    /// Its properties are named idStatus and Descricao rather than Id and a type-specific name, so
    /// code that binds these lookups must use those names.
    /// </summary>
    public class TcStatus
    {
        private int _kStatus;
        private string _descricao;

        public int idStatus { get { return _kStatus; } set { _kStatus = value; } }
        public string Descricao { get { return _descricao; } set { _descricao = value; } }

        public TcStatus(int idStatus, string Descricao)
        {
            this.idStatus = idStatus;
            this.Descricao = Descricao;
        }
    }

    public class TcTipoEmitentes
    {
        private int _idtipoemitente;
        private string _tipoemitente;

        public int Id { get { return _idtipoemitente; } set { _idtipoemitente = value; } }
        public string TipoEmitente { get { return _tipoemitente; } set { _tipoemitente = value; } }

        public TcTipoEmitentes(int Id, string TipoEmitente)
        {
            this.Id = Id;
            this.TipoEmitente = TipoEmitente;
        }

    }

    /// <summary>
    /// Besides holding one code/description pair, hosts the manifest queries and the two row
    /// records they return.
    /// </summary>
    public class TcUnidadeTransporte
    {
        private int _tpUnidTransp;
        private string _desUnidTransp;

        public int tpUnidTransp { get { return _tpUnidTransp; } set { _tpUnidTransp = value; } }
        public string desUnidTransp { get { return _desUnidTransp; } set { _desUnidTransp = value; } }

        public TcUnidadeTransporte(int tpUnidTransp, string desUnidTransp)
        {
            this.tpUnidTransp = tpUnidTransp;
            this.desUnidTransp = desUnidTransp;
        }

        /// <summary>
        /// The where clause uses idMDFe alone, so one call returns every unit row stored for that
        /// manifest, in the order the database yields them.
        /// </summary>
        public static List<UnidTransp> BuscaUnidTransp(int idMDFe,  int seqnfe)
        {
            List<UnidTransp> Retorno = new List<UnidTransp>();

            string t = "";

            string q = "select tpunidtransp, idunidtransp, qtdrat, seq_nfe, seq_unidtranspnfe " +
      " from mdfeunidtranspnfe " +
      " where idmdfe = " + idMDFe;
            try
            {

                System.Data.Common.DbDataReader x = ControleBanco.ExecutaSQL(q);

                // Each row becomes a new UnidTransp whose idMDFe comes from the argument rather
                // than from the row.
                while (x.Read())
                {
                    UnidTransp A = new UnidTransp();
                    A.idMDFe = idMDFe;

                    // A NULL column reads as an empty string and is skipped, which leaves the int
                    // at 0. Non-numeric text throws FormatException, which the catch turns into a
                    // null result for the whole call.
                    if (x["seq_nfe"].ToString().Trim() != "")
                        A.seq_nfe = Convert.ToInt32(x["seq_nfe"].ToString().Trim());

                    if (x["seq_unidtranspnfe"].ToString().Trim() != "")
                        A.seq_unidtransp = Convert.ToInt32(x["seq_unidtranspnfe"].ToString().Trim());

                    // Resets the description so it does not keep the previous row's value. A code
                    // outside 1–7, such as 9, still sets tpUnidTransp to 9 but gets an empty
                    // description.
                    t = "";
                    if (x["tpUnidTransp"].ToString().Trim() != "")
                    {
                        A.tpUnidTransp = Convert.ToInt32(x["tpUnidTransp"].ToString().Trim());
                        if (x["tpUnidTransp"].ToString().Trim() == "1") t = "Rodoviário Tração";
                        else if (x["tpUnidTransp"].ToString().Trim() == "2") t = "Rodoviário Reboque";
                        else if (x["tpUnidTransp"].ToString().Trim() == "3") t = "Navio";
                        else if (x["tpUnidTransp"].ToString().Trim() == "4") t = "Balsa";
                        else if (x["tpUnidTransp"].ToString().Trim() == "5") t = "Aeronave";
                        else if (x["tpUnidTransp"].ToString().Trim() == "6") t = "Vagão";
                        else if (x["tpUnidTransp"].ToString().Trim() == "7") t = "Outros";
                        // Set only when the column is non-empty, so a row without a type keeps
                        // tpUnidTransp_des null and tpUnidTransp 0.
                        A.tpUnidTransp_des = t;
                    }
                    // Copied as trimmed text with no conversion, so a NULL column becomes an empty
                    // string.
                    A.idUnidTransp = x["idUnidTransp"].ToString().Trim();
                    // Convert.ToDecimal parses with the current culture, so the decimal separator
                    // it accepts follows the machine's settings.
                    if (x["qtdrat"].ToString().Trim() != "")
                        A.qtdRat = Convert.ToDecimal(x["qtdrat"].ToString().Trim());
                

                    Retorno.Add(A);
                }

                // Closes the reader on success before the list is returned; the list may be empty.
                x.Close();

                return Retorno;

            }
            catch (Exception ex)
            {
                // With no log configured the failure leaves no trace, and the null return is the
                // only signal.
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("SQL:" + q);
                    Genericos.log.Flush();
                }
                return null;
            }
        }

        /// <summary>
        /// Follows the same read-convert-collect pattern as BuscaUnidTransp, over the seal table
        /// filtered only by idMDFe.
        /// </summary>
        public static List<LacresTransp> BuscaLacresUnidTransp(int idMDFe,  int seqnfe)
        {
            List<LacresTransp> Retorno = new List<LacresTransp>();
            
            string q = "select seq_nfe, seq_unidtranspnfe, seq_lacunidtransp, nlacre " +
     " from mdfelacunidtransp where idmdfe = " + idMDFe ;
             
            try
            {

                System.Data.Common.DbDataReader x = ControleBanco.ExecutaSQL(q);

                while (x.Read())
                {
                    LacresTransp X = new LacresTransp();
                    X.idMDFe = idMDFe;
                    if (x["seq_nfe"].ToString().Trim() != "")
                        X.seq_nfe = Convert.ToInt32(x["seq_nfe"].ToString().Trim());

                    if (x["seq_unidtranspnfe"].ToString().Trim() != "")
                        X.seq_unidtransp = Convert.ToInt32(x["seq_unidtranspnfe"].ToString().Trim());

                    // The three sequence columns are parsed independently, so a row may have some
                    // of them set and others left at 0.
                    if (x["seq_lacunidtransp"].ToString().Trim() != "")
                        X.seq_lacunidtransp = Convert.ToInt32(x["seq_lacunidtransp"].ToString().Trim());

                    // Kept as trimmed text, so a NULL seal number becomes an empty string.
                    X.nlacre = x["nlacre"].ToString().Trim();

                    Retorno.Add(X);
                }

                x.Close();

                return Retorno;

            }
            catch (Exception ex)
            {
                // Logs and returns null just as the unit query does, so callers cannot tell a
                // seal-query failure apart from a unit-query failure by the return value.
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("SQL:" + q);
                    Genericos.log.Flush();
                }
                return null;
            }

        }
        /// <summary>
        /// Holds one unit row. tpUnidTransp_des holds the text label derived from tpUnidTransp, and
        /// qtdRat stays 0 when its column is empty.
        /// </summary>
        public class UnidTransp
        {
            private int _idMDFe;
            private int _seq_nfe;
            private int _seq_unidtransp;
            private int _tpUnidTransp;
            private string _idUnidTransp;
            private decimal _qtdRat;
            private string _tpUnidTransp_des;

            public int idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
            public int seq_nfe { get { return _seq_nfe; } set { _seq_nfe = value; } }
            public int seq_unidtransp { get { return _seq_unidtransp; } set { _seq_unidtransp = value; } }
            public int tpUnidTransp { get { return _tpUnidTransp; } set { _tpUnidTransp = value; } }
            public string idUnidTransp { get { return _idUnidTransp; } set { _idUnidTransp = value; } }
            public decimal qtdRat { get { return _qtdRat; } set { _qtdRat = value; } }
            public string tpUnidTransp_des { get { return _tpUnidTransp_des; } set { _tpUnidTransp_des = value; } }

        }
        /// <summary>
        /// Holds one seal row, carrying the same idMDFe, seq_nfe and seq_unidtransp fields as
        /// UnidTransp plus its own seal sequence and number.
        /// </summary>
        public class LacresTransp
        {
            private int _idMDFe;
            private int _seq_nfe;
            private int _seq_unidtransp;
            private int _seq_lacunidtransp;
            private string _nlacre;

            public int idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
            public int seq_nfe { get { return _seq_nfe; } set { _seq_nfe = value; } }
            public int seq_unidtransp { get { return _seq_unidtransp; } set { _seq_unidtransp = value; } }
            public int seq_lacunidtransp { get { return _seq_lacunidtransp; } set { _seq_lacunidtransp = value; } }
            public string nlacre { get { return _nlacre; } set { _nlacre = value; } }

        }
    }
}
