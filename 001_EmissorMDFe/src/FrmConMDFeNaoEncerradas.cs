using System.Windows.Forms;

namespace EmissorMDFe
{
    public class FrmConMDFeNaoEncerradas : Form
    {
        public FrmConMDFeNaoEncerradas()
        {
            this.Text = "FrmConMDFeNaoEncerradas";
        }
    }
}
