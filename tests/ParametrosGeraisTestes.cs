/*
 * Drives the general parameters screen and the duplication screen through their controls, then
 * checks what reached the parameter records and the certificate folder. The constructor connects,
 * opens the log if needed, deletes the parameters of both test CNPJs and makes Cnpj the current
 * emitter. Every test therefore starts with no parameters, and the screens save and load under
 * Cnpj. Controls are reached by name through EmiteMDFeTestes.Campo. Message boxes are collected by
 * Ambiente.Mensagens, and the tests compare them with the exact texts the user would see.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sistema > Parâmetros > Gerais (FrmParametrosGerais) and its duplication screen
    /// (FrmDuplicaCertificados), driven as a user does: fields filled, buttons clicked.
    /// </summary>
    public class ParametrosGeraisTestes
    {
        private const string Cnpj = "12345678000195";
        /// <summary>
        /// Second emitter, the target of the duplication; its row must be listed in dgvEmitentes.
        /// </summary>
        private const string Cnpj2 = "98765432000198";

        public ParametrosGeraisTestes()
        {
            Ambiente.Conecta();
            // The log is static; it is opened only when no earlier test in the process has done
            // so.
            if (Genericos.log == null)
                Genericos.AbreLog();
            TmdfeParam.excluiRegistro(Cnpj);
            TmdfeParam.excluiRegistro(Cnpj2);
            // The screens act for the emitter held in this static, as the checks through
            // selecionaParamGerais(Cnpj) confirm.
            Genericos.dadosEmitente = new TcEmitentes { Cnpj = Cnpj };
        }

        private static FrmParametrosGerais AbreTela()
        {
            FrmParametrosGerais tela = new FrmParametrosGerais();
            // Show raises Load, so the fields hold the stored values before the test reads them.
            tela.Show();
            return tela;
        }

        private static void PreencheArquivo(FrmParametrosGerais tela, string arquivo, string senha)
        {
            // File mode is chosen first, as a user would, before the fields of that mode are
            // filled.
            EmiteMDFeTestes.Campo<RadioButton>(tela, "rbArquivo").PerformClick();
            EmiteMDFeTestes.Campo<ComboBox>(tela, "cbAmbiente").SelectedValue = 2;
            EmiteMDFeTestes.Campo<TextBox>(tela, "txtWebService").Text = "http://127.0.0.1:18004/";
            EmiteMDFeTestes.Campo<TextBox>(tela, "txtCertificado").Text = arquivo;
            EmiteMDFeTestes.Campo<TextBox>(tela, "txtSenhaCertificado").Text = senha;
            // The same password in both boxes, so the confirmation check passes.
            EmiteMDFeTestes.Campo<TextBox>(tela, "txtConfirmaSenhaCertificado").Text = senha;
        }

        /// <summary>
        /// Shows the screen with ShowDialog over a main window, as the menu does, fills it and
        /// clicks the button; returns the messages. Mono enables the main window again only when
        /// the dialog ends by closing.
        /// </summary>
        private static List<string> Modal(Form tela, Action preenche, string botao)
        {
            // The plain form plays the main window that ShowDialog disables while the dialog is
            // open.
            using (Form principal = new Form())
            using (Timer clique = new Timer { Interval = 100 })
            {
                principal.Show();
                // ShowDialog blocks until the dialog closes, so the filling and the click come
                // from a timer tick inside its message loop; Stop comes first so the tick fires
                // only once.
                clique.Tick += delegate { clique.Stop(); preenche(); EmiteMDFeTestes.Campo<Button>(tela, botao).PerformClick(); };
                clique.Start();
                // The confirm button must itself close the dialog; otherwise ShowDialog would not
                // return.
                List<string> textos = Ambiente.Mensagens(() => tela.ShowDialog());
                // XplatUI is not public, so its IsEnabled is reached by reflection to read the
                // window's real enabled state after the dialog is gone.
                Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
                Assert.True((bool)xplat.GetMethod("IsEnabled", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(null, new object[] { principal.Handle }), "the main window stays disabled");
                return textos;
            }
        }

        [Fact]
        public void ParametrosGravadosSaoRelidosPelaTelaEExcluidos()
        {
            // Writes a certificate file for Cnpj protected by Certificado.Senha.
            Certificado.Cria(Cnpj, Cnpj + ".pfx");
            FrmParametrosGerais tela = new FrmParametrosGerais();
            Assert.Equal(new[] { "Parâmetros gravados com sucesso!" },
                Modal(tela, () => PreencheArquivo(tela, Cnpj + ".pfx", Certificado.Senha), "btConfirma"));

            TmdfeParam.ParamGerais lido = TmdfeParam.selecionaParamGerais(Cnpj);
            Assert.Equal(new object[] { 2, "http://127.0.0.1:18004/", Cnpj + ".pfx" },
                new object[] { lido.tpAmb, lido.webservice, lido.seriecertificado });
            // The password is stored encrypted, yet Desencripta on the stored text must return the
            // original.
            Assert.NotEqual(Certificado.Senha, lido.senhacert);
            Assert.Equal(Certificado.Senha, new Criptografia().Desencripta(lido.senhacert));

            // Reopening the screen must load the record that was just saved: file mode, decrypted
            // password and a validity label.
            tela = AbreTela();
            Assert.True(EmiteMDFeTestes.Campo<RadioButton>(tela, "rbArquivo").Checked);
            Assert.Equal(Certificado.Senha, EmiteMDFeTestes.Campo<TextBox>(tela, "txtSenhaCertificado").Text);
            Assert.StartsWith("Validade: ", EmiteMDFeTestes.Campo<Label>(tela, "lbValidade").Text);
            Assert.Equal(new[] { "Parâmetros excluídos com sucesso!" },
                Ambiente.Mensagens(() => EmiteMDFeTestes.Campo<Button>(tela, "btExclui").PerformClick()));
            // The deletion has already reached the database before Dispose, as the next check
            // shows.
            tela.Dispose();
            Assert.Null(TmdfeParam.selecionaParamGerais(Cnpj));
        }

        [Fact]
        public void SemCertificadoInformadoNadaEGravado()
        {
            FrmParametrosGerais tela = AbreTela();
            // Only the file name is empty; every other field is valid, so the only message is the
            // missing-file one.
            PreencheArquivo(tela, "", Certificado.Senha);
            Assert.Equal(new[] { "É obrigatório o preenchimento do campo 'Arquivo'!" },
                Ambiente.Mensagens(() => EmiteMDFeTestes.Campo<Button>(tela, "btConfirma").PerformClick()));
            tela.Dispose();
            Assert.Null(TmdfeParam.selecionaParamGerais(Cnpj));
        }

        [Fact]
        public void ValidadeVemDoCertificadoConfigurado()
        {
            // The third argument sets how many days the certificate stays valid, here 30.
            Certificado.Cria(Cnpj, Cnpj + ".pfx", 30);
            Assert.True(TmdfeParam.GravaMdfeParam(new TmdfeParam.ParamGerais { cnpj = Cnpj, tpAmb = 2, proxy = "", usuarioproxy = "", senhaproxy = "", webservice = "",
                seriecertificado = Cnpj + ".pfx", senhacert = new Criptografia().Encripta(Certificado.Senha) }));
            // The validity comes back as text and is parsed, so only its date is compared with
            // today.
            DateTime validade = DateTime.Parse(Genericos.retornaValidadeCertificado(Cnpj));
            Assert.InRange((validade.Date - DateTime.Today).Days, 29, 30);
        }

        [Fact]
        public void DuplicacaoDaAoSegundoEmitenteOMesmoRegistroEUmaCopiaDoCertificado()
        {
            Certificado.Cria(Cnpj, Cnpj + ".pfx");
            TmdfeParam.ParamGerais origem = new TmdfeParam.ParamGerais { cnpj = Cnpj, tpAmb = 2, porta = 8080, proxy = "proxy", usuarioproxy = "usu",
                senhaproxy = new Criptografia().Encripta("px"), webservice = "http://127.0.0.1:18004/", seriecertificado = Cnpj + ".pfx",
                senhacert = new Criptografia().Encripta(Certificado.Senha) };
            Assert.True(TmdfeParam.GravaMdfeParam(origem));
            // Removing any earlier copy makes the final byte comparison prove that the duplication
            // wrote the file.
            File.Delete(Path.Combine(Genericos.PASTA_CER, Cnpj2 + ".pfx"));

            // The screen is given the source record exactly as it reads back from the database.
            FrmDuplicaCertificados tela = new FrmDuplicaCertificados(TmdfeParam.selecionaParamGerais(Cnpj));
            tela.Show();
            DataGridView grade = EmiteMDFeTestes.Campo<DataGridView>(tela, "dgvEmitentes");
            // Only the Cnpj2 row is left selected, so only that emitter receives the copy.
            grade.ClearSelection();
            foreach (DataGridViewRow linha in grade.Rows)
                linha.Selected = linha.Cells["CNPJ"].Value.ToString() == Cnpj2;
            // The message lists each target CNPJ on its own line after a blank line.
            Assert.Equal(new[] { "Parâmetros duplicados com sucesso para os CNPJs:\n\n" + Cnpj2 + "\n" },
                Ambiente.Mensagens(() => EmiteMDFeTestes.Campo<Button>(tela, "btConfirma").PerformClick()));
            tela.Dispose();

            TmdfeParam.ParamGerais copia = TmdfeParam.selecionaParamGerais(Cnpj2);
            // Every field is copied as stored, encrypted passwords included; only cnpj and the
            // certificate name change to the target's.
            Assert.Equal(new object[] { Cnpj2, 2, 8080, "proxy", "usu", origem.senhaproxy, origem.webservice, Cnpj2 + ".pfx", origem.senhacert },
                new object[] { copia.cnpj, copia.tpAmb, copia.porta, copia.proxy, copia.usuarioproxy, copia.senhaproxy, copia.webservice, copia.seriecertificado, copia.senhacert });
            // The target's certificate file must hold exactly the bytes of the source's.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Genericos.PASTA_CER, Cnpj + ".pfx")), File.ReadAllBytes(Path.Combine(Genericos.PASTA_CER, Cnpj2 + ".pfx")));
        }
    }
}
