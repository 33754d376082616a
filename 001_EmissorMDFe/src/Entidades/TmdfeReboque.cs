/*
 * Loads the trailer vehicles linked to one manifest from mdfeveicreboque as a list of Reboque
 * objects. It can load every trailer or only one sequence number. Numeric columns are parsed only
 * when their text is not empty, and the owner kind and body kind are filled from the codes read.
 * Each row is a new object added in reader order. Any exception, including a failed number parse,
 * closes the reader, writes to Genericos.log and gives back null instead of a partial list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.OleDb;
using System.Data.Common;
using EmissorMDFe.Entidades;
using System.Windows;

namespace EmissorMDFe.Entidades
{
    public class TmdfeReboque
    {

        /// <summary>
        /// One trailer row. propriedade, tpprop_des and tpcar_des are not columns; they are derived
        /// while the row is read.
        /// </summary>
        public class Reboque
        {
            private int mId_MDFe;
            private int mSeq_VeicReboque;
            private string mCodIntVeic;
            private string mPlaca;
            private string mRenavam;
            private int mTara;
            private int mCapKg;
            private int mCapM3;
            private string mPropriedade;
            private string mCpf_Cnpj;
            private string mNomeProp;
            private string mInscEst;
            private int mRntrc;
            private string mUf;
            private int mTpProp;
            private int mTpCar;
            private string muf_Veic;
            private string mTpPropDes;
            private string mTpCarDes;

            public int idMDFe { get => mId_MDFe; set => mId_MDFe = value; }
            public int seq_veicreboque { get => mSeq_VeicReboque; set => mSeq_VeicReboque = value; }
            public string codintveic { get => mCodIntVeic; set => mCodIntVeic = value; }
            public string placa { get => mPlaca; set => mPlaca = value; }
            public string renavam { get => mRenavam; set => mRenavam = value; }
            public int tara { get => mTara; set => mTara = value; }
            public int capkg { get => mCapKg; set => mCapKg = value; }
            public int capm3 { get => mCapM3; set => mCapM3 = value; }
            public string propriedade { get => mPropriedade; set => mPropriedade = value; }
            public string cpf_cnpj { get => mCpf_Cnpj; set => mCpf_Cnpj = value; }
            public string nomeProp { get => mNomeProp; set => mNomeProp = value; }
            public string inscEst { get => mInscEst; set => mInscEst = value; }
            public int rntrc { get => mRntrc; set => mRntrc = value; }
            public string uf { get => mUf; set => mUf = value; }
            public int tpprop { get => mTpProp; set => mTpProp = value; }
            public int tpcar { get => mTpCar; set => mTpCar = value; }
            public string ufveic { get => muf_Veic; set => muf_Veic = value; }
            public string tpprop_des { get => mTpPropDes; set => mTpPropDes = value; } 
            public string tpcar_des { get => mTpCarDes; set => mTpCarDes = value; } 

        }
        /// <summary>
        /// A piSeq_veicReboque of 0 means no sequence filter, so all trailers of the manifest are
        /// returned. No match gives an empty list, not null.
        /// </summary>
        public static List<Reboque> retornaReboque(int pidMDFe, int piSeq_veicReboque)
        {
            List<Reboque> oReboque = new List<Reboque>();
            string sTipoProp = "";
            string sTipoCar = "";


            string sSql = "select seq_veicreboque, cint, placa, renavam, tara, capkg, capm3, " +
                "cpf_cnpj, xnome, ie, rntrc, uf, tpprop, tpcar, ufveic from mdfeveicreboque where idmdfe = " + pidMDFe;
            // Only a non-zero sequence narrows the query. For example, id 15 and seq 2 add "and
            // seq_veicreboque = 2".
            if(piSeq_veicReboque != 0)
                sSql = sSql + " and seq_veicreboque = " + piSeq_veicReboque;

            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();

            Comando.CommandText = sSql;

            // Declared outside the try so the catch block can still close it after a failure
            // partway through.
            DbDataReader DbDataReader = null;
            try
            {
                DbDataReader = Comando.ExecuteReader();
                while (DbDataReader.Read())
                {
                    // A new object for each row, so the list entries never share state.
                    Reboque Reboque = new Reboque();
 
                    // Reset for each row so a label from the previous trailer cannot carry over
                    // when the current code matches nothing.
                    sTipoProp = "";
                    sTipoCar = "";

                    Reboque.idMDFe = pidMDFe;
                    // An empty value leaves the int at 0. A value that is not an integer makes
                    // Convert.ToInt32 throw, which sends the whole call to the catch and returns
                    // null.
                    if (DbDataReader["seq_veicReboque"].ToString().Trim() != "")
                        Reboque.seq_veicreboque = Convert.ToInt32(DbDataReader["seq_veicreboque"].ToString().Trim());
                    Reboque.codintveic = DbDataReader["cint"].ToString().Trim();
                    Reboque.placa = DbDataReader["placa"].ToString().Trim();
                    Reboque.renavam = DbDataReader["renavam"].ToString().Trim();
                    if (DbDataReader["tara"].ToString().Trim() != "")
                        Reboque.tara = Convert.ToInt32(DbDataReader["tara"].ToString().Trim());
                    if (DbDataReader["capkg"].ToString().Trim() != "")
                        Reboque.capkg = Convert.ToInt32(DbDataReader["capkg"].ToString().Trim());
                    if (DbDataReader["capm3"].ToString().Trim() != "")
                        Reboque.capm3 = Convert.ToInt32(DbDataReader["capm3"].ToString().Trim());
                    Reboque.cpf_cnpj = DbDataReader["cpf_cnpj"].ToString().Trim();
                    // Ownership comes only from whether a CPF/CNPJ is present: any non-empty value
                    // means "Terceiro", and an empty one means "Próprio".
                    if (Reboque.cpf_cnpj.Trim() != "")
                        Reboque.propriedade = "Terceiro";
                    else
                        Reboque.propriedade = "Próprio";

                    Reboque.nomeProp = DbDataReader["xnome"].ToString().Trim();
                    Reboque.inscEst = DbDataReader["ie"].ToString().Trim();
                    // rntrc is kept as an int, so leading zeros in the stored text are not kept.
                    if (DbDataReader["rntrc"].ToString().Trim() != "")
                        Reboque.rntrc = Convert.ToInt32(DbDataReader["rntrc"].ToString().Trim());
                    Reboque.uf = DbDataReader["uf"].ToString().Trim();
                    if (DbDataReader["tpprop"].ToString().Trim() != "")
                        Reboque.tpprop = Convert.ToInt32(DbDataReader["tpprop"].ToString().Trim());
                    if (DbDataReader["tpcar"].ToString().Trim() != "")
                        Reboque.tpcar = Convert.ToInt32(DbDataReader["tpcar"].ToString().Trim());
                    Reboque.ufveic = DbDataReader["ufveic"].ToString().Trim();
                    // tipo de propriedade
                    if (DbDataReader["tpprop"].ToString().Trim() == "0")
                        sTipoProp = "TAC Agregado";
                    else if (DbDataReader["tpprop"].ToString().Trim() == "1")
                        sTipoProp = "TAC Independente";
                    else if (DbDataReader["tpprop"].ToString().Trim() == "2")
                        sTipoProp = "Outros";
                    // The owner-type label compares the trimmed text, so only "0", "1" or "2"
                    // gives a label. Anything else, empty included, leaves "".
                    Reboque.tpprop_des = sTipoProp;
                    // tipo de carroceria
                    if (DbDataReader["tpcar"].ToString().Trim() == "0")
                        sTipoCar = "Não Aplicável";
                    else if (DbDataReader["tpcar"].ToString().Trim() == "1")
                        sTipoCar = "Aberta";
                    else if (DbDataReader["tpcar"].ToString().Trim() == "2")
                        sTipoCar = "Fechada / Baú";
                    else if (DbDataReader["tpcar"].ToString().Trim() == "3")
                        sTipoCar = "Granelera";
                    else if (DbDataReader["tpcar"].ToString().Trim() == "4")
                        sTipoCar = "Porta Container";
                    else if (DbDataReader["tpcar"].ToString().Trim() == "5")
                        sTipoCar = "Sider";
                    // Works the same way for body type: "0" through "5" map to a label, and any
                    // other text gives "".
                    Reboque.tpcar_des = sTipoCar;

                    oReboque.Add(Reboque);
                }
                // Closed on the success path so the shared connection is free again before the
                // list is returned.
                DbDataReader.Close();
                return oReboque;
            }
            catch (Exception ex)
            {
                // Closed here only if the reader was opened and is still open, because
                // ExecuteReader itself may have thrown.
                if (DbDataReader != null && !DbDataReader.IsClosed)
                    DbDataReader.Close();
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("Reboque():" + ex.ToString());
                    Genericos.log.WriteLine("SQL:" + sSql);
                    Genericos.log.Flush();
                }
                // A failure discards the rows already read; callers get null, not a partial list.
                return null;
            }
        }
    }
}
