using System.Windows.Forms;

namespace EmissorMDFe
{
    public class frmGerenciaMDFe : Form
    {
        public frmGerenciaMDFe()
        {
            this.Text = "frmGerenciaMDFe";
        }
    }
}
