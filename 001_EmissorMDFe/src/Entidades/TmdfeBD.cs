/*
 * Checks at startup that the database matches the version the program expects, and moves a
 * database with a lower recorded version forward step by step. versaoBD reads the highest version
 * in mdfebd through ExisteTabelaBD. It then calls the ExecutaAtualizacao steps in the order 1, 3,
 * 4, 5, passing the version reached so far, and each step that returns true is followed by
 * FinalizaAtualizacaoBD writing a version row. Step 1 opens a transaction on the shared static
 * command dbCommandDMS and reloads the status tables mdfestatus and mdfestasef; steps 3 to 5 only
 * check that a table can be queried. versaoBD commits that transaction once at the end, while
 * ExecutaAtualizacao1 and FinalizaAtualizacaoBD roll it back on failure.
 */
using System;

using System.Data.OracleClient;
using System.Data;
using System.Data.Common;


namespace EmissorMDFe.Entidades
{
    /// <summary>
    /// All members are static, so the shared command and transaction are the same for every caller
    /// in the process. The helpers that use dbCommandDMS overwrite its CommandText before each run
    /// and are meant to be called one at a time.
    /// </summary>
    public class TmdfeBD
    {
        /// <summary>
        /// Returns true when the database version can serve program version piVersao, otherwise
        /// false with a message in msgErro. A database below piVersao is upgraded first. A database
        /// at or above piVersao only gets a table check, and only when piVersao is 3, 4 or 5. Most
        /// messages are appended to msgErro with +=. The missing-mdfebd case and a failed status
        /// reload in step 1 replace its contents instead.
        /// </summary>
        public static bool versaoBD(int piVersao, ref string msgErro)
        {
            // Stays 0 when mdfebd has no rows, so an empty version table is handled like version 0
            // and goes through every upgrade step.
            int idbd = 0;
            // False here means the max query itself threw, for example because mdfebd does not
            // exist or cannot be read. A table that exists but is empty still counts as found.
            if (ExisteTabelaBD(ref idbd))
            {
                // Upgrade path. The steps are not bounded by piVersao, and each one runs while
                // idbd is below its own number. Example: database at 1 and piVersao 5. Step 1 is
                // skipped, and steps 3, 4 and 5 each check their table. When those tables exist,
                // version rows 3, 4 and 5 are written and idbd ends at 5.
                if (!idbd.Equals(piVersao) && idbd < piVersao)
                {
                    //Executa atualização da base.
                    if (ExecutaAtualizacao1(idbd,ref msgErro))
                    {
                        //finaliza atualização.
                        FinalizaAtualizacaoBD(1,ref msgErro);
                        // idbd moves to 1 whatever FinalizaAtualizacaoBD returned, so a failed
                        // version insert shows up only as text appended to msgErro.
                        idbd = 1;
                    }
                    // There is no step 2, so a database at 1 goes straight to the version 3 check
                    // and version row 2 is never written here. This step runs even when the one
                    // before it returned false, because it compares only against idbd.
                    if (ExecutaAtualizacao3(idbd, ref msgErro))
                    {
                        //finaliza atualização.
                        FinalizaAtualizacaoBD(3, ref msgErro);
                        idbd = 3;
                    }
                    if (ExecutaAtualizacao4(idbd, ref msgErro))
                    {
                        //finaliza atualização.
                        FinalizaAtualizacaoBD(4, ref msgErro);
                        idbd = 4;
                    }
                    if (ExecutaAtualizacao5(idbd, ref msgErro))
                    {
                        //finaliza atualização.
                        FinalizaAtualizacaoBD(5, ref msgErro);
                        idbd = 5;
                    }

                    // The one commit covers everything done on dbCommandDMS since
                    // ExecutaAtualizacao1 opened the transaction: the table reloads and the
                    // version rows. transacao is only assigned in ExecutaAtualizacao1; once rolled
                    // back it has no connection and there is nothing to commit.
                    if (transacao != null)
                    {
                        if (transacao.Connection != null && transacao.Connection.State == ConnectionState.Open)
                        {
                            transacao.Commit();
                        }
                    }

                    // The result depends only on the version finally reached. Example: piVersao 5
                    // with mdfepagfrete missing stops idbd at 4, and the message then carries both
                    // numbers. Example: a database starting below 2 can never match piVersao 2,
                    // since no step leaves idbd at 2.
                    if (!piVersao.Equals(idbd))
                    {
                        msgErro += "Versão do Sistema incompatível com a versão do BD.\nVersão Sistema: " + piVersao + "  -  versão BD: " + idbd + ".";
                        return false;
                    }
                }
                else
                {
                    // The database is already at or above piVersao, so no version row is written
                    // and no transaction is opened. For piVersao 3, 4 or 5, the table introduced
                    // by that step must be readable. Any other piVersao passes with no check at
                    // all.
                    if (piVersao == 3)
                    {
                        if (!ExisteTabela("mdfelacunidcarganfe"))
                        {
                            msgErro += "Versão do Sistema incompatível com a versão do BD.\nVerifique atualização do BD: criação da tabela mdfelacunidcarganfe.";
                            return false;
                        }
                    }
                    else if (piVersao == 4)
                    {
                        if (!ExisteTabela("mdfesegurocarga"))
                        {
                            msgErro += "Versão do Sistema incompatível com a versão do BD.\nVerifique atualização do BD: criação da tabela mdfesegurocarga.";
                            return false;
                        }
                    }
                    else if (piVersao == 5)
                    {
                        if (!ExisteTabela("mdfepagfrete"))
                        {
                            msgErro += "Versão do Sistema incompatível com a versão do BD.\nVerifique atualização do BD: criação da tabela mdfepagfrete.";
                            return false;
                        }
                    }
                }
                // Also reached after an upgrade that ended exactly at piVersao, and when the
                // database records a higher version than the program.
                return true;
            }
            else
            {
                // Plain assignment here discards any text the caller had already put in msgErro.
                msgErro = "Tabela MDFEBD não encontrada na base de dados!\nRealizar a atualização de base de dados para entrar no Sistema!";
                return false;
            }
        }

