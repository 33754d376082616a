/*
 * Loads all the rows that belong to one MDF-e record, selected by its id, into public DbDataReader
 * fields that other code reads from. Each table gets its own query. The constructor sends every
 * query through ExecutaSQL, which builds a new command on the shared connection and returns its
 * reader. When the database is Informix, each reader is moved onto its first row before the
 * constructor returns. Errors are logged rather than thrown, so the fields set before the failing
 * query keep their readers and the rest stay null.
 */
using System;


namespace EmissorMDFe {
	public class DadosMDFe {
		/// <summary>
		/// Each reader stays null until its query has run, so after an early return or an exception
		/// the later fields are still null.
		/// </summary>
		public System.Data.Common.DbDataReader reMdfe = null,
		reNFe = null,
		reUnidTransp = null,
		reLacUnidTransp = null,
		reUnidCarga = null,
		reLacUnidCarga = null,
		reTracao = null, reCondutor = null, reProp = null,
		reRodo = null, reCiot = null, reVeicReboque = null, reContratante = null,
		reValePed = null, reMunCarrega = null, rePercurso = null, reMunDescarga = null,
		reautXml = null, reinfCpl = null, reinfAdFisco = null, reLacre = null,
		reinfPagamento = null, reParcelaPag = null,
		reCompPag = null, reParam = null;
		/// <summary>
		/// Always holds the reader that ExecutaSQL returned most recently.
		/// </summary>
		private System.Data.Common.DbDataReader reAux = null;
		public System.Data.Common.DbDataReader reSeguroCarga = null, reAverbSeg = null;
		public System.Data.Common.DbDataReader reProdPre = null;
		/// <summary>
		/// Holds the command behind the most recent reader, and ExecutaSQL replaces it on every
		/// call.
		/// </summary>
		private System.Data.Common.DbCommand dbCommandDMS = null;
		/// <summary>
		/// Set to true only when the mdfe query returns a row.
		/// </summary>
		public bool bTemMdfe = false;
		//Usado para poder criar os registros das TAGS condicionais para o Informix so aparecerem se tiver registro.
		public bool bBancoInformix = false;

