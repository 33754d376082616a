#pragma warning disable 114
#define DEBUG
using System;
using System.Data.Common;
using System.Windows.Forms;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using Microsoft.Win32;
using System.Drawing.Imaging;
using EmissorMDFe.wsrecepcao;
using EmissorMDFe.wscancelamento;
using EmissorMDFe.wsconsultaprotocolo;

using System.Security.Cryptography.X509Certificates;
using EmissorMDFe.wsenvioenc;
using EmissorMDFe.AdmMDFe;
using System.Security.Cryptography;
using EmissorMDFe.wsstatusservico;
using EmissorMDFe.wsencerramento;
using EmissorMDFe.wsconsultaMDFeNaoEnc;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms.VisualStyles;
using EmissorMDFe.wsEventoMDFe;
namespace EmissorMDFe
{
    public partial class frmEmiteMDFe : Form
    {
        private static string numeroMDFeParmetro = "";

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
