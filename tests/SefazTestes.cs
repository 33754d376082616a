/*
 * Tests the SEFAZ web service calls against the local server on port 18105: status query, batch
 * send with receipt consultation, XML escaping, a batch rebuilt by one sender, schema rejection,
 * cancellation and closing events, and the screen that lists manifests not yet closed. xUnit
 * creates a new instance for each test, so the constructor runs PreparaEmitente before every test.
 * That call starts the server only once per port, and it resets the issuer's parameters and
 * Genericos.dadosEmitente each time. Manifests are inserted fresh by ManifestoTeste.Insere and
 * pass through Autoriza before any event is sent for them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Xunit;

namespace Tests
{
    public class SefazTestes
    {
        /// <summary>
        /// This port differs from the 18007 and 18009 used by the transmission tests, so each group
        /// talks to its own server.
        /// </summary>
        private const int Porta = 18105;
        private const string Cnpj = "12345678000195";

        public SefazTestes()
        {
            // This also undoes the issuer switch made at the end of
            // NaoEncerradosListaOAutorizadoENaoOEncerrado.
            SefazTeste.PreparaEmitente(Cnpj, Porta);
        }

        [Fact]
        public void StatusDoServicoEmOperacao()
        {
            int cStat = 0;
            string xMotivo = "", dhRecbto = "", erro = "";
            Assert.True(new ConsultarSatus().ConsultarStatus(ref cStat, ref xMotivo, ref dhRecbto, ref erro), erro);
            // 107 is the cStat the server returns when the service is in operation.
            Assert.Equal(107, cStat);
            Assert.NotEqual("", dhRecbto);
        }

        /// <summary>
        /// Sends the manifest's batch and consults its receipt once the stand-in has processed it
        /// (1 second); returns the status the receipt gave.
        /// </summary>
        private static int Autoriza(int id)
        {
            string nRec = "", erro = "", msg = "";
            int idStatus = 0;
            // The receipt number filled into nRec is what the later consultation sends back.
            Assert.True(new mdfeRecepcaoLote(id).envia(ref nRec, ref erro), erro);
            Assert.NotEqual("", nRec);
            // Consulting earlier than this would find the batch still in processing, and the
            // status would not yet be final.
            Thread.Sleep(1000);
            Assert.True(new mdfeRetRecepcao(id).Envia(ref nRec, ref idStatus, ref msg), msg);
            return idStatus;
        }

        private static bool Evento(int id, int tpEvento, ref string erro)
        {
            string chave;
            // Only the access key is used here; the status it returns is ignored.
            ManifestoTeste.Status(id, out chave);
            EnviaEvento.DadosEvento evento = new EnviaEvento.DadosEvento
            {
                idMDFe = id, tpEvento = tpEvento, MdfCNPJEmissor = Cnpj, chMDFe = chave,
                nProt = TmdfeHistRetorno.UltParam(id, "nProt"),
                EvenSeq = TmdfeEvento.BuscaProxNseqEvento(id, tpEvento),
                dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
                xJust = "Manifesto emitido com dados incorretos",
                dtEnc = DateTime.Now.ToString("dd/MM/yyyy"), cUF = 42, cMun = 4205407
            };
            return new EnviaEvento().enviaSefaz(evento, ref erro, null, null, null);
        }

        [Fact]
        public void ManifestoEnviadoEConsultadoFicaAutorizadoComProtocolo()
        {
            int id = ManifestoTeste.Insere(Cnpj, "RS");
            Assert.Equal(4, Autoriza(id));
            string chave;
            Assert.Equal(4, ManifestoTeste.Status(id, out chave));
            // The protocol comes from the receipt consultation's return and must be 15 digits.
            Assert.Matches("^[0-9]{15}$", TmdfeHistRetorno.UltParam(id, "nProt"));
            Assert.Equal(chave, TmdfeHistRetorno.UltParam(id, "chMDFe"));
        }

        /// <summary>
        /// The manifest as stored for its last send.
        /// </summary>
        private static XmlDocument XmlEnviado(int id)
        {
            string xml = "", prot = "";
            // The stored XML must exist for the manifest; a false return fails the test before
            // LoadXml runs.
            Assert.True(TmdfeXml.RetornaXmlMdfeProc(id, ref xml, ref prot));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        [Fact]
        public void NomesComEComercialEMenorQueVaoEscapadosEOManifestoEAutorizado()
        {
            int id = ManifestoTeste.Insere(Cnpj, "RS");
            // The owner's name is passed as a parameter, so '<', '>' and '&' reach the database as
            // they are.
            Ttabela.Executa("update mdfeprop set xnome = ? where idmdfe = ?", "TRANSPORTES <TESTE> & CIA", id);
            string razaoSocial = Genericos.dadosEmitente.RazaoSocial;
            // dadosEmitente is static and shared by the tests. The original name is restored in
            // finally so that later tests read it again.
            Genericos.dadosEmitente.RazaoSocial = "TRANSPORTES GAUCHOS & FILHOS";
            try
            {
                Assert.Equal(4, Autoriza(id));
            }
            finally
            {
                Genericos.dadosEmitente.RazaoSocial = razaoSocial;
            }
            // InnerText gives the unescaped text, so finding both raw names shows the sender
            // escaped them. Otherwise LoadXml in XmlEnviado would have thrown, or the names would
            // differ.
            XmlNodeList nomes = XmlEnviado(id).GetElementsByTagName("xNome");
            Assert.Contains("TRANSPORTES GAUCHOS & FILHOS", nomes.Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Contains("TRANSPORTES <TESTE> & CIA", nomes.Cast<XmlNode>().Select(n => n.InnerText));
        }

        /// <summary>
        /// A batch built twice by one sender, for a manifest whose payment has one component and
        /// one instalment: the second message holds each of them once.
        /// </summary>
        [Fact]
        public void LoteMontadoDuasVezesTrazComponenteEParcelaUmaVez()
        {
            int id = ManifestoTeste.Insere(Cnpj, "RS");
            // These three rows give one freight payment with exactly one component (mdfecomppag)
            // and one instalment (mdfeparcpag).
            Ttabela.Executa("insert into mdfepagfrete (idmdfe, seq_pagfrete, cpf_cnpj, xnome, vcontrato, tpforpag, num_banco, ag_banco) values (?, 1, '98765432000198', 'FRETES SUL', 3000, 1, '001', '1234')", id);
            Ttabela.Executa("insert into mdfecomppag (idmdfe, seq_comppag, seq_pagfrete, tpcomp, vcomp, desc_outros) values (?, 1, 1, '01', 3000, 'PEDAGIO')", id);
            Ttabela.Executa("insert into mdfeparcpag (idmdfe, seq_parcpag, seq_pagfrete, num_parc, dt_vencimento, vparcpag) values (?, 1, 1, '1', 20240410, 3000)", id);
            // The same sender object builds both messages. Its state from the first build must not
            // add a second Comp or infPrazo to the next one.
            mdfeRecepcaoLote lote = new mdfeRecepcaoLote(id);
            for (int i = 0; i < 2; i++)
            {
                string nRec = "", erro = "";
                Assert.True(lote.envia(ref nRec, ref erro), erro);
            }
            XmlDocument doc = XmlEnviado(id);
            Assert.Equal(1, doc.GetElementsByTagName("Comp").Count);
            Assert.Equal(1, doc.GetElementsByTagName("infPrazo").Count);
        }

        [Fact]
        public void ManifestoSemMunicipioDeCarregamentoRecusadoPeloSchema()
        {
            int id = ManifestoTeste.Insere(Cnpj, "RS");
            // Without the loading municipality, the built message lacks infMunCarrega. The schema
            // check rejects it before anything is sent, which is why nRec stays empty.
            Ttabela.Executa("delete from mdfemuncarrega where idmdfe = ?", id);
            string nRec = "", erro = "";
            Assert.False(new mdfeRecepcaoLote(id).envia(ref nRec, ref erro));
            Assert.Contains("enviMDFe_v3.00.xsd", erro);
            Assert.Contains("infMunCarrega", erro);
            Assert.Equal("", nRec);
        }

        [Fact]
        public void CancelamentoDeManifestoAutorizado()
        {
            int id = ManifestoTeste.Insere(Cnpj, "RS");
            Assert.Equal(4, Autoriza(id));
            string erro = "", chave;
            // The manifest must already be authorised with a protocol, because Evento takes nProt
            // from its last return.
            Assert.True(Evento(id, Genericos.CANCELAMENTO, ref erro), erro);
            // 5 is the status the authorised manifest moves to after its cancellation is accepted.
            Assert.Equal(5, ManifestoTeste.Status(id, out chave));
        }

        [Fact]
        public void EncerramentoEEncerrarDeNovoRecusadoCom609()
        {
            int id = ManifestoTeste.Insere(Cnpj, "RS");
            Assert.Equal(4, Autoriza(id));
            string erro = "", chave;
            Assert.True(Evento(id, Genericos.ENCERRAMENTO, ref erro), erro);
            // 3 is the status after an accepted closing.
            Assert.Equal(3, ManifestoTeste.Status(id, out chave));

            // The repeated closing gets the next event sequence, and the server refuses it with
            // 609. The status stays 3.
            Assert.False(Evento(id, Genericos.ENCERRAMENTO, ref erro));
            Assert.StartsWith("609 - ", erro);
            Assert.Equal(3, ManifestoTeste.Status(id, out chave));
        }

        /// <summary>
        /// The screen of Manifesto Eletrônico > Consultar MDF-e não encerrados, opened for the issuer:
        /// its grid rows (key, protocol) and its message.
        /// </summary>
        private static List<string> NaoEncerrados(out string mensagem)
        {
            List<string> linhas = new List<string>();
            // Show runs the form's loading, which fills the grid for the current issuer.
            // Controls["..."] finds only direct children of the form.
            using (FrmConMDFeNaoEncerradas f = new FrmConMDFeNaoEncerradas())
            {
                f.Show();
                foreach (DataGridViewRow r in ((DataGridView)f.Controls["dgvMDFe"]).Rows)
                    linhas.Add(r.Cells[0].Value + " " + r.Cells[1].Value);
                mensagem = f.Controls["lbMensagem"].Text;
                f.Close();
            }
            return linhas;
        }

        [Fact]
        public void NaoEncerradosListaOAutorizadoENaoOEncerrado()
        {
            // Both manifests belong to Cnpj. Only the second one is closed afterwards.
            int aberto = ManifestoTeste.Insere(Cnpj, "RS"), encerrado = ManifestoTeste.Insere(Cnpj, "RS");
            Assert.Equal(4, Autoriza(aberto));
            Assert.Equal(4, Autoriza(encerrado));
            string erro = "", chaveAberto, chaveEncerrado, mensagem;
            Assert.True(Evento(encerrado, Genericos.ENCERRAMENTO, ref erro), erro);
            ManifestoTeste.Status(aberto, out chaveAberto);
            ManifestoTeste.Status(encerrado, out chaveEncerrado);

            List<string> linhas = NaoEncerrados(out mensagem);
            Assert.Contains(chaveAberto + " " + TmdfeHistRetorno.UltParam(aberto, "nProt"), linhas);
            // The grid can also hold open manifests left by other tests for this issuer, so only
            // presence and absence are checked, not the count.
            Assert.DoesNotContain(linhas, l => l.StartsWith(chaveEncerrado));
            // The message must match however many rows the grid shows.
            Assert.Equal(linhas.Count + " MDF-e não encerrado(s).", mensagem);

            // Switching the issuer changes the parameters and dadosEmitente, so the screen now
            // queries an issuer with no manifests.
            SefazTeste.PreparaEmitente("45612378000184", Porta);
            Assert.Empty(NaoEncerrados(out mensagem));
            Assert.StartsWith("Nenhum MDF-e não encerrado", mensagem);
        }
    }
}
