using System;
using System.Data.Common;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Xunit;

namespace Tests
{
    public class InicioTestes
    {
        private static int Conta(string sql)
        {
            DbDataReader r = ControleBanco.ExecutaSQL(sql);
            r.Read();
            return Convert.ToInt32(r[0].ToString() == "" ? "0" : r[0].ToString());
        }

        [Fact]
        public void PrimeiraPartidaSemeiaAsTabelasEASegundaPassaNaVersao()
        {
            Ambiente.CriaBanco(Ambiente.Banco);
            Ambiente.GravaIni(Ambiente.Banco, "mdfe");
            string erro = "";
            Ambiente.Conecta();
            Assert.Equal(0, Conta("select count(*) from mdfestatus"));

            Assert.True(TmdfeBD.versaoBD(Genericos.versaoMDFe(), ref erro), erro);
            Assert.Equal(6, Conta("select count(*) from mdfestatus"));
            Assert.Equal(225, Conta("select count(*) from mdfestasef"));
            Assert.Equal(5, Conta("select max(idbd) from mdfebd"));

            // The second start is a new process: its static connection and commands are new too.
            AppDomain segunda = AppDomain.CreateDomain("segunda", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                segunda.DoCallBack(SegundaPartida);
                Assert.Equal("", segunda.GetData("erro"));
            }
            finally
            {
                AppDomain.Unload(segunda);
            }
            Assert.Equal(4, Conta("select count(*) from mdfebd"));
        }

        private static void SegundaPartida()
        {
            string erro = "";
            if (ControleBanco.abreConexao(ref erro))
                TmdfeBD.versaoBD(Genericos.versaoMDFe(), ref erro);
            AppDomain.CurrentDomain.SetData("erro", erro);
        }

        [Fact]
        public void ParametrosDeConexaoGravadosSaoLidosDeVolta()
        {
            DadosConexao dados = new DadosConexao { TipoBD = 2, DLL = "MDFe.Cyrinia.dll", Host = "outro", Database = "base", Usuario = "usu", Senha = "s=1" };
            try
            {
                ControleBanco.GravaDadosConexao(dados);
                DadosConexao lidos = ControleBanco.LeDadosConexao();
                Assert.Equal(new object[] { 2, "MDFe.Cyrinia.dll", "outro", "base", "usu", "s=1" },
                    new object[] { lidos.TipoBD, lidos.DLL, lidos.Host, lidos.Database, lidos.Usuario, lidos.Senha });
                Assert.Equal("MDFe.Cyrinia.dll", ControleDLL.ARQ_DLL);
            }
            finally
            {
                Ambiente.GravaIni(Ambiente.Banco, "mdfe");
            }
        }

        [Fact]
        public void SenhaErradaERecusadaEInformada()
        {
            string erro = "";
            try
            {
                Ambiente.GravaIni(Ambiente.Banco, "errada");
                Assert.False(ControleBanco.abreConexao(ref erro));
                Assert.StartsWith("Erro na conexão com banco de dados!", erro);
                Assert.Contains("password authentication failed", erro);
            }
            finally
            {
                Ambiente.GravaIni(Ambiente.Banco, "mdfe");
            }
        }

        [Fact]
        public void ConexaoValidaPeloPlugInCarregadoDaPastaDeInstalacao()
        {
            string erro = "";
            Ambiente.Conecta();
            Assert.True(ControleBanco.ValidaConexao(ref erro), erro);
            Assert.Equal("", erro);
        }
    }
}
