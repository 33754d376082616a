/*
 * Tests the program's start against PostgreSQL: the seeding and version update of its tables, the
 * round trip of saved connection parameters, a refused password, and a connection check through
 * the loaded plug-in. Each start runs in a separate AppDomain (Partida runs ExecutaPartida there),
 * so its static connection is thrown away afterwards. Every test that rewrites the configuration
 * restores it in finally to the main database with the password mdfe, because the other tests
 * depend on that setting.
 */
using System;
using System.Data.Common;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Xunit;

namespace Tests
{
    public class InicioTestes
    {
        /// <summary>
        /// Reads only the first column of the first row. A SQL null comes back as DBNull, whose
        /// text is empty, so it counts as 0; max(idbd) on an empty mdfebd, for example, gives 0.
        /// </summary>
        private static int Conta(string sql)
        {
            DbDataReader r = ControleBanco.ExecutaSQL(sql);
            r.Read();
            return Convert.ToInt32(r[0].ToString() == "" ? "0" : r[0].ToString());
        }

        /// <summary>
        /// Each start is a new process, with its own static connection and commands: here a new
        /// AppDomain, on a database of its own, so the other tests' connection stays as it is.
        /// Returns the start's error text and the status, SEFAZ status and version row counts.
        /// </summary>
        private static string Partida()
        {
            // The new domain reuses the current setup information, so it loads the same assemblies
            // and configuration file.
            AppDomain dominio = AppDomain.CreateDomain("partida", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The result crosses back from the other domain as a plain string, stored through
                // SetData and read back with GetData.
                dominio.DoCallBack(ExecutaPartida);
                return (string)dominio.GetData("resultado");
            }
            finally
            {
                // Unloading in finally discards the start's statics, even when the callback
                // throws.
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// The counts are queried whether or not the connection opened. When it did not open, erro
        /// holds the connection error instead of a versaoBD message.
        /// </summary>
        private static void ExecutaPartida()
        {
            string erro = "";
            if (ControleBanco.abreConexao(ref erro))
                TmdfeBD.versaoBD(Genericos.versaoMDFe(), ref erro);
            // The format is error|status rows|SEFAZ status rows|mdfebd rows|max idbd, so a clean
            // start reads "|6|225|4|5".
            AppDomain.CurrentDomain.SetData("resultado", erro + "|" + Conta("select count(*) from mdfestatus") + "|" +
                Conta("select count(*) from mdfestasef") + "|" + Conta("select count(*) from mdfebd") + "|" + Conta("select max(idbd) from mdfebd"));
        }

        private static void Sql(string banco, string sql)
        {
            // The statement is wrapped in single quotes inside a double-quoted sh -c argument, so
            // the SQL passed here must contain no single quotes.
            Ambiente.Executa("sh", "-c \"PGPASSWORD=mdfe psql -q -h 127.0.0.1 -U mdfe -d " + banco + " -c '" + sql + "'\"");
        }

        [Fact]
        public void PrimeiraPartidaSemeiaAsTabelasEASegundaPassaNaVersao()
        {
            // The test uses a database of its own, so deleting rows and altering tables here
            // leaves the shared database untouched.
            string banco = Ambiente.Banco + "_inicio";
            try
            {
                Ambiente.CriaBanco(banco);
                Ambiente.GravaIni(banco, "mdfe");
                Assert.Equal("|6|225|4|5", Partida());
                // A second start must give the same counts, which shows that a database already at
                // the current version is neither reseeded nor given duplicate rows.
                Assert.Equal("|6|225|4|5", Partida());

                // At version 0 with the SEFAZ status reload failing, both tables stay as they were.
                Sql(banco, "delete from mdfebd; alter table mdfestasef rename descricao to d");
                // After the failed reload, mdfebd shows 3 rows but still has a max of 5.
                Assert.Equal("Erro na inclusão dos Status da SEFAZ tabela: mdfestasef!\nVersão da base esta desatualizada e não foi possível realizar a atualização correta da base!|6|225|3|5", Partida());
                // At version 1 with the version rows refused, the start reports it and goes on.
                Sql(banco, "alter table mdfestasef rename d to descricao; delete from mdfebd; insert into mdfebd values (1, 0, 0); alter table mdfebd add check (idbd < 3)");
                Assert.EndsWith("Realizar a atualização de base de dados para entrar no Sistema!|6|225|1|1", Partida());
            }
            finally
            {
                Ambiente.GravaIni(Ambiente.Banco, "mdfe");
            }
        }

        [Fact]
        public void ParametrosDeConexaoGravadosSaoLidosDeVolta()
        {
            // The password contains '=' and must still come back unchanged after it is saved.
            DadosConexao dados = new DadosConexao { TipoBD = 2, DLL = "MDFe.Cyrinia.dll", Host = "outro", Database = "base", Usuario = "usu", Senha = "s=1" };
            try
            {
                ControleBanco.GravaDadosConexao(dados);
                DadosConexao lidos = ControleBanco.LeDadosConexao();
                Assert.Equal(new object[] { 2, "MDFe.Cyrinia.dll", "outro", "base", "usu", "s=1" },
                    new object[] { lidos.TipoBD, lidos.DLL, lidos.Host, lidos.Database, lidos.Usuario, lidos.Senha });
                // The saved DLL name also becomes the plug-in file that ControleDLL uses.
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
                // The configuration now points at the main database with a wrong password. finally
                // puts mdfe back.
                Ambiente.GravaIni(Ambiente.Banco, "errada");
                Assert.False(ControleBanco.abreConexao(ref erro));
                Assert.StartsWith("Erro na conexão com banco de dados!", erro);
                // The server's own authentication message is passed through inside erro.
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
            // Connects with the working configuration first, so that ValidaConexao checks an open
            // connection through the plug-in.
            Ambiente.Conecta();
            Assert.True(ControleBanco.ValidaConexao(ref erro), erro);
            Assert.Equal("", erro);
        }
    }
}
