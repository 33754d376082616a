/*
 * Saves the details of a payment event in mdfeevPagto, one row per event id. GravaPagamento
 * escapes the four text fields, checks whether the event already has a row, and updates it or
 * inserts a new one. A repeated call therefore overwrites the stored values.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
    public class TmdfeEvPagamento
    {
        public static bool TemRegistroMdfeEvPagamento(int pidEvento)
        {
            return Ttabela.TemRegistroTabela("select idEvento from mdfeevPagto where idEvento = " + pidEvento);
        }

        public static bool GravaPagamento(int pidEvento, string descEvento, string nProt, string qtdViagens, string nroViagem)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            string cmdtext = "";
            // Reassigning the parameters means every field, including qtdViagens and nroViagem, is
            // written as a quoted string with doubled quotes. Null inputs become empty text.
            descEvento = (descEvento ?? "").Replace("'", "''");
            nProt = (nProt ?? "").Replace("'", "''");
            qtdViagens = (qtdViagens ?? "").Replace("'", "''");
            nroViagem = (nroViagem ?? "").Replace("'", "''");
            // The existence check decides between update and insert, which keeps a single row per
            // event.
            if (TemRegistroMdfeEvPagamento(pidEvento))
            {
                cmdtext = "update mdfeevPagto set  descEvento = '" + descEvento + "',  nProt = '" + nProt + "', qtdViagens = '" +
                    qtdViagens + "', nroViagem = '" + nroViagem +  "' where idEvento = " + pidEvento;
            }
            else
            {
                cmdtext = "insert into mdfeevPagto (idevento, descEvento, nProt, qtdViagens, nroViagem) values (" + pidEvento +
                     ",'" + descEvento + "','" + nProt + "','" + qtdViagens + "','" + nroViagem + "')";
            }

            try
            {
                // executa
                cmd.CommandText = cmdtext;
                cmd.ExecuteNonQuery();
                return true;

            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("GravaEvPagamento() SQL: " + cmdtext);
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.Flush();
                }
                return false;

            }


        }
    }

}
