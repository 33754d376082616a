#pragma warning disable 114
#define DEBUG
using System;
using System.Data.Common;
using System.Windows.Forms;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Microsoft.Win32;
using System.Drawing.Imaging;

using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms.VisualStyles;
namespace EmissorMDFe
{
    public partial class frmEmiteMDFe : Form
    {
        private static string numeroMDFeParmetro = "";

        public frmEmiteMDFe(string numeroMDFe)
        {
            numeroMDFeParmetro = numeroMDFe;
        }

        private void GroupBox12Enter(object sender, EventArgs e)
        {
        }

        private void TbRazaoSocialTextChanged(object sender, EventArgs e)
        {
        }

        private void Button3Click(object sender, EventArgs e)
        {
        }

        private void TextBox1TextChanged(object sender, EventArgs e)
        {
        }

        private void BtConfirmaClick(object sender, EventArgs e)
        {
        }
    }
}
