using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The SEFAZ stand-in (stubs/sefaz) started once per port for the test run, and an issuer
    /// whose general parameters point at it, with a throw-away certificate.
    /// </summary>
    public static class SefazTeste
    {
        private static readonly Dictionary<int, Process> servidores = new Dictionary<int, Process>();

        /// <summary>
        /// processamento: the seconds the stand-in takes to process a batch, its own default when
        /// 0.
        /// </summary>
        public static void Inicia(int porta, int processamento = 0)
        {
            if (servidores.ContainsKey(porta))
                return;
            string exe = Path.Combine(Ambiente.Raiz, "stubs", "sefaz", "bin", "Debug", "net48", "SefazStub.exe");
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + porta + (processamento > 0 ? " " + processamento : "")) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            p.OutputDataReceived += delegate { };
            p.ErrorDataReceived += delegate { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            servidores[porta] = p;
            EventHandler encerra = delegate { if (!p.HasExited) p.Kill(); };
            AppDomain.CurrentDomain.ProcessExit += encerra;
            AppDomain.CurrentDomain.DomainUnload += encerra;
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", porta))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("SEFAZ stand-in did not start on port " + porta);
        }

        /// <summary>
        /// Connects, seeds, opens the log and names the plug-in as the program's start does, starts
        /// the stand-in on the port and makes the CNPJ the chosen issuer, its parameters
        /// (homologação) pointing at the stand-in.
        /// </summary>
        public static void PreparaEmitente(string cnpj, int porta)
        {
            string erro = "";
            Ambiente.Conecta();
            TmdfeBD.versaoBD(Genericos.versaoMDFe(), ref erro);
            if (Genericos.log == null)
                Genericos.AbreLog();
            ControleDLL controledll = new ControleDLL();
            Assert.True(controledll.setaDLL(ref erro), erro);
            Inicia(porta);
            Certificado.Cria(cnpj, cnpj + ".pfx");
            TmdfeParam.excluiRegistro(cnpj);
            TmdfeParam.GravaMdfeParam(new TmdfeParam.ParamGerais
            {
                cnpj = cnpj, tpAmb = 2, proxy = "", porta = 0, usuarioproxy = "", senhaproxy = "",
                webservice = "http://127.0.0.1:" + porta + "/",
                seriecertificado = cnpj + ".pfx", senhacert = new Criptografia().Encripta(Certificado.Senha)
            });
            Genericos.dadosEmitente = controledll.ObtemDadosEmitente(cnpj);
        }
    }
}