        /// <summary>
        /// Single command shared by the helpers below, created once when the class is first used,
        /// from ControleBanco.retornaConexao. After ExecutaAtualizacao1 sets its Transaction, the
        /// table checks, deletes and inserts sent through it all run under that transaction. Each
        /// helper sets CommandText just before executing, so no query is kept between calls.
        /// </summary>
        private static DbCommand dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();

        /// <summary>
        /// Set only by ExecutaAtualizacao1. Commit in versaoBD and Rollback in ExecutaAtualizacao1
        /// and FinalizaAtualizacaoBD act on it.
        /// </summary>
        private static DbTransaction transacao;

        #region BD 0 para 1

        //versão 1
        private static bool ExecutaAtualizacao1(int piVersaoBD, ref string psErro)
        {
            // Runs only when the recorded version is below 1. A false return means either that
            // there was nothing to do or that the reload failed. In both cases versaoBD writes no
            // version row 1 and idbd stays as it was.
            if (piVersaoBD >= 1)
                return false;

            bool lbRetorno = true;
            //inicia transação.
            transacao = dbCommandDMS.Connection.BeginTransaction();
            // Assigning the transaction to the shared command makes every later statement sent
            // through dbCommandDMS run under it until versaoBD commits. That includes the version
            // rows and the table checks of later steps.
            dbCommandDMS.Transaction = transacao;//associa transação ao objeto dbCmD.

            //carrega tabela mdfestatus
            limpaTabela("mdfestatus");

            // Both tables are emptied before the reload, so running the step again does not leave
            // rows from an earlier load beside the new ones. limpaTabela has no catch, so an
            // exception from either delete is not handled here and propagates out of versaoBD.
            limpaTabela("mdfeStaSef");


            // Status rows go in first. The SEFAZ rows inserted next carry these same status ids in
            // their idstatus column.
            if (!incluiStatusPadrao())
            {
                psErro = "Erro na inclusão dos Status tabela: mdfestatus!\n";
                lbRetorno = false;
            }

            // Runs even when the status insert failed, so both messages can pile up. The status
            // error replaces psErro, and this one appends to it.
            if (!incluiStasefDescricao())
            {
                psErro += "Erro na inclusão dos Status da SEFAZ tabela: mdfestasef!\n";
                lbRetorno = false;
            }

            // Any non-blank psErro counts as failure. That includes text the caller already had in
            // msgErro when versaoBD was called, even if both loads succeeded.
            if (!psErro.Trim().Equals(""))
            {
                psErro += "Versão da base esta desatualizada e não foi possível realizar a atualização correta da base!";
                lbRetorno = false;
            }

            // A failed step undoes its deletes and partial inserts, so the status tables stay as
            // they were.
            if (!lbRetorno)
                transacao.Rollback();

            // True means both tables were reloaded inside the still-open transaction. Nothing
            // becomes permanent until versaoBD commits.
            return lbRetorno;
        }
        #endregion

        #region BD 2 para 3
        //versão 3
        private static bool ExecutaAtualizacao3(int piVersaoBD, ref string psErro)
        {
            // Below 3, this step changes nothing in the schema and only confirms that
            // mdfelacunidcarganfe can be queried.
            if (piVersaoBD >= 3)
                return false;

            // True makes versaoBD write version row 3 and set idbd to 3. False leaves idbd
            // unchanged, and the steps after this one still run against that value. As a result,
            // version 4 can be recorded even when version 3 was not.
            return ExisteTabela("mdfelacunidcarganfe");
        }
        #endregion

        #region BD 3 para 4
        //versão 4
        private static bool ExecutaAtualizacao4(int piVersaoBD, ref string psErro)
        {
            // Same pattern as step 3: no schema change, only a readability check on the table for
            // version 4.
            if (piVersaoBD >= 4)
                return false;

            // The query runs through dbCommandDMS, so after step 1 it is sent under the open
            // transaction.
            return ExisteTabela("mdfesegurocarga");
        }
        #endregion

        #region BD 4 para 5
        //versão 5
        private static bool ExecutaAtualizacao5(int piVersaoBD, ref string psErro)
        {
            // Last step of the chain. When its table check succeeds, versaoBD ends with idbd at 5.
            if (piVersaoBD >= 5)
                return false;

            // A missing mdfepagfrete leaves idbd at whatever the earlier steps reached.
            return ExisteTabela("mdfepagfrete");
        }
        #endregion

      
        /// <summary>
        /// Reads the highest recorded version into pidbd and returns whether the query ran. A
        /// successful query on an empty table yields 0. A query error returns false and leaves
        /// pidbd as it was passed in.
        /// </summary>
        public static bool ExisteTabelaBD(ref int pidbd)
        {
            string lsSql = "select max(idbd) as UltimaVersao from mdfebd ";
            // Uses its own command rather than dbCommandDMS. It therefore carries no Transaction
            // from the shared command and does not overwrite that command's text.
            DbCommand dCmD = ControleBanco.retornaConexao.CreateCommand();
            dCmD.CommandText = lsSql;
            try
            {

                DbDataReader dr = dCmD.ExecuteReader();
                if (dr.Read())
                {
                    // MAX over no rows returns NULL, which ToString turns into an empty string.
                    // TryParse then fails and pidbd becomes 0. Example: rows with idbd 1, 3 and 4
                    // give 4.
                    if (!int.TryParse(dr["UltimaVersao"].ToString().Trim(), out pidbd))
                        pidbd = 0;
                }
                dr.Close();
                // The single aggregate row has been read. True is returned whether or not the
                // table held any versions.
                return true;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("TmdfeBD.ExisteTabelaBD() SQL: " + lsSql);
                    Genericos.log.Flush();
                }
                // Any failure, including a missing mdfebd, ends up here. versaoBD then reports the
                // table as not found and replaces msgErro.
                return false;
            }
        }

