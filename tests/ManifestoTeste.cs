using System;
using System.Data.Common;
using EmissorMDFe;
using EmissorMDFe.Entidades;

namespace Tests
{
    /// <summary>
    /// A manifest written straight into the program's tables (001_EmissorMDFe/sql/mdfe.sql) with
    /// the rows DadosMDFe reads for a plain road manifest: one loading and one unloading
    /// municipality, one NF-e, the tractor, its owner and its driver. Its id comes from
    /// Tmdfe.proxId and its access key from ChaveAcessoMDFe with the id as numeric code, as the
    /// batch sends cMDF.
    /// </summary>
    public static class ManifestoTeste
    {
        public const string CpfCondutor = "52998224725";

        /// <summary>
        /// Inserts the manifest for the issuer (CNPJ and UF) dated today, status 1 (digitado);
        /// returns its id.
        /// </summary>
        public static int Insere(string cnpj, string uf)
        {
            int id = Convert.ToInt32(Tmdfe.proxId());
            DateTime agora = DateTime.Now;
            string chave = ChaveAcessoMDFe.GerachaveAcesso(Genericos.CodigoIbgeUF(uf).ToString(), agora.ToString("yyMM"), cnpj, "58", "1", id.ToString(), "1", id.ToString());
            Ttabela.Executa("insert into mdfe (idmdfe, cnpj, chaveacesso, serie, numero, demi, hemi, modal, tpemit, tpemis, ufini, uffim, qnfe, qcte, vcarga, cunid, qcarga, indcanalverde, idstatus)" +
                " values (?, ?, ?, 1, ?, ?, ?, 1, 2, 1, 'RS', 'SC', 1, 0, 12500.50, 1, 1000.25, 0, 1)",
                id, cnpj, chave, id, Convert.ToInt32(agora.ToString("yyyyMMdd")), Convert.ToInt32(agora.ToString("HHmmss")));
            Ttabela.Executa("insert into mdfemuncarrega (idmdfe, cmuncarrega, xmuncarrega) values (?, 4314902, 'PORTO ALEGRE')", id);
            Ttabela.Executa("insert into mdfemundescarga (idmdfe, cmundescarga, xmundescarga) values (?, 4205407, 'FLORIANOPOLIS')", id);
            Ttabela.Executa("insert into mdfenfe (idmdfe, seq_nfe, cmundescarga, chnfe, indreentrega, demissao, cpf_cnpj_dest, valor)" +
                " values (?, 1, 4205407, '43240312345678000195550010000001041100007283', 0, ?, '98765432000198', 12500.50)",
                id, Convert.ToInt32(agora.ToString("yyyyMMdd")));
            Ttabela.Executa("insert into mdferodo (idmdfe, rntrc) values (?, '12345678')", id);
            Ttabela.Executa("insert into mdfetracao (idmdfe, cint, placa, renavam, tara, capkg, capm3, tprod, tpcar, uf, codagporto)" +
                " values (?, '', 'IAB1234', '', 5000, 20000, null, 3, 2, 'RS', '')", id);
            Ttabela.Executa("insert into mdfeprop (idmdfe, cnpj_cpf, rntrc, xnome, uf, tpprop) values (?, ?, '12345678', 'TRANSPORTES TESTE', 'RS', 0)", id, cnpj);
            Ttabela.Executa("delete from mdfecondutorcad where cpf = ?", CpfCondutor);
            Ttabela.Executa("insert into mdfecondutorcad (cpf, xnome) values (?, 'JOAO DA SILVA')", CpfCondutor);
            Ttabela.Executa("insert into mdfecondutor (idmdfe, cpf) values (?, ?)", id, CpfCondutor);
            return id;
        }

        /// <summary>
        /// The manifest's status (mdfe.idstatus) and access key.
        /// </summary>
        public static int Status(int id, out string chave)
        {
            DbDataReader r = ControleBanco.ExecutaSQL("select idstatus, chaveacesso from mdfe where idmdfe = " + id);
            r.Read();
            chave = r["chaveacesso"].ToString().Trim();
            return Convert.ToInt32(r["idstatus"]);
        }

    }
}
