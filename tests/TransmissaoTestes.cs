/*
 * Tests transmission through the issuing screen, its history and event tabs, rejection of a
 * resend, a send that fails to read, XML signing and certificate lookup, DAMDFE printing and XML
 * export. Transmissao is an xUnit class fixture: it is built once for TransmissaoTestes, points
 * issuer 12345678000195 at the server on port 18007 and authorises IdAutorizado. The print and
 * export tests read that shared manifest, while the other tests insert manifests of their own.
 * Transmite drives enviaMDFe inside Ambiente.Mensagens, which answers the message boxes. Historico
 * collects the SEFAZ return fields stored for each history entry.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The issuer 12345678000195 (RS) pointed at the SEFAZ stand-in on port 18007, and one of its
    /// manifests sent once and authorised, for the tests that read it.
    /// </summary>
    public class Transmissao
    {
        public const string Cnpj = "12345678000195";
        /// <summary>
        /// Authorised once in the constructor and only read afterwards. Tests that would change its
        /// status use manifests of their own.
        /// </summary>
        public readonly int IdAutorizado;

        public Transmissao()
        {
            SefazTeste.PreparaEmitente(Cnpj, 18007);
            IdAutorizado = ManifestoTeste.Insere(Cnpj, "RS");
            // An assertion failing here fails the fixture, and with it every test in
            // TransmissaoTestes.
            Assert.Equal(4, Transmite(IdAutorizado));
        }

        /// <summary>
        /// Sends the manifest and consults its receipt as the Transmitir button does, answering
        /// its message boxes; returns the status it ends in.
        /// </summary>
        public static int Transmite(int id)
        {
            int idStatus = 0;
            // The message texts that Mensagens returns are discarded here; only the final status
            // matters.
            Ambiente.Mensagens(() => new enviaMDFe(id).enviaSefaz(ref idStatus));
            return idStatus;
        }

        /// <summary>
        /// The fields returned to the manifest's sends and consultations, "field=value".
        /// </summary>
        public static List<string> Historico(int id)
        {
            List<int> historicos = new List<int>();
            // All history ids are collected first, and their return rows are queried afterwards.
            // The lines follow the order of the histories, then the order of the rows within each
            // one.
            DbDataReader re = TmdfeHistorico.RetornaHistoricos(id);
            while (re.Read())
                historicos.Add(Convert.ToInt32(re["idhistorico"]));
            List<string> linhas = new List<string>();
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

        /// <summary>
        /// Trimmed so it compares with the digits shown on screen and in the exported files.
        /// </summary>
        private string NProt(int id)
        {
            return TmdfeHistRetorno.UltParam(id, "nProt").Trim();
        }

        /// <summary>
        /// Sent to a stand-in whose batches take 5 seconds, longer than the program waits before it
        /// consults the receipt: the lot is still being processed (105) and the manifest stays sent
        /// until Consultar Protocolo, after that time, finds it authorised.
        /// </summary>
        [Fact]
        public void TransmitidoNaTelaFicaEnviadoEConsultarProtocoloAutorizaComOProtocoloNoHistorico()
        {
            // A second server on port 18009 takes 5 seconds for each batch. Inicia does nothing if
            // it is already running.
            SefazTeste.Inicia(18009, 5);
            // Only this issuer's web service address changes. finally restores 18007, so the other
            // tests in the fixture use the faster server again.
            Ttabela.Executa("update mdfeparam set webservice = ? where cnpj = ?", "http://127.0.0.1:18009/", Transmissao.Cnpj);
            try
            {
                int id = ManifestoTeste.Insere(Transmissao.Cnpj, "RS");
                frmEmiteMDFe f = EmiteMDFeTestes.Abre(id.ToString());
                // Clica runs the named button handler and returns the message box texts it raised.
                List<string> mensagens = EmiteMDFeTestes.Clica(f, "BtTransmitirClick");
                Assert.Contains(mensagens, m => m.StartsWith("Status MDF-e: 2 - Enviado"));
                Assert.Equal("Enviado", EmiteMDFeTestes.Campo<ComboBox>(f, "cbStatus").Text);
                // The consultation button is enabled only while the manifest is in the sent
                // status.
                Assert.True(EmiteMDFeTestes.Campo<Button>(f, "btConsultaProtocolo").Enabled);

                // Added to the time already spent in the transmission, so the 5-second processing
                // is finished when the protocol is consulted.
                Thread.Sleep(2500);
                mensagens = EmiteMDFeTestes.Clica(f, "BtConsultaProtocoloClick");
                Assert.Contains(mensagens, m => m.StartsWith("Status MDF-e: 4 - Autorizado"));
                Assert.Equal("Autorizado", EmiteMDFeTestes.Campo<ComboBox>(f, "cbStatus").Text);
                Assert.False(EmiteMDFeTestes.Campo<Button>(f, "btConsultaProtocolo").Enabled);
                // Authorisation disables the consultation and enables printing.
                Assert.True(EmiteMDFeTestes.Campo<Button>(f, "btImprimeMdfe").Enabled);
                EmiteMDFeTestes.Campo<TabControl>(f, "tbcPrincipal").SelectedTab = EmiteMDFeTestes.Campo<TabPage>(f, "tbHistorico");
                DataGridView historico = EmiteMDFeTestes.Campo<DataGridView>(f, "dgvHistorico");
                // The history lists the newest entry first: the authorisation, then the two sent
                // entries from the transmission.
                Assert.Equal(new[] { "Autorizado", "Enviado", "Enviado" }, historico.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["descricao"].Value));
                DataGridView retorno = EmiteMDFeTestes.Campo<DataGridView>(f, "dgvRetornoSefaz");
                Assert.Contains("nProt=" + NProt(id), retorno.Rows.Cast<DataGridViewRow>().Select(l => l.Cells[0].Value + "=" + l.Cells[1].Value));
                Assert.Matches("^[0-9]{15}$", NProt(id));
                f.Close();
            }
            finally
            {
                Ttabela.Executa("update mdfeparam set webservice = ? where cnpj = ?", "http://127.0.0.1:18007/", Transmissao.Cnpj);
            }
        }

        /// <summary>
        /// The event grid is read after leaving the Eventos tab and returning to it. Selecting the
        /// tab again is what reloads the grid with the event sent in between.
        /// </summary>
        [Fact]
        public void EventoDoManifestoNaAbaEventosComORetornoDaSefaz()
        {
            int id = ManifestoTeste.Insere(Transmissao.Cnpj, "RS");
            Assert.Equal(4, Transmissao.Transmite(id));
            string chave, erro = "";
            ManifestoTeste.Status(id, out chave);
            EnviaEvento.DadosEvento encerramento = new EnviaEvento.DadosEvento
            {
                idMDFe = id, chMDFe = chave, MdfCNPJEmissor = Transmissao.Cnpj, dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
                tpEvento = Genericos.ENCERRAMENTO, EvenSeq = 1, nProt = NProt(id), dtEnc = DateTime.Now.ToString("dd/MM/yyyy"), cUF = 42, cMun = 4205407
            };
            frmEmiteMDFe f = EmiteMDFeTestes.Abre(id.ToString());
            EmiteMDFeTestes.Campo<TabControl>(f, "tbcPrincipal").SelectedTab = EmiteMDFeTestes.Campo<TabPage>(f, "tbEventos");
            Assert.True(new EnviaEvento().enviaSefaz(encerramento, ref erro, null, null, null), erro);
            EmiteMDFeTestes.Campo<TabControl>(f, "tbcPrincipal").SelectedTab = EmiteMDFeTestes.Campo<TabPage>(f, "tbHistorico");
            EmiteMDFeTestes.Campo<TabControl>(f, "tbcPrincipal").SelectedTab = EmiteMDFeTestes.Campo<TabPage>(f, "tbEventos");
            DataGridViewRow evento = EmiteMDFeTestes.Campo<DataGridView>(f, "dgvEvento").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal("Encerramento", evento.Cells["tpevento"].Value);
            DataGridView retorno = EmiteMDFeTestes.Campo<DataGridView>(f, "dgvRetornoEvento");
            // 135 is the cStat the server returns for the accepted event, shown in the return grid
            // as field=value.
            Assert.Contains("cStat=135", retorno.Rows.Cast<DataGridViewRow>().Select(l => l.Cells[0].Value + "=" + l.Cells[1].Value));
            f.Close();
        }

        [Fact]
        public void ReenvioDoAutorizadoERejeitadoEARejeicaoChegaAoHistorico()
        {
            int id = ManifestoTeste.Insere(Transmissao.Cnpj, "RS");
            Assert.Equal(4, Transmissao.Transmite(id));
            // Sending an already authorised manifest again ends in status 7, and the server's
            // rejection (cStat 204) is kept in its history.
            Assert.Equal(7, Transmissao.Transmite(id));
            string chave;
            Assert.Equal(7, ManifestoTeste.Status(id, out chave));
            Assert.Contains("cStat=204", Transmissao.Historico(id));
        }

        [Fact]
        public void ManifestoQueNaoSeLeParaOEnvioDizOErroEFicaDigitado()
        {
            int id = ManifestoTeste.Insere(Transmissao.Cnpj, "RS");
            // A null cargo value makes the manifest fail while it is read for the send, before
            // anything reaches the server.
            Ttabela.Executa("update mdfe set vcarga = null where idmdfe = ?", id);
            int idStatus = 0;
            List<string> mensagens = Ambiente.Mensagens(() => new enviaMDFe(id).enviaSefaz(ref idStatus));
            Assert.Contains(mensagens, m => m.StartsWith("Erro no envio de MDF-e"));
            string chave;
            // The failure leaves the status at 1, the one Insere stored.
            Assert.Equal(1, ManifestoTeste.Status(id, out chave));
        }

        /// <summary>
        /// Several elements signed by an id attribute the standard lookup doesn't resolve: each
        /// signature covers its own element. A store certificate is returned by its own serial,
        /// whichever was loaded before.
        /// </summary>
        [Fact]
        public void CadaElementoAssinadoComOCertificadoPedido()
        {
            // Two certificates for different CNPJs, made exportable so they can be added to the
            // store below.
            X509Certificate2 a = new X509Certificate2(Certificado.Cria("11111111000191", "a.pfx"), Certificado.Senha, X509KeyStorageFlags.Exportable);
            X509Certificate2 b = new X509Certificate2(Certificado.Cria("22222222000191", "b.pfx"), Certificado.Senha, X509KeyStorageFlags.Exportable);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<lote><item chave=\"A1\"><v>1</v></item><item chave=\"A2\"><v>2</v></item></lote>");
            string erro = "";
            // Every "item" is signed by its "chave" attribute, giving one Signature element each.
            // Differing DigestValues show that each signature covers its own item, not the same
            // one twice.
            AssinaXML.AssinadorXml.AssinaXML(a, "item", "chave", null, ref doc, ref erro);
            XmlNodeList resumos = doc.GetElementsByTagName("DigestValue");
            Assert.Equal(2, resumos.Count);
            Assert.NotEqual(resumos[0].InnerText, resumos[1].InnerText);

            // The certificates go into the current user's personal store, where CarregaCertificado
            // searches by serial number.
            X509Store loja = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            loja.Open(OpenFlags.ReadWrite);
            loja.Add(a);
            loja.Add(b);
            loja.Close();
            // The order of lookups checks that asking for a comes back with a's serial, and
            // likewise for b, regardless of which certificate was added or loaded last.
            Assert.Equal(a.SerialNumber, AssinaXML.AssinadorXml.CarregaCertificado(a.SerialNumber).SerialNumber);
            Assert.Equal(b.SerialNumber, AssinaXML.AssinadorXml.CarregaCertificado(b.SerialNumber).SerialNumber);
        }

        [Fact]
        public void DamdfeDoAutorizadoImpressoDuasVezesTrazChaveEmitenteEProtocolo()
        {
            string pdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pdfRelatorio.pdf");
            // Deleted first, so that a file left by an earlier run cannot make the text checks
            // pass.
            File.Delete(pdf);
            frmEmiteMDFe f = EmiteMDFeTestes.Abre(t.IdAutorizado.ToString());
            // Off Windows the PDF opens through xdg-open; without it the screen says so. The
            // second print writes the same file again.
            EmiteMDFeTestes.Clica(f, "BtImprimeMdfeClick");
            Assert.DoesNotContain(EmiteMDFeTestes.Clica(f, "BtImprimeMdfeClick"), m => m.StartsWith("Erro ao gerar"));
            f.Close();

            // pdftotext writes the extracted text to standard output ("-"), which Executa returns.
            string texto = Ambiente.Executa("pdftotext", "\"" + pdf + "\" -");
            string chave;
            ManifestoTeste.Status(t.IdAutorizado, out chave);
            Assert.Contains(chave, texto);
            Assert.Contains("TRANSPORTES GAUCHOS LTDA", texto);
            Assert.Contains(NProt(t.IdAutorizado), texto);
        }

        [Fact]
        public void XmlExportadoTrazOManifestoAssinadoESeuProtocolo()
        {
            string arquivo = Path.Combine(Ambiente.Home, "exportado.xml");
            string erro = "";
            Assert.True(frmEmiteMDFe.GravaXmlExportado(t.IdAutorizado, arquivo, ref erro), erro);

            XmlDocument doc = new XmlDocument();
            // Whitespace is kept because any change to it would alter the signed content and make
            // CheckSignature fail.
            doc.PreserveWhitespace = true;
            doc.Load(arquivo);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("m", "http://www.portalfiscal.inf.br/mdfe");
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            SignedXml assinatura = new SignedXml(doc);
            // The signature sits inside the MDFe element under mdfeProc, next to protMDFe.
            // CheckSignature verifies it with the key carried in its KeyInfo.
            assinatura.LoadXml((XmlElement)doc.SelectSingleNode("/m:mdfeProc/m:MDFe/ds:Signature", ns));
            Assert.True(assinatura.CheckSignature());
            // The exported protocol must be the same nProt as the one recorded in the manifest's
            // history.
            Assert.Equal(NProt(t.IdAutorizado), doc.SelectSingleNode("/m:mdfeProc/m:protMDFe/m:infProt/m:nProt", ns).InnerText);
        }
    }
}
