/*
 * Records which drivers belong to a manifest and keeps a separate register of driver names keyed
 * by CPF. gravaCondutor adds the manifest-to-CPF link in MDFECONDUTOR only when it is missing,
 * then calls gravaMdfeCondutorCad. That method updates the name when the CPF is already registered
 * and inserts it otherwise. Both existence checks go through Ttabela.TemRegistroTabela, with
 * single quotes in the CPF doubled and a null CPF treated as empty text.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace EmissorMDFe.Entidades
{
    public class TmdfeCondutor
    {
        public static bool TemRegistroMDFECONDUTOR(int idMdfe, string cpf)
        {
            return Ttabela.TemRegistroTabela("select idMdfe from MDFECONDUTOR where idMdfe = " + idMdfe + " and cpf = '" + (cpf ?? "").Replace("'", "''") + "'");
        }

        public static bool TemRegistroMdfeCondutorCad(string cpf)
        {
            return Ttabela.TemRegistroTabela("select cpf from MdfeCondutorCad where  cpf = '" + (cpf ?? "").Replace("'", "''") + "'");
        }

        public static bool gravaCondutor(int idMdfe, string cpf, string nome)
        {

            DbCommand cmd_insert = ControleBanco.retornaConexao.CreateCommand();
            string cmdtext = "INSERT INTO MDFECONDUTOR " +
             " (IDMDFE,   CPF) " +
             " VALUES " +
             " ( " + idMdfe + ", " + Genericos.retSQLString(cpf) + "); ";
           
            try
            {
                // Checking first means repeated calls for the same manifest and CPF leave a single
                // link row.
                if (!TemRegistroMDFECONDUTOR(idMdfe, cpf))
                {
                    cmd_insert.CommandText = cmdtext;
                    cmd_insert.ExecuteNonQuery();
                }

                // Runs even when the link already existed, so the stored name is refreshed on
                // every call. Its own failures are only logged and do not change the true returned
                // here.
                gravaMdfeCondutorCad(cpf, nome);
            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(e.ToString());
                    Genericos.log.WriteLine("SQL:" + cmdtext);
                    Genericos.log.Flush();
                }
   
            return false;
            }
            return true;
        }

        /// <summary>
        /// Upsert of the name by CPF. A null name or CPF is written as empty text, and errors are
        /// swallowed after logging, so callers get no signal of failure.
        /// </summary>
        public static void gravaMdfeCondutorCad(string cpf, string nome)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            string cmdtext = "";
            string cpfSql = (cpf ?? "").Replace("'", "''");
            string nomeSql = (nome ?? "").Replace("'", "''");
            // Choosing update or insert from a prior lookup keeps one register row per CPF.
            if (TemRegistroMdfeCondutorCad(cpf))
            {
                cmdtext = "update MdfeCondutorCad set  xNome = '" + nomeSql + "' where cpf = '" + cpfSql + "'";
            }
            else
            {
                cmdtext = "insert into MdfeCondutorCad (cpf, xNome) values ('" + cpfSql + "','" + nomeSql + "')";
            }

            cmd.CommandText = cmdtext;
                


            try
            {
                // executa
                cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine("Erro Insert MDFECONDUTORCAD:" + e.ToString());
                    Genericos.log.Flush();
                }
            }
        }

    }
}
