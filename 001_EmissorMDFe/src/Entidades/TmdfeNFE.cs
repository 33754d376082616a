/*
 * Reads the NF-e links of an MDFe from the mdfenfe table. One method maps every row of a given
 * MDFe id into DadosNFe objects, and the other finds every MDFe row that references a given access
 * key. Both build SQL text and run it on the shared ControleBanco connection. On failure they
 * write the exception and SQL to Genericos.log and return null, or return the rows read so far
 * when no log is set.
 */
using System;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.Data.Common;
using System.Windows.Forms;
using bancodados;

namespace EmissorMDFe.Entidades
{
    public static class Tmdfenfe
    {
        public class DadosNFes
        {
            public int idMDFe { get; set; }
            public int nfeSeq { get; set; }
            public string chnfe { get; set; }
            public string dhemissao { get; set; }
            public string cpf_cnpj_dest { get; set; }
            public string valor { get; set; }
        }

        public static List<DadosNFe> retornaNFes(int pidMDFe)
        {
            // The integer id is joined straight into the text, so 42 gives "... where idmdfe =
            // 42". No row order is requested.
            string sql = "select idMDFe, chnfe, indreentrega, demissao, cpf_cnpj_dest, valor from mdfenfe where idmdfe = " + pidMDFe;

            List<DadosNFe> listaMDFeNFe = new List<DadosNFe>();

            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            comando.CommandText = sql;

            try
            {
                DbDataReader reader = comando.ExecuteReader();
                while (reader.Read())
                {
                    DadosNFe o = new DadosNFe();
                    o.ChaveAcesso = reader["chnfe"].ToString().Trim();
                    // A database null reads as an empty string after ToString, so an empty
                    // indreentrega leaves indReentrega at its default instead of failing
                    // Convert.ToInt32.
                    if (reader["indreentrega"].ToString().Trim() != "")
                        o.indReentrega = Convert.ToInt32(reader["indreentrega"].ToString().Trim());
                    o.Emissao = Genericos.ConvertData(reader["demissao"].ToString().Trim());
                    o.CPFCNPJDestinatario = reader["cpf_cnpj_dest"].ToString().Trim();
                    // Valor is parsed with the current culture's decimal format, and an empty or
                    // unparsable value throws into the catch below.
                    o.Valor = Convert.ToDecimal(reader["valor"].ToString().Trim());
                    listaMDFeNFe.Add(o);
                }
                ///fecha reader
                reader.Close();
                return listaMDFeNFe;
            }
            catch (Exception ex)
            {
                // With a log set, the caller gets null. Without one, it gets the rows read before
                // the failure, possibly an empty list, so null and empty mean different things.
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("retornaNFes() SQL: " + sql);
                    Genericos.log.Flush();
                    return null;
                }
                return listaMDFeNFe;
            }


        }

        public class MDFe_NFe
        {
            public int idMDFe { get; set; }
            public int nfeSeq { get; set; }
            public string chnfe { get; set; }
        }

        public static List<MDFe_NFe> retornaiMDFeComNFe(string chnfe)
        {
            // Null becomes an empty key, and each single quote is doubled so it stays inside the
            // SQL literal: a'b becomes 'a''b'.
            string sql = "select idMDFe, seq_nfe, chnfe from mdfenfe where chnfe = '" + (chnfe ?? "").Replace("'", "''") + "'";

            List<MDFe_NFe> listaMDFeNFe = new List<MDFe_NFe>();

            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            comando.CommandText = sql;

            try
            {
                DbDataReader reader = comando.ExecuteReader();
                while (reader.Read())
                {
                    MDFe_NFe m = new MDFe_NFe();
                    // idMDFe and seq_nfe go through Convert.ToInt32 with no empty check, so a null
                    // in either column sends the read to the catch.
                    m.idMDFe = Convert.ToInt32(reader["idMDFe"].ToString().Trim());
                    m.nfeSeq = Convert.ToInt32(reader["seq_nfe"].ToString().Trim());
                    m.chnfe = reader["chnfe"].ToString().Trim();

                    listaMDFeNFe.Add(m);
                }
                ///fecha reader
                reader.Close();
                return listaMDFeNFe;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("retornaNFes() SQL: " + sql);
                    Genericos.log.Flush();
                    return null;
                }
                return listaMDFeNFe;
            }

        }

    }
}
