using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Xml;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using EmissorMDFePDF;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The issuer 12345678000195 (RS) pointed at the SEFAZ stand-in on port 18007; one manifest
    /// saved and transmitted once for the tests that read it.
    /// </summary>
    public class Transmissao
    {
        public const string Cnpj = "12345678000195";
        public readonly int IdAutorizado;
        public readonly int Status;

        public Transmissao()
        {
            if (Genericos.log == null)
                Genericos.AbreLog();
            SefazTeste.PreparaEmitente(Cnpj, 18007);
            IdAutorizado = Salva(7001);
            Status = Transmite(IdAutorizado);
        }

        /// <summary>
        /// Writes a manifest as the issue screen saves it (001_EmissorMDFe/sql/mdfe.sql): one
        /// loading and one unloading municipality, one NF-e, the tractor and its driver.
        /// </summary>
        public static int Salva(int id)
        {
            foreach (string tabela in new[] { "mdfe", "mdfemuncarrega", "mdfemundescarga", "mdfenfe", "mdferodo", "mdfetracao", "mdfecondutor", "mdfexml", "mdfehistorico", "mdfehistretorno" })
                Executa("delete from " + tabela + " where idmdfe = " + id);
            string chave = ChaveAcessoMDFe.GerachaveAcesso("43", DateTime.Now.ToString("yyMM"), Cnpj, "58", "1", id.ToString(), "1", id.ToString());
            Executa("insert into mdfe (idmdfe, cnpj, chaveacesso, serie, numero, demi, hemi, modal, tpemit, tpemis, ufini, uffim, qnfe, qcte, vcarga, cunid, qcarga, idstatus) values (" +
                id + ", '" + Cnpj + "', '" + chave + "', 1, " + id + ", " + DateTime.Now.ToString("yyyyMMdd") + ", 103000, 1, 2, 1, 'RS', 'SC', 1, 0, 12500.00, 1, 1000.5, 1)");
            Executa("insert into mdfemuncarrega (idmdfe, cmuncarrega, xmuncarrega) values (" + id + ", 4314902, 'PORTO ALEGRE')");
            Executa("insert into mdfemundescarga (idmdfe, cmundescarga, xmundescarga) values (" + id + ", 4205407, 'FLORIANOPOLIS')");
            Executa("insert into mdfenfe (idmdfe, seq_nfe, cmundescarga, chnfe) values (" + id + ", 1, 4205407, '43240312345678000195550010000001041100007283')");
            Executa("insert into mdferodo (idmdfe, rntrc) values (" + id + ", '12345678')");
            Executa("insert into mdfetracao (idmdfe, placa, tara, tprod, tpcar, uf) values (" + id + ", 'IAB1234', 5000, 1, 2, 'RS')");
            Executa("delete from mdfecondutorcad where cpf = '52998224725'");
            Executa("insert into mdfecondutorcad (cpf, xnome) values ('52998224725', 'JOAO DA SILVA')");
            Executa("insert into mdfecondutor (idmdfe, cpf) values (" + id + ", '52998224725')");
            return id;
        }

        /// <summary>
        /// Sends the manifest and consults its receipt as the Transmitir button does, answering
        /// the message boxes; returns the status it ends in.
        /// </summary>
        public static int Transmite(int id)
        {
            int idStatus = 0;
            Ambiente.Mensagens(() => new enviaMDFe(id).enviaSefaz(ref idStatus));
            return idStatus;
        }

        public static void Executa(string sql)
        {
            Assert.True(ControleBanco.SQLNonQuery(sql), sql);
        }

        /// <summary>
        /// The history of the manifest as the Histórico tab lists it: one "field=value" line per
        /// field returned, in order.
        /// </summary>
        public static List<string> Historico(int id)
        {
            List<string> linhas = new List<string>();
            List<int> historicos = new List<int>();
            DbDataReader re = TmdfeHistorico.RetornaHistoricos(id);
            while (re.Read())
                historicos.Add(Convert.ToInt32(re["idhistorico"]));
            foreach (int h in historicos)
            {
                re = TmdfeHistRetorno.RetornaHistRetornos(id, h);
                while (re.Read())
                    linhas.Add(re["paramcod"].ToString().Trim() + "=" + re["paravalor"].ToString().Trim());
            }
            return linhas;
        }
    }

    public class TransmissaoTestes : IClassFixture<Transmissao>
    {
        private readonly Transmissao t;

        public TransmissaoTestes(Transmissao t)
        {
            this.t = t;
        }

        [Fact]
        public void TransmitidoFicaAutorizadoEOHistoricoGuardaOProtocolo()
        {
            Assert.Equal(4, t.Status);
            Assert.Equal("4", Tmdfe.retornaSituacao(t.IdAutorizado));
            List<string> historico = Transmissao.Historico(t.IdAutorizado);
            Assert.Contains("cStat=103", historico);
            Assert.Contains("cStat=100", historico);
            Assert.Contains(historico, l => l.StartsWith("nProt=") && l.Length == "nProt=".Length + 15);
        }

        [Fact]
        public void ReenvioDoMesmoManifestoERejeitadoEARejeicaoChegaAoHistorico()
        {
            int id = Transmissao.Salva(7002);
            Assert.Equal(4, Transmissao.Transmite(id));
            Assert.Equal(7, Transmissao.Transmite(id));
            Assert.Equal("7", Tmdfe.retornaSituacao(id));
            Assert.Contains("cStat=204", Transmissao.Historico(id));
        }

        [Fact]
        public void DamdfeDoAutorizadoTrazChaveEmitenteEProtocolo()
        {
            string pdf = AppDomain.CurrentDomain.BaseDirectory + "\\pdfRelatorio.pdf";
            File.Delete(pdf);
            try
            {
                new FrmRelatorioMDFe().GeraRelatorioPDF(t.IdAutorizado);
            }
            catch (Win32Exception)
            {
                // No program opens a PDF on this machine; the file is written before.
            }
            string texto = Ambiente.Executa("pdftotext", "\"" + pdf + "\" -");
            DbDataReader re = ControleBanco.ExecutaSQL("select chaveacesso from mdfe where idmdfe = " + t.IdAutorizado);
            re.Read();
            Assert.Contains(re["chaveacesso"].ToString().Trim(), texto);
            Assert.Contains("TRANSPORTES GAUCHOS LTDA", texto);
            Assert.Contains(TmdfeHistRetorno.UltParam(t.IdAutorizado, "nProt").Trim(), texto);
        }

        [Fact]
        public void XmlExportadoTrazOManifestoAssinadoESeuProtocolo()
        {
            string arquivo = Path.Combine(Ambiente.Home, "exportado.xml");
            string erro = "";
            Assert.True(frmEmiteMDFe.GravaXmlExportado(t.IdAutorizado, arquivo, ref erro), erro);

            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.Load(arquivo);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("m", "http://www.portalfiscal.inf.br/mdfe");
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            Assert.Equal("mdfeProc", doc.DocumentElement.LocalName);
            SignedXml assinatura = new SignedXml(doc);
            assinatura.LoadXml((XmlElement)doc.SelectSingleNode("/m:mdfeProc/m:MDFe/ds:Signature", ns));
            Assert.True(assinatura.CheckSignature());
            Assert.Equal(TmdfeHistRetorno.UltParam(t.IdAutorizado, "nProt").Trim(),
                doc.SelectSingleNode("/m:mdfeProc/m:protMDFe/m:infProt/m:nProt", ns).InnerText);
        }
    }
}
