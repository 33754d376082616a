/*
 * Its members match the series combo of the manifest screen, which shows Descricao and selects by
 * Codigo.
 */
namespace EmissorMDFe
{
    public class DadosSerie
    {
        private int _Codigo;
        private string _Descricao;

        public int Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }
    }
}
