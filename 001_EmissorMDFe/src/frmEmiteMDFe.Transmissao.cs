using System;
using System.IO;
using System.Text;
using System.Xml;
using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// The issue screen's bottom buttons once the manifest is saved (transmit, consult, print,
    /// export) and its Histórico and Eventos tabs.
    /// </summary>
    public partial class frmEmiteMDFe
    {
        /// <summary>
        /// Writes the manifest's XML to arquivo: the mdfeProc (the signed MDFe and its protMDFe)
        /// once authorised, the signed MDFe alone before that. False with erro when nothing was
        /// sent yet.
        /// </summary>
        public static bool GravaXmlExportado(int idMDFe, string arquivo, ref string erro)
        {
            const string ns = "http://www.portalfiscal.inf.br/mdfe";
            string xmlMdfe = "";
            string xmlProt = "";
            if (!TmdfeXml.RetornaXmlMdfeProc(idMDFe, ref xmlMdfe, ref xmlProt) || xmlMdfe == "")
            {
                erro = "O MDF-e ainda não foi transmitido: não há XML para exportar.";
                return false;
            }
            XmlDocument envio = new XmlDocument();
            envio.PreserveWhitespace = true;
            envio.LoadXml(xmlMdfe);
            XmlNode mdfe = envio.GetElementsByTagName("MDFe", ns)[0];

            XmlDocument saida = new XmlDocument();
            saida.PreserveWhitespace = true;
            XmlNode prot = null;
            // The protocol is stored whole (retConsReciMDFe) only when the manifest is authorised.
            if (xmlProt.Contains("<protMDFe"))
            {
                XmlDocument retorno = new XmlDocument();
                retorno.PreserveWhitespace = true;
                retorno.LoadXml(xmlProt);
                prot = retorno.GetElementsByTagName("protMDFe", ns)[0];
            }
            if (prot == null)
                saida.AppendChild(saida.ImportNode(mdfe, true));
            else
            {
                XmlElement proc = saida.CreateElement("mdfeProc", ns);
                proc.SetAttribute("versao", "3.00");
                proc.AppendChild(saida.ImportNode(mdfe, true));
                proc.AppendChild(saida.ImportNode(prot, true));
                saida.AppendChild(proc);
            }
            File.WriteAllText(arquivo, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + saida.OuterXml, new UTF8Encoding(false));
            return true;
        }
    }
}
