using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EmissorMDFe;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestFramework("Tests.Arranque", "Tests")]

namespace Tests
{
    /// <summary>
    /// xunit's own framework, made before any test class: Mono initialises a class such as
    /// Genericos (its folders from HOME) as soon as it compiles a method that reads its static
    /// fields, e.g. a test class's constructor, before that constructor could call Ambiente.
    /// </summary>
    public class Arranque : Xunit.Sdk.XunitTestFramework
    {
        public Arranque(Xunit.Abstractions.IMessageSink mensagens) : base(mensagens)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Ambiente).TypeHandle);
        }
    }

    /// <summary>
    /// The install folder under a temporary HOME, with MDF-e.ini pointing at a fresh stand-in
    /// database (stubs/erp/cria_banco.sh) and the plug-in beside it, as the README's start lays
    /// them out. Made once per test run, before any of the program's classes is touched.
    /// </summary>
    public static class Ambiente
    {
        public static readonly string Banco = Environment.GetEnvironmentVariable("MDFE_BANCO_TESTES") ?? "mdfe_testes";
        public static readonly string Raiz;
        public static readonly string Home;
        public static readonly string PastaInstalacao;

        static Ambiente()
        {
            Raiz = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Raiz, "MDFe.sln")))
                Raiz = Path.GetDirectoryName(Raiz.TrimEnd('/'));
            Home = Path.Combine(Path.GetTempPath(), "mdfe-testes-" + Process.GetCurrentProcess().Id);
            Environment.SetEnvironmentVariable("HOME", Home);
            PastaInstalacao = Path.Combine(Home, "Beltaro Sistemas", "MDFe");
            Directory.CreateDirectory(PastaInstalacao);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MDFe.Cyrinia.dll"), Path.Combine(PastaInstalacao, "MDFe.Cyrinia.dll"), true);
            CriaBanco(Banco);
            GravaIni(Banco, "mdfe");
        }

        public static void CriaBanco(string banco)
        {
            Executa("sh", "\"" + Path.Combine(Raiz, "stubs", "erp", "cria_banco.sh") + "\" " + banco);
        }

        public static void GravaIni(string banco, string senha)
        {
            ControleBanco.GravaDadosConexao(new DadosConexao { TipoBD = 2, DLL = "MDFe.Cyrinia.dll", Host = "mdfe", Database = banco, Usuario = "mdfe", Senha = senha });
        }

        /// <summary>
        /// Connects the program as its start does; throws with the reason when it can't.
        /// </summary>
        public static void Conecta()
        {
            string erro = "";
            Assert.True(ControleBanco.abreConexao(ref erro), erro);
        }

        /// <summary>
        /// Runs the action on this thread and answers every message box it shows (Mono's
        /// MessageBoxForm) with the given result; returns their texts.
        /// </summary>
        public static List<string> Mensagens(Action acao, DialogResult resposta = DialogResult.OK)
        {
            List<string> textos = new List<string>();
            using (Timer relogio = new Timer { Interval = 50 })
            {
                relogio.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                        {
                            textos.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = resposta;
                            return;
                        }
                };
                relogio.Start();
                acao();
            }
            return textos;
        }

        public static string Executa(string programa, string argumentos)
        {
            ProcessStartInfo psi = new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                string saida = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new Exception(programa + " " + argumentos + ": " + saida);
                return saida;
            }
        }
    }
}
