/*
 * Calls ControleDLL's ERP read methods against the ERP's sample rows. The constructor opens the
 * log once and requires setaDLL to load the plug-in, using its error text as the assertion
 * message. The tests check issuer lookup by CNPJ and by the start of the company name, series by
 * issuer, municipalities with their codes, NF-e selection by number range and by issue period
 * without the cancelled one, and the error given when the configuration names no DLL.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EmissorMDFe;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ERP's data as the program reads it: ControleDLL with the plug-in loaded from the
    /// install folder, against the stand-in's sample rows (stubs/erp/erp.sql).
    /// </summary>
    public class EmitenteTestes
    {
        private readonly ControleDLL controledll = new ControleDLL();

        public EmitenteTestes()
        {
            if (Genericos.log == null)
                Genericos.AbreLog();
            string erro = "";
            // On failure, erro holds the reason, which becomes the assertion message.
            Assert.True(controledll.setaDLL(ref erro), erro);
        }

        [Fact]
        public void EmitentesPorCnpjEPorInicioDaRazaoSocial()
        {
            ArrayList porCnpj = controledll.ObtemListaEmitente("12345678000195", "");
            TcEmitentes e = Assert.IsType<TcEmitentes>(Assert.Single(porCnpj));
            Assert.Equal(new[] { "TRANSPORTES GAUCHOS LTDA", "0961234567", "Transgaúcho", "4314902", "PORTO ALEGRE", "RS", "90200001" },
                new[] { e.RazaoSocial, e.InscricaoEstadual, e.Fantasia, e.MunicipioCod, e.MunicipioDes, e.Uf, e.Cep });

            // A lowercase prefix matches the uppercase company names, and the sequence is compared
            // in order, so the order of the results is part of the check.
            ArrayList porNome = controledll.ObtemListaEmitente("", "transp");
            Assert.Equal(new[] { "12345678000195", "45612378000184" }, porNome.Cast<TcEmitentes>().Select(x => x.Cnpj));
        }

        [Fact]
        public void SerieDoEmitenteEAPrimeiraPorImpressora()
        {
            DadosSerie serie = Assert.Single(controledll.SelecionaSerie("12345678000195"));
            Assert.Equal(1, serie.Codigo);
            Assert.Equal("MDF-e", serie.Descricao);
            // Each issuer has a single series; the second issuer's series code is 2.
            Assert.Equal(2, Assert.Single(controledll.SelecionaSerie("98765432000198")).Codigo);
        }

        [Fact]
        public void MunicipiosDaUFComCodigoIBGE()
        {
            List<MunicipioIBGE> sc = controledll.SelecionaMunicipiosUF("SC");
            // Compared in order, so the list has to come sorted by name.
            Assert.Equal(new[] { "Blumenau 4202404", "Chapecó 4204202", "Florianópolis 4205407", "Joinville 4209102" },
                sc.Select(m => m.MunicipioDes + " " + m.MunicipioCod));
        }

        [Fact]
        public void NotasPorFaixaDeNumeroSemACancelada()
        {
            // An empty period with the range 102 to 105 selects by number, both ends included; 103
            // is missing from the result, and the numbers are sorted before the comparison.
            List<DadosNFe> notas = controledll.SelecionaNotasFiscais("12345678000195", "1", 102, 105, "", "");
            Assert.Equal(new[] { 102, 104, 105 }, notas.Select(n => n.Numero).OrderBy(n => n));
            DadosNFe n104 = notas.Single(n => n.Numero == 104);
            Assert.Equal(new object[] { "43240312345678000195550010000001041100007283", "1", "06/03/2024 10:45:00", "12345678909", 12500.00m },
                new object[] { n104.ChaveAcesso, n104.Serie, n104.Emissao, n104.CPFCNPJDestinatario, n104.Valor });
        }

        [Fact]
        public void NotasPorPeriodoDeEmissaoSemACancelada()
        {
            // Number zero and an empty series turn off the number filter; the period 05/03 to
            // 07/03 returns 104 and 105 only.
            List<DadosNFe> notas = controledll.SelecionaNotasFiscais("12345678000195", "", 0, 0, "05/03/2024", "07/03/2024");
            Assert.Equal(new[] { 104, 105 }, notas.Select(n => n.Numero).OrderBy(n => n));
            Assert.Equal(45.90m, notas.Single(n => n.Numero == 105).Valor);
        }

        [Fact]
        public void IniSemDLLDaAMensagemDoSetaDLL()
        {
            string erro = "";
            try
            {
                // The connection is written with an empty DLL name, so setaDLL has to stop and
                // explain the missing configuration.
                ControleBanco.GravaDadosConexao(new DadosConexao { TipoBD = 2, DLL = "", Host = "mdfe", Database = Ambiente.Banco, Usuario = "mdfe", Senha = "mdfe" });
                Assert.False(controledll.setaDLL(ref erro));
                Assert.Equal("Nome da DLL a ser utilizada não foi configurada!\nAcessar a opção de Parâmetros e realizar a configuração da DLL!", erro);
            }
            finally
            {
                // Runs even when an assertion fails, because the constructors of later tests need
                // setaDLL to succeed again.
                Ambiente.GravaIni(Ambiente.Banco, "mdfe");
            }
        }
    }
}
