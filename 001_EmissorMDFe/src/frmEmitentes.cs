using System.Windows.Forms;

namespace EmissorMDFe
{
    public class frmEmitentes : Form
    {
        public frmEmitentes(frmPrincipal principal)
        {
            this.Text = "frmEmitentes";
        }
    }
}
