using EmissorMDFe;
using Xunit;

namespace Tests
{
    public class SefazTestes
    {
        private const int Porta = 18105;
        private const string Cnpj = "12345678000195";

        public SefazTestes()
        {
            SefazTeste.PreparaEmitente(Cnpj, Porta);
        }

        [Fact]
        public void StatusDoServicoEmOperacao()
        {
            int cStat = 0;
            string xMotivo = "", dhRecbto = "", erro = "";
            Assert.True(new ConsultarSatus().ConsultarStatus(ref cStat, ref xMotivo, ref dhRecbto, ref erro), erro);
            Assert.Equal(107, cStat);
            Assert.NotEqual("", dhRecbto);
        }
    }
}
