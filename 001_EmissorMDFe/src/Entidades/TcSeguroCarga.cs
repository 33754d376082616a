/*
 * Types for cargo insurance. TcSeguroCarga pairs an Id with a RespSeguro description. The nested
 * SeguroCarga holds one insurance entry of a manifest and AverbacaoSeguro holds one endorsement
 * number; the two are linked through seq_seguro. BuscaAverbacoes reads a manifest's endorsements
 * from the mdfeaverbseg table through ControleBanco and maps each row to an AverbacaoSeguro.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace EmissorMDFe.Entidades
{
    public class TcSeguroCarga
    {

        private int _Id;
        private string _RespSeguro;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string RespSeguro
        {
            get { return _RespSeguro; }
            set { _RespSeguro = value; }
        }

        public TcSeguroCarga(int Id, string RespSeguro)
        {
            this.Id = Id;
            this.RespSeguro = RespSeguro;
        }

        /// <summary>
        /// idMDFe and seq_seguro identify the entry. The manifest screen matches insurance by
        /// seq_seguro and shows resp_seguro_des in its grid together with the other text fields.
        /// </summary>
        public class SeguroCarga
        {
            private int _idMDFe;
            private int _seq_seguro;
            private int _respseg;
            private string _cpf_cnpj_resp;
            private string _xseg;
            private string _cnpj_seguradora;
            private string _nApol;
            private string _resp_seguro_des;

            public int idMDFe
            {
                get { return _idMDFe; }
                set { _idMDFe = value; }
            }
            public int seq_seguro
            {
                get { return _seq_seguro; }
                set { _seq_seguro = value; }
            }
            public int respseg
            {
                get { return _respseg; }
                set { _respseg = value; }
            }
            public string cpf_cnpj_resp
            {
                get { return _cpf_cnpj_resp; }
                set { _cpf_cnpj_resp = value; }
            }
            public string xseg
            {
                get { return _xseg; }
                set { _xseg = value; }
            }
            public string cnpj_seguradora
            {
                get { return _cnpj_seguradora; }
                set { _cnpj_seguradora = value; }
            }
            public string nApol
            {
                get { return _nApol; }
                set { _nApol = value; }
            }
            public string resp_seguro_des
            {
                get { return _resp_seguro_des; }
                set { _resp_seguro_des = value; }
            }
        }

        /// <summary>
        /// seq_seguro ties each endorsement to the SeguroCarga of the same sequence.
        /// </summary>
        public class AverbacaoSeguro
        {
            private int _idMDFe;
            private int _seq_seguro;
            private int _seq_averb;
            private string _nAverb;

            public int idMDFe
            {
                get { return _idMDFe; }
                set { _idMDFe = value; }
            }
            public int seq_seguro
            {
                get { return _seq_seguro; }
                set { _seq_seguro = value; }
            }
            public int seq_averb
            {
                get { return _seq_averb; }
                set { _seq_averb = value; }
            }
            public string nAverb
            {
                get { return _nAverb; }
                set { _nAverb = value; }
            }

        }
        /// <summary>
        /// Returns every endorsement row stored for idMDFe. The list is empty when there are none,
        /// and the result is null, after logging, when the query or a conversion fails.
        /// </summary>
        public static List<AverbacaoSeguro> BuscaAverbacoes(int idMDFe, int seqSeguro)
        {

            List<AverbacaoSeguro> averb = new List<AverbacaoSeguro>();
            string sql;
            sql = "select nAver, seq_AverbSeg, seq_SeguroCarga " +
                " from mdfeaverbseg" +
                  "  where idmdfe = " + idMDFe;

            try
            {
                DbDataReader resultado = ControleBanco.ExecutaSQL(sql);
                while (resultado.Read())
                {
                    AverbacaoSeguro av = new AverbacaoSeguro();
                    // idMDFe comes from the argument, not from the row.
                    av.idMDFe = idMDFe;
                    // A blank sequence column leaves the field at 0 instead of failing the
                    // conversion. A non-numeric one throws and ends in the catch.
                    if (resultado["seq_SeguroCarga"].ToString().Trim() != "")
                        av.seq_seguro = Convert.ToInt32(resultado["seq_SeguroCarga"].ToString().Trim());
                    if (resultado["seq_AverbSeg"].ToString().Trim() != "")
                        av.seq_averb = Convert.ToInt32(resultado["seq_AverbSeg"].ToString().Trim());

                    av.nAverb = resultado["nAver"].ToString().Trim();

                    averb.Add(av);
                }
                resultado.Close();
                return averb;
            }
            catch (Exception ex)
            {
                // The exception and the statement are logged only when Genericos.log is set; the
                // caller gets null either way.
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("SQL:" + sql);
                    Genericos.log.Flush();
                }
                return null;
            }
        }

    }
}
