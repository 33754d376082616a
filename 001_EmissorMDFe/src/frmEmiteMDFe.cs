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
            InitializeComponent();
            numeroMDFeParmetro = numeroMDFe;
        }

        private void BtConsultaProtocoloClick(object sender, EventArgs e)
        {
        }

        private void BtEditarInfPagClick(object sender, EventArgs e)
        {
        }

        private void BtEditarNFeClick(object sender, EventArgs e)
        {
        }

        private void BtEditarReboqueClick(object sender, EventArgs e)
        {
        }

        private void BtEditarSeguroClick(object sender, EventArgs e)
        {
        }

        private void BtEditarValeClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirAutDownXMLClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirCIOTClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirCondutorClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirContrClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirInfPagClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirLacreClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirMunDeDescarregamentoClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirMunicipioClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirNFeClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirReboqueClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirSeguroClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirUfClick(object sender, EventArgs e)
        {
        }

        private void BtExcluirValeClick(object sender, EventArgs e)
        {
        }

        private void BtExportarClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirAutDownXMLClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirCIOTClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirCondutorClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirContrClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirInfPagClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirLacreClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirMunDeDescarregamentoClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirMunicipioClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirNFeClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirReboqueClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirSeguroClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirUfClick(object sender, EventArgs e)
        {
        }

        private void BtIncluirValeClick(object sender, EventArgs e)
        {
        }

        private void BtLimpaCamposProdPreClick(object sender, EventArgs e)
        {
        }

        private void BtSairClick(object sender, EventArgs e)
        {
        }

        private void BtSalvarClick(object sender, EventArgs e)
        {
        }

        private void BtSelNFeDMSClick(object sender, EventArgs e)
        {
        }

        private void BtTransmitirClick(object sender, EventArgs e)
        {
        }

        private void Button1Click(object sender, EventArgs e)
        {
        }

        private void CbMunCTeSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbMunNFeSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbTipoEmitenteSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbTipoTransportadorSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbUFCTeSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbUfMunDescarregamentoSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbUfNFeSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CkbProprietarioClick(object sender, EventArgs e)
        {
        }

        private void DesabilitarTransmitir(object sender, EventArgs e)
        {
        }

        private void DgvCTesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void DgvEventoSelectionChanged(object sender, EventArgs e)
        {
        }

        private void DgvNFesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void DgvSeguroCargaCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void FrmEmiteMDFe_Load(object sender, EventArgs e)
        {
        }

        private void GroupBox18Enter(object sender, EventArgs e)
        {
        }

        private void RbCpfCnpjClick(object sender, EventArgs e)
        {
        }

        private void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void TbKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void TbcPrincipalSelected(object sender, TabControlEventArgs e)
        {
        }

        private void TbpCTeEnter(object sender, EventArgs e)
        {
        }

        private void TbpNfeEnter(object sender, EventArgs e)
        {
        }

        private void TxtNumeroTextChanged(object sender, EventArgs e)
        {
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
