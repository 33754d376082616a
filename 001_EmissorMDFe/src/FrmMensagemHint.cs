using System.Windows.Forms;

namespace EmissorMDFe
{
    public class FrmMensagemHint : Form
    {
        public FrmMensagemHint(string cnpj)
        {
            this.Text = "FrmMensagemHint";
        }
    }
}