        /// <summary>
        /// Reports whether a table can be queried, by running a select on it through dbCommandDMS
        /// and closing the reader without reading rows. Any exception gives false, not only a
        /// missing table: a connection or permission error does too. The exception is written to
        /// the log when Genericos.log is set.
        /// </summary>
        public static bool ExisteTabela(string psTabela)
        {
            // psTabela is placed unquoted into the SQL text, and the callers in this class pass
            // fixed table names.
            string lsSql = "select * from " + psTabela;
            dbCommandDMS.CommandText = lsSql;
            try
            {

                // The reader is closed right away, so success only shows that the statement ran.
                // Row count plays no part.
                DbDataReader dr = dbCommandDMS.ExecuteReader();
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("TmdfeBD.ExisteTabela(): " + lsSql);
                    Genericos.log.Flush();
                }
                return false;
            }
        }

        /// <summary>
        /// Writes a row recording version pIdbd with the current date and hour, each turned into an
        /// integer through Genericos.ConvertData and Genericos.ConverteHora. The insert runs on
        /// dbCommandDMS, so after step 1 it joins the open transaction and is kept only once
        /// versaoBD commits. No existing row with the same idbd is checked for.
        /// </summary>
        public static bool FinalizaAtualizacaoBD(int pIdbd,ref string psErro)
        {
            //atualizando versão do BD
            int dataAtualizacao = Convert.ToInt32(Genericos.ConvertData(DateTime.Now.ToString("dd/MM/yyyy")));
            // This value and the date above are computed outside the try block. An error in either
            // conversion is not logged here and does not trigger the rollback below.
            int horaAtualizacao = Convert.ToInt32(Genericos.ConverteHora(DateTime.Now.ToString("HH:mm:ss")));
            // Both values go into the statement as bare numbers, and the only text involved is the
            // fixed column list.
            string lsSql = "insert into mdfeBD (idbd, datualizacao, hatualizacao)  " +
                    "values ( " + pIdbd + ", " + dataAtualizacao + ", " + horaAtualizacao + " )";
            dbCommandDMS.CommandText = lsSql;

            try
            {
                dbCommandDMS.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("TmdfeBD.GravaChaveInsert() SQL: " + lsSql);
                    Genericos.log.Flush();
                }
                // Rolling back undoes everything in the transaction, including the status tables
                // just reloaded, not only this insert. With no transaction open (the database was
                // already at version 1, or it was rolled back before) there is nothing to undo.
                if (transacao != null && transacao.Connection != null)
                    transacao.Rollback();
                // Appended, so this text follows any earlier messages. versaoBD ignores the false
                // return and still advances idbd.
                psErro += "Tabela mdfeBD não encontrada na base de dados!\nRealizar a atualização de base de dados para entrar no Sistema!";
                return false;
            }
        }

        /// <summary>
        /// Rewrites the date and hour of every mdfeBD row whose idbd equals pIdbd. The values come
        /// from the caller, not from the clock. Errors are logged and swallowed, so the caller gets
        /// no sign of failure. The update runs on dbCommandDMS and shares that command's
        /// Transaction whenever one is set.
        /// </summary>
        public static void UpdateMdfeBD(int pIdbd, int pDatAtuaizacao, int pHoraAtualizacao)
        {
            string lsSql = "update mdfeBD set datualizacao = "+pDatAtuaizacao+", hatualizacao = "+pHoraAtualizacao+" "+
                    "where idbd = "+pIdbd;
            dbCommandDMS.CommandText = lsSql;
            try
            {
                dbCommandDMS.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("TmdfeBD.UpdateMdfeBD() SQL: " + lsSql);
                    Genericos.log.Flush();
                }
            }
        }

        /// <summary>
        /// Inserts one mdfestatus row. Single quotes in the description are doubled for the SQL
        /// literal, so O'X is sent as 'O''X', and a null description is stored as an empty string.
        /// The id goes in as a number. Exceptions are not caught here; they reach
        /// incluiStatusPadrao.
        /// </summary>
        public static void Insertstatus(int pIdstatus, string pDescricao)
        {
            string lsSql = "insert into mdfestatus (idstatus, descricao)  " +
                    "values ( " + pIdstatus + ", '" + (pDescricao ?? "").Replace("'", "''") + "' )";
            dbCommandDMS.CommandText = lsSql;
            // Runs on the shared command, so during step 1 the insert is undone if transacao is
            // rolled back.
            dbCommandDMS.ExecuteNonQuery();
        }

        /// <summary>
        /// Loads the fixed list of local statuses and returns false at the first insert that
        /// throws. Rows inserted before the failure stay until the transaction is rolled back,
        /// which ExecutaAtualizacao1 does when this returns false.
        /// </summary>
        public static bool incluiStatusPadrao()
        {
            try
            {
                Insertstatus(1, "Pendente");
                Insertstatus(2, "Enviado");
                Insertstatus(3, "Encerrado");
                Insertstatus(4, "Autorizado");
                Insertstatus(5, "Cancelado");
                // There is no id 6 in this list; the ids are 1 to 5 and 7.
                Insertstatus(7, "Rejeitado");
                return true;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("TmdfeStatus.IincluiStatusPadraos(): Erro na inclusão dos Status");
                    Genericos.log.Flush();
                }
                return false;
            }
        }

        /// <summary>
        /// Loads the mapping from each SEFAZ return code (first argument) to a local status id
        /// (second), together with its description text. The status ids match those inserted by
        /// incluiStatusPadrao: 4 for the authorization code and 5 for cancellation. The
        /// file-received and processing codes get 2, closing gets 3, and rejections get 7. Like
        /// incluiStatusPadrao, it stops at the first insert that throws and returns false.
        /// </summary>
        public static bool incluiStasefDescricao()
        {
            try
            {
                // Each call inserts a single row, so a duplicate code in this list would make its
                // insert the point where the load can fail.
                InsertStasef(100, 4, "Autorizado o uso do MDF-e");
                InsertStasef(101, 5, "Cancelamento de MDF-e homologado");
                // Codes 103 to 105 all map to status 2, the same id incluiStatusPadrao gives
                // Enviado.
                InsertStasef(103, 2, "Arquivo recebido com sucesso");
                InsertStasef(104, 2, "Arquivo processado");
                InsertStasef(105, 2, "Arquivo em processamento");
                // Status 0 marks codes that have no matching mdfestatus row, since
                // incluiStatusPadrao inserts no id 0.
                InsertStasef(106, 0, "Arquivo não localizado");
                InsertStasef(107, 0, "Serviço em Operação");
                InsertStasef(108, 0, "Serviço Paralisado Momentaneamente (curto prazo)");
                InsertStasef(109, 0, "Serviço Paralisado sem Previsão");
                InsertStasef(111, 0, "Consulta Não Encerrados localizou MDF-e nessa situação");
                InsertStasef(112, 0, "Consulta Não Encerrados não localizou MDF-e nessa situação");
                InsertStasef(113, 0, "Cadastro de Transportador atualizado");
                InsertStasef(114, 0, "Cadastro de Frota atualizado");
                // The closing code maps to status 3, the id incluiStatusPadrao gives Encerrado.
                InsertStasef(132, 3, "Encerramento de MDF-e homologado");
                InsertStasef(134, 0, "Evento registrado com alerta para situação");
                InsertStasef(135, 0, "Evento registrado e vinculado a MDF-e");
                InsertStasef(136, 0, "Evento registrado, mas não vinculado a MDF-e");
                InsertStasef(137, 0, "Nenhum documento localizado");
                InsertStasef(138, 0, "Documento localizado");
                // From here on, the rejection codes map to status 7, the id incluiStatusPadrao
                // gives Rejeitado.
                InsertStasef(203, 7, "Rejeição: Emissor não habilitado para emissão do MDF-e");
                // Bracketed parts such as nProt and dhAut are kept as literal text in the
                // description, and the tab character is stored along with it.
                InsertStasef(204, 7, "Rejeição: Duplicidade de MDF-e\t[nProt:999999999999999][dhAut: AAAA-MM-DDTHH:MM:SS TZD].");
                InsertStasef(207, 7, "Rejeição: CNPJ do emitente inválido");
                InsertStasef(209, 7, "Rejeição: IE do emitente inválida");
                InsertStasef(212, 7, "Rejeição: Data/hora de emissão MDF-e posterior a data/hora de recebimento");
                InsertStasef(213, 7, "Rejeição: CNPJ-Base do Emitente difere do CNPJ-Base do Certificado Digital");
                InsertStasef(214, 7, "Rejeição: Tamanho da mensagem excedeu o limite estabelecido");
                InsertStasef(215, 7, "Rejeição: Falha no schema XML");
                InsertStasef(216, 7, "Rejeição: Chave de Acesso difere da cadastrada");
                InsertStasef(217, 7, "Rejeição: MDF-e não consta na base de dados da SEFAZ");
                InsertStasef(218, 7, "Rejeição: MDF-e já está cancelado na base de dados da SEFAZ. [nProt:999999999999999][dhCanc: AAAA-MM-DDTHH:MM:SS TZD].");
                InsertStasef(219, 7, "Rejeição: Circulação do MDF-e verificada");
                InsertStasef(220, 7, "Rejeição: MDF-e autorizado há mais de 24 horas");
                InsertStasef(222, 7, "Rejeição: Protocolo de Autorização de Uso difere do cadastrado");
                InsertStasef(223, 7, "Rejeição: CNPJ do transmissor do arquivo difere do CNPJ do transmissor da consulta");
                InsertStasef(225, 7, "Rejeição: Falha no Schema XML do MDF-e");
                InsertStasef(226, 7, "Rejeição: Código da UF do Emitente diverge da UF autorizadora");
                InsertStasef(227, 7, "Rejeição: Erro na composição do Campo ID");
                InsertStasef(229, 7, "Rejeição: IE do emitente não informada");
                InsertStasef(230, 7, "Rejeição: IE do emitente não cadastrada");
                InsertStasef(231, 7, "Rejeição: IE do emitente não vinculada ao CNPJ");
                InsertStasef(236, 7, "Rejeição: Chave de Acesso com dígito verificador inválido");
                InsertStasef(238, 7, "Rejeição: Cabeçalho - Versão do arquivo XML superior a Versão vigente");
                InsertStasef(239, 7, "Rejeição: Cabeçalho - Versão do arquivo XML não suportada");
                InsertStasef(242, 7, "Rejeição: Elemento mdfeCabecMsg inexistente no SOAP Header");
                InsertStasef(243, 7, "Rejeição: XML Mal Formado");
                InsertStasef(247, 7, "Rejeição: Sigla da UF do Emitente diverge da UF autorizadora");
                InsertStasef(248, 7, "Rejeição: UF do Recibo diverge da UF autorizadora");
                InsertStasef(249, 7, "Rejeição: UF da Chave de Acesso diverge da UF autorizadora");
                InsertStasef(250, 7, "Rejeição: UF diverge da UF autorizadora");
                InsertStasef(252, 7, "Rejeição: Ambiente informado diverge do Ambiente de recebimento");
                InsertStasef(253, 7, "Rejeição: Digito Verificador da chave de acesso composta inválido");
                InsertStasef(280, 7, "Rejeição: Certificado Transmissor inválido");
                InsertStasef(281, 7, "Rejeição: Certificado Transmissor Data Validade");
                InsertStasef(282, 7, "Rejeição: Certificado Transmissor sem CNPJ");
                InsertStasef(283, 7, "Rejeição: Certificado Transmissor - erro Cadeia de Certificação");
                InsertStasef(284, 7, "Rejeição: Certificado Transmissor revogado");
                InsertStasef(285, 7, "Rejeição: Certificado Transmissor difere ICP-Brasil");
                InsertStasef(286, 7, "Rejeição: Certificado Transmissor erro no acesso a LCR");
                InsertStasef(287, 7, "Rejeição: Certificado Transmissor sem CNPJ ou CPF");
                InsertStasef(290, 7, "Rejeição: Certificado Assinatura inválido");
                InsertStasef(291, 7, "Rejeição: Certificado Assinatura Data Validade");
                InsertStasef(292, 7, "Rejeição: Certificado Assinatura sem CNPJ");
                InsertStasef(293, 7, "Rejeição: Certificado Assinatura - erro Cadeia de Certificação");
                InsertStasef(294, 7, "Rejeição: Certificado Assinatura revogado");
                InsertStasef(295, 7, "Rejeição: Certificado Assinatura difere ICP-Brasil");
                InsertStasef(296, 7, "Rejeição: Certificado Assinatura erro no acesso a LCR");
                InsertStasef(297, 7, "Rejeição: Assinatura difere do calculado");
                InsertStasef(298, 7, "Rejeição: Assinatura difere do padrão do Projeto");
                InsertStasef(299, 7, "Rejeição: XML da área de cabeçalho com codificação diferente de UTF-8");
                InsertStasef(402, 7, "Rejeição: XML da área de dados com codificação diferente de UTF-8");
                InsertStasef(404, 7, "Rejeição: Uso de prefixo de namespace não permitido");
                InsertStasef(405, 7, "Rejeição: Município de Carregamento inexistente");
                InsertStasef(406, 7, "Rejeição: Município de Descarregamento inexistente");
                InsertStasef(407, 7, "Rejeição: Código de Município diverge da UF do Emitente do MDF-e");
                InsertStasef(408, 7, "Rejeição: Município do Emitente inexistente");
                InsertStasef(409, 7, "Rejeição: Campo cUF inexistente no elemento mdfeCabecMsg do SOAP Header");
                InsertStasef(410, 7, "Rejeição: UF informada no campo cUF não é atendida pelo WebService");
                InsertStasef(411, 7, "Rejeição: Campo versaoDados inexistente no elemento mdfeCabecMsg do SOAP Header");
                InsertStasef(412, 7, "Rejeição: Data do registro superior a data atual");
                InsertStasef(413, 7, "Rejeição: Duplicidade de RNTRC");
                InsertStasef(414, 7, "Rejeição: CNPJ do transportador inválido");
                InsertStasef(415, 7, "Rejeição: CNPJ associado a outro RNTRC em situação ativo");
                InsertStasef(416, 7, "Rejeição: CPF do transportador autônomo inválido");
                InsertStasef(417, 7, "Rejeição: CPF associado a outro RNTRC em situação ativo");
                InsertStasef(418, 7, "Rejeição: CPF não pode ser informado para categoria diferente de TAC");
                InsertStasef(419, 7, "Rejeição: CNPJ não pode ser informado para categoria TAC");
                InsertStasef(420, 7, "Rejeição: RNTRC inexistente na base de dados do MDF-e");
                InsertStasef(421, 7, "Rejeição: RNTRC já está desativado na base do MDF-e");
                InsertStasef(422, 7, "Rejeição: RNTRC já está em situação Ativo na base do MDF-e");
                InsertStasef(423, 7, "Rejeição: RNTRC Inativo na base do MDF-e");
                InsertStasef(424, 7, "Rejeição: Placa informada já associada a outro RNTRC ativo [RNTRC: 99999999][Placa:AAA9999]");
                InsertStasef(425, 7, "Rejeição: Duplicidade de veículo [Placa:AAA9999]");
                InsertStasef(426, 7, "Rejeição: Placa informada para exclusão não existe associada ao RNTRC informado [Placa:AAA9999]");
                InsertStasef(454, 7, "Rejeição: Tipo de Transportador para Carga Própria e Proprietário do veículo diferente do emitente deve ser TAC");
                InsertStasef(456, 7, "Rejeição: Código de Município diverge da UF de Carregamento do MDF-e");
                InsertStasef(457, 7, "Rejeição: Tipo de Transportador deve ser diferente de TAC");
                InsertStasef(458, 7, "Rejeição: Tipo de Transportador não deve ser informado para Emitente de Carga Própria proprietário\tdo veículo");
                InsertStasef(459, 7, "Rejeição: Documento autorizado ao XML duplicado no MDF-e");
                InsertStasef(460, 7, "Rejeição: Consulta a uma Chave de Acesso muito antiga");
                InsertStasef(461, 7, "Rejeição: Município de encerramento inválido para encerramento em território nacional");
                InsertStasef(462, 7, "Rejeição: Existe MDF-e não encerrado há mais de 5 dias para placa com até 2 UF de percurso informadas [chMDFe: 99999999999999999999999999999999999999999999][nProt:999999999999999]");
                InsertStasef(473, 7, "Rejeição: Tipo Autorizador do Recibo diverge do Órgão Autorizador");
                InsertStasef(489, 7, "Rejeição: CNPJ informado inválido (DV ou zeros)");
                InsertStasef(490, 7, "Rejeição: CPF informado inválido (DV ou zeros)");
                InsertStasef(491, 7, "Rejeição: CNPJ-Base consultado difere do CNPJ-Base do Certificado Digital");
                InsertStasef(492, 7, "Rejeição: CPF consultado difere do CPF do Certificado Digital");
                InsertStasef(493, 7, "Rejeição: Número do NSU informado superior ao maior NSU da base de dados do Ambiente Nacional");
                InsertStasef(539, 7, "Rejeição: Duplicidade de MDF-e, com diferença na Chave de Acesso [chMDFe: 99999999999999999999999999999999999999999999] [nProt:999999999999999] [dhAut: AAAA-MM-DDTHH:MM:SS TZD].");
                InsertStasef(577, 7, "Rejeição: Duplicidade de condutor");
                InsertStasef(578, 7, "Rejeição: Informações dos tomadores é obrigatória para esta operação");
                InsertStasef(579, 7, "Rejeição: Versão informada para o modal não suportada");
                InsertStasef(580, 7, "Rejeição: Falha no Schema XML específico para o modal");
                InsertStasef(588, 7, "Rejeição: Chave de acesso de CT-e inválida (UF inválida)");
                InsertStasef(589, 7, "Rejeição: Chave de acesso de NF-e inválida (UF inválida)");
                InsertStasef(590, 7, "Rejeição: Chave de acesso de MDF-e inválida (UF inválida)");
                InsertStasef(591, 7, "Rejeição: Chave de acesso inválida (UF inválida)");
                InsertStasef(592, 7, "Rejeição: Chave de acesso inválida (Ano < 2012 ou Ano maior que Ano corrente)");
                InsertStasef(593, 7, "Rejeição: Chave de acesso inválida (Mês = 0 ou Mês > 12)");
                InsertStasef(594, 7, "Rejeição: Chave de acesso inválida (CNPJ zerado ou digito inválido)");
                InsertStasef(595, 7, "Rejeição: Chave de acesso inválida (modelo diferente de 58)");
                InsertStasef(596, 7, "Rejeição: Chave de acesso inválida (número MDFe = 0)");
                InsertStasef(597, 7, "Rejeição: Chave de acesso inválida (tipo de emissão inválido)");
                InsertStasef(598, 7, "Rejeição: Usar somente o namespace padrão do MDF-e");
                InsertStasef(599, 7, "Rejeição: Não é permitida a presença de caracteres de edição no início/fim da mensagem ou entre as tags da mensagem");
                InsertStasef(600, 7, "Rejeição: Chave de Acesso difere da existente em BD");
                InsertStasef(601, 7, "Rejeição: Chave de acesso do CT-e informado inválida");
                InsertStasef(602, 7, "Rejeição: Segundo Código de Barras deve ser informado para CT-e em contingência FS-DA");
                InsertStasef(603, 7, "Rejeição: Segundo Código de Barras não deve ser informado para CT-e com este tipo de emissão");
                InsertStasef(604, 7, "Rejeição: Chave de acesso da NF-e informada inválida");
                InsertStasef(605, 7, "Rejeição: NF-e emitida por empresa diferente da empresa emitente do MDF-e");
                InsertStasef(606, 7, "Rejeição: Segundo Código de Barras deve ser informado para NF-e em contingência (FS-DA e FSIA)");
                InsertStasef(607, 7, "Rejeição: Segundo Código de Barras não deve ser informado para NF-e com este tipo de emissão");
                InsertStasef(609, 7, "Rejeição: MDF-e já está encerrado na base de dados da SEFAZ [nProt:999999999999999][dhEnc: AAAA-MM-DDTHH:MM:SS TZD].");
                InsertStasef(610, 7, "Rejeição: Existe MDF-e não encerrado para esta placa, UF carregamento e UF descarregamento em data de emissão diferente. [chMDFe: 99999999999999999999999999999999999999999999][nProt:999999999999999]");
                InsertStasef(612, 7, "Rejeição: Código de Município diverge da UF de descarregamento do MDF-e");
                InsertStasef(613, 7, "Rejeição: Código de Município de encerramento: dígito inválido");
                InsertStasef(614, 7, "Rejeição: Código de Município diverge da UF de encerramento do MDF-e");
                InsertStasef(615, 7, "Rejeição: Data de encerramento anterior à data de autorização do MDF-e");
                InsertStasef(616, 7, "Rejeição: Nenhum grupo de documentos foi informado (CT-e, CT, NF-e, MDF-e) Retornar Município de Descarregamento sem DFe vinculado");
                InsertStasef(617, 7, "Rejeição: Chave de acesso de CT-e inválida (Ano < 2009 ou Ano maior que Ano corrente)");
                InsertStasef(618, 7, "Rejeição: Chave de acesso de CT-e inválida (Mês = 0 ou Mês > 12)");
                InsertStasef(619, 7, "Rejeição: Chave de acesso de CT-e inválida (CNPJ zerado ou digito inválido)");
                InsertStasef(620, 7, "Rejeição: Chave de acesso de CT-e inválida (modelo diferente de 57)");
                InsertStasef(621, 7, "Rejeição: Chave de acesso de CT-e inválida (número CT = 0)");
                InsertStasef(622, 7, "Rejeição: Chave de acesso de NF-e inválida (Ano < 2005 ou Ano maior que Ano corrente)");
                InsertStasef(623, 7, "Rejeição: Chave de acesso de NF-e inválida (Mês = 0 ou Mês > 12)");
                InsertStasef(624, 7, "Rejeição: Chave de acesso de NF-e inválida (CNPJ zerado ou digito inválido)");
                InsertStasef(625, 7, "Rejeição: Chave de acesso de NF-e inválida (modelo diferente de 55)");
                InsertStasef(626, 7, "Rejeição: Chave de acesso de NF-e inválida (número NF = 0)");
                InsertStasef(627, 7, "Rejeição: CNPJ do autor do evento inválido");
                InsertStasef(628, 7, "Rejeição: Erro Atributo ID do evento não corresponde à concatenação dos campos (ID + tpEvento + chMDFe + nSeqEvento)");
                InsertStasef(629, 7, "Rejeição: O tpEvento informado inválido");
                InsertStasef(630, 7, "Rejeição: Falha no Schema XML específico para o evento");
                InsertStasef(631, 7, "Rejeição: Duplicidade de evento [nProt:999999999999999][dhRegEvento: AAAA-MM-DDTHH:MM:SS TZD]");
                InsertStasef(632, 7, "Rejeição: O autor do evento diverge do emissor do MDF-e");
                InsertStasef(633, 7, "Rejeição: O autor do evento não é um órgão autorizado a gerar o evento");
                InsertStasef(634, 7, "Rejeição: A data do evento não pode ser menor que a data de emissão do MDF-e");
                InsertStasef(635, 7, "Rejeição: A data do evento não pode ser maior que a data do processamento");
                InsertStasef(636, 7, "Rejeição: O número sequencial do evento é maior que o permitido");
                InsertStasef(637, 7, "Rejeição: A data do evento não pode ser menor que a data de autorização do MDF-e");
                InsertStasef(639, 7, "Rejeição: Não deve ser informado Conhecimento de Transporte Eletrônico para tipo de emitente Transporte de Carga Própria.");
                InsertStasef(640, 7, "Rejeição: CPF do Funcionário do registro de passagem inválido");
                InsertStasef(641, 7, "Rejeição: UF autorizadora difere da UF de Passagem");
                InsertStasef(642, 7, "Rejeição: Registro de Passagem descartado");
                InsertStasef(643, 7, "Rejeição: Placa do veículo de tração deve ser informada no registro de passagem para o modal rodoviário");
                InsertStasef(644, 7, "Rejeição: Evento de inclusão de condutor só pode ser registrado para o modal rodoviário");
                InsertStasef(645, 7, "Rejeição: CPF do condutor inválido");
                InsertStasef(646, 7, "Rejeição: Placa de veículo formato inválido (UF Carregamento e Descarregamento <> \"EX\")");
                InsertStasef(647, 7, "Rejeição: MDF-e só pode ser referenciado por manifesto do modal aquaviário");
                InsertStasef(648, 7, "Rejeição: MDF-e só pode ser referenciado quando UF de Carregamento/Descarregamento for igual a AM ou AP");
                InsertStasef(649, 7, "Rejeição: Chave de acesso de MDF-e informada inválida");
                InsertStasef(650, 7, "Rejeição: Chave de acesso de MDF-e inválida (Ano < 2013 ou Ano maior que Ano corrente)");
                InsertStasef(651, 7, "Rejeição: Chave de acesso de MDF-e inválida (Mês = 0 ou Mês > 12)");
                InsertStasef(652, 7, "Rejeição: Chave de acesso de MDF-e inválida (CNPJ zerado ou digito inválido)");
                InsertStasef(653, 7, "Rejeição: Chave de acesso de MDF-e inválida (modelo diferente de 58)");
                InsertStasef(654, 7, "Rejeição: Chave de acesso de MDF-e inválida (número MDF = 0)");
                InsertStasef(655, 7, "Rejeição: MDF-e referenciado não existe na base de dados da SEFAZ");
                InsertStasef(656, 7, "Rejeição: Chave de Acesso do MDF-e referenciado difere da existente em BD");
                InsertStasef(657, 7, "Rejeição: MDF-e referenciado já está cancelado na base de dados da SEFAZ");
                InsertStasef(658, 7, "Rejeição: Modal do MDF-e referenciado diferente de Rodoviário");
                InsertStasef(659, 7, "Rejeição: Tipo do Emitente do MDF-e referenciado difere de Transportador de Carga Própria");
                InsertStasef(660, 7, "Rejeição: CNPJ autorizado para download inválido");
                InsertStasef(661, 7, "Rejeição: CPF autorizado para download inválido");
                InsertStasef(663, 7, "Rejeição: Percurso informado inválido");
                InsertStasef(666, 7, "Rejeição: Ano do MDF-e informado na chave de acesso inválido");
                InsertStasef(667, 7, "Rejeição: Quantidade informada no grupo de totalizadores não confere com a quantidade de documentos relacionada");
                InsertStasef(668, 7, "Rejeição: Chave de Acesso de CT-e duplicada [chCTe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(669, 7, "Rejeição: Chave de Acesso de NF-e duplicada [chNFe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(670, 7, "Rejeição: Chave de Acesso de CT-e inválida (Tipo de Emissão inválido)");
                InsertStasef(671, 7, "Rejeição: CT-e informado não existe na base de dados da SEFAZ [chCTe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(672, 7, "Rejeição: CT-e informado com diferença de chave de acesso [chCTe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(673, 7, "Rejeição: CT-e informado não pode estar cancelado/denegado na base da SEFAZ [chCTe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(674, 7, "Rejeição: Chave de Acesso de NF-e inválida (Tipo de Emissão inválido)");
                InsertStasef(675, 7, "Rejeição: NF-e informada não existe na base de dados da SEFAZ [chNFe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(676, 7, "Rejeição: NF-e informada com diferença de chave de acesso [chNFe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(677, 7, "Rejeição: NF-e informada não pode estar cancelada/denegada na base da SEFAZ [chNFe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(678, 7, "Rejeição: Uso Indevido");
                InsertStasef(679, 7, "Rejeição: Chave de Acesso de MDF-e inválida (Tipo de Emissão inválido)");
                InsertStasef(680, 7, "Rejeição: Município de descarregamento duplicado no MDF-e");
                InsertStasef(681, 7, "Rejeição: RNTRC informado inexistente.");
                InsertStasef(682, 7, "Rejeição: RNTRC situação inválida.");
                InsertStasef(683, 7, "Rejeição: Placa do veículo de tração não vinculada ao RNTRC informado.");
                InsertStasef(684, 7, "Rejeição: CIOT obrigatório para RNTRC informado.");
                InsertStasef(685, 7, "Rejeição: Município de carregamento duplicado no MDF-e");
                InsertStasef(686, 7, "Rejeição: Existe MDF-e não encerrado há mais de 30 dias para o emitente [chMDFe: 99999999999999999999999999999999999999999999][nProt:999999999999999]");
                InsertStasef(689, 7, "Rejeição: Município de encerramento deve ser 9999999 para encerramento no exterior");
                InsertStasef(690, 7, "Rejeição: A data do registro de passagem não pode ser maior que a data de processamento");
                InsertStasef(691, 7, "Rejeição: MDF-e em situação que impede liberar prazo de cancelamento");
                InsertStasef(692, 7, "Rejeição: UF não tem permissão de liberar prazo de cancelamento para o CT-e informado");
                InsertStasef(693, 7, "Rejeição: Data de início da vigência inferior a data atual");
                InsertStasef(694, 7, "Rejeição: Data de fim da vigência superior a 6 meses da data atual");
                InsertStasef(695, 7, "Rejeição: Data de fim da vigência inferior a data de início da vigência");
                InsertStasef(696, 7, "Rejeição: Evento de Liberação de prazo de cancelamento inexistente");
                InsertStasef(697, 7, "Rejeição: Evento de Liberação de prazo de cancelamento já está anulado");
                InsertStasef(698, 7, "Rejeição: Seguro da carga é obrigatório para modal Prestador de Serviço de Transporte no modal rodoviário");
                InsertStasef(699, 7, "Rejeição: Dados do seguro de carga incompletos para o modal rodoviário");
                // These descriptions lack the Rejeição prefix but are still mapped to status 7.
                InsertStasef(722, 7, "MDF-e deve ser do modal rodoviário para o evento Pagamento de MDF-e");
                InsertStasef(723, 7, "O tipo do proprietário do MDF-e deve ser do tipo TAC Agregado");
                InsertStasef(724, 7, "Grupo de informações do pagamento a prazo deve ser informado");
                InsertStasef(725, 7, "Grupo produto predominante deve ser informado para modal rodoviário");
                InsertStasef(726, 7, "O grupo de informações da carga lotação deve ser informado");
                InsertStasef(727, 7, "CNPJ/CPF do responsável pelo pagamento do frete inválido");
                InsertStasef(728, 7, "CNPJ da instituição de pagamento eletrônico do frete inválido");
                InsertStasef(729, 7, "Grupo de informações do pagamento a prazo não deve ser informado");

                // Catch-all code for errors outside the list above, also mapped to status 7.
                InsertStasef(999, 7, "Rejeição: Erro não catalogado (informar a msg de erro capturado no tratamento da exceção)");

                // Reached only when every insert above succeeded.
                return true;
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.log.WriteLine(ex.ToString());
                    Genericos.log.WriteLine("TmdfeStasef.incluiStasefDescricao(): Erro na inclusão dos Status da SEFAZ!");
                    Genericos.log.Flush();
                }
                return false;
            }
        }

        /// <summary>
        /// Inserts one mdfestasef row using the same quoting rules as Insertstatus. The SEFAZ code
        /// and the status id go in as numbers. Exceptions are not caught here; they reach
        /// incluiStasefDescricao.
        /// </summary>
        public static void InsertStasef(int pIdStasef, int pIdStatus, string pDescricao)
        {
            string lsSql = "insert into mdfestasef (idstasef, idstatus, descricao)  " +
                    "values ( " + pIdStasef + ", " + pIdStatus + ", '" + (pDescricao ?? "").Replace("'", "''") + "' )";
            dbCommandDMS.CommandText = lsSql;
            dbCommandDMS.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes every row of the named table through dbCommandDMS, so after step 1 a rollback of
        /// transacao undoes the delete. The name is placed unquoted into the SQL, and exceptions
        /// are left to the caller.
        /// </summary>
        public static void limpaTabela(string tabela)
        {
            string lsSql = "delete from " + tabela;
            dbCommandDMS.CommandText = lsSql;
            dbCommandDMS.ExecuteNonQuery();
        }
    }

}