		public DadosMDFe(int pidMDFe) {
			String sSQLMdfe = "";
			bBancoInformix = (ControleBanco.LeDadosConexao().TipoBD == Genericos.INFORMIX);
			try {
				// pega os dados
				reMdfe = ExecutaSQL("select * from mdfe where idmdfe = " + pidMDFe);
				// If the main query gives no reader, the method returns and every child reader
				// stays null.
				if (reMdfe == null) {
					return;
				}
				// This Read puts reMdfe on its row, and the cnpj lookup for reParam below needs
				// that row.
				if (reMdfe.Read()) bTemMdfe = true;
				reMunCarrega = ExecutaSQL("select * from mdfeMunCarrega where idmdfe = " + pidMDFe);
				// These rows are sorted by municipality code, and reNFe below uses the same order.
				reMunDescarga = ExecutaSQL("select * from mdfeMunDescarga where idmdfe = " + pidMDFe + " order by cMunDescarga");
				reNFe = ExecutaSQL("select n.*, m.xmundescarga from mdfeNFe n " +
					"   inner join  mdfeMunDescarga m on " +
					"     n.idmdfe = m.idmdfe and " +
					"     n.cMunDescarga = m.cMunDescarga " +
					" where n.idmdfe = " + pidMDFe +
					" order by n.cMunDescarga"
				);
				reUnidTransp = ExecutaSQL("select * from mdfeunidtranspnfe where idmdfe = " + pidMDFe);
				reLacUnidTransp = ExecutaSQL("select * from mdfelacunidtransp where idmdfe = " + pidMDFe);
				reUnidCarga = ExecutaSQL("select * from mdfeunidcarganfe where idmdfe = " + pidMDFe);
				reLacUnidCarga = ExecutaSQL("select * from mdfelacunidcarganfe where idmdfe = " + pidMDFe);
				reTracao = ExecutaSQL("select * from mdfeTracao where idmdfe = " + pidMDFe);
				reCondutor = ExecutaSQL("select a.cpf as CPF, b.xNome from mdfeCondutor a" +
					" inner join mdfeCondutorCad b on (b.cpf = a.cpf) where idmdfe = " + pidMDFe);
				reProp = ExecutaSQL("select * from mdfeProp where idmdfe = " + pidMDFe);
				reRodo = ExecutaSQL("select * from mdfeRodo where idmdfe = " + pidMDFe);
				reCiot = ExecutaSQL("select * from mdfeCiot where idmdfe = " + pidMDFe);
				reVeicReboque = ExecutaSQL("select * from mdfeVeicReboque where idmdfe = " + pidMDFe);
				reContratante = ExecutaSQL("select * from mdfeContratante where idmdfe = " + pidMDFe);
				reValePed = ExecutaSQL("select * from mdfeValePed where idmdfe = " + pidMDFe);
				reSeguroCarga = ExecutaSQL("select * from mdfesegurocarga where idmdfe = " + pidMDFe);
				reAverbSeg = ExecutaSQL("select * from mdfeaverbseg where idmdfe = " + pidMDFe);
				rePercurso = ExecutaSQL("select * from mdfePercurso where idmdfe = " + pidMDFe);
				reinfCpl = ExecutaSQL("select * from mdfeinfCpl where idmdfe = " + pidMDFe);
				reinfAdFisco = ExecutaSQL("select * from mdfeinfAdFisco where idmdfe = " + pidMDFe);
				reautXml = ExecutaSQL("select * from mdfeautXml where idmdfe = " + pidMDFe);
				reLacre = ExecutaSQL("select * from mdfelacre where idmdfe = " + pidMDFe);
				// Only payment rows with a null idevento are loaded, and the two queries after
				// this one use the same filter.
				reinfPagamento = ExecutaSQL("select * from mdfepagfrete where idmdfe = " + pidMDFe + " and idevento is null");
				reCompPag = ExecutaSQL("select * from mdfecomppag where idmdfe = " + pidMDFe + " and idevento is null");
				reParcelaPag = ExecutaSQL("select * from mdfeparcpag where idmdfe = " + pidMDFe + " and idevento is null");
				reProdPre = ExecutaSQL("select * from mdfeprodpre where idmdfe = " + pidMDFe);
				// The cnpj is padded with leading zeros to 14 characters, so "1234" becomes
				// "00000000001234" before retSQLString is applied.
				reParam = ExecutaSQL("select * from mdfeParam where cnpj = " + Genericos.retSQLString(reMdfe["cnpj"].ToString().PadLeft(14, '0')));
				// The result of each Read is thrown away, so callers must check for themselves
				// whether a reader has a current row.
				if (bBancoInformix) {
					reNFe.Read();
					reUnidTransp.Read();
					reLacUnidTransp.Read();
					reUnidCarga.Read();
					reLacUnidCarga.Read();
					reTracao.Read();
					reCondutor.Read();
					reProp.Read();
					reRodo.Read();
					reCiot.Read();
					reVeicReboque.Read();
					reContratante.Read();
					reValePed.Read();
					reMunCarrega.Read();
					rePercurso.Read();
					reMunDescarga.Read();
					reSeguroCarga.Read();
					reAverbSeg.Read();
					reinfCpl.Read();
					reinfAdFisco.Read();
					reautXml.Read();
					reLacre.Read();
					reParam.Read();
					reinfPagamento.Read();
					reParcelaPag.Read();
					reCompPag.Read();
                    reProdPre.Read();
				}
			}
			catch (Exception e) {
				// The exception is swallowed, and it is written to the log only when a log is
				// open.
				if (Genericos.log != null) {
					Genericos.log.WriteLine(e.ToString());
					Genericos.log.WriteLine("SQL:" + sSQLMdfe);
					Genericos.log.Flush();
				}

			}
		}

        /// <summary>
        /// Runs one query on the shared connection and returns the reader still open, so the caller
        /// has to read it.
        /// </summary>
        private System.Data.Common.DbDataReader ExecutaSQL(string sql) {
            DadosConexao dadosConexao = new DadosConexao();
            dadosConexao = ControleBanco.LeDadosConexao();
            // On any database other than Firebird, the previous command is disposed before a new
            // one is created; on Firebird, each old command is only dropped when it is replaced.
            if (dadosConexao.TipoBD != Genericos.FIREBIRD) {
                if (dbCommandDMS != null) {
                    dbCommandDMS.Dispose();
                }

            }
            dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
            dbCommandDMS.CommandText = sql;
            reAux = dbCommandDMS.ExecuteReader();
            return reAux;

        }
    }
}
