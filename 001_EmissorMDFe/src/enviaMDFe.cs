/*
 * Sends an MDF-e to the tax authority in two steps: it submits a lot with mdfeRecepcaoLote, then
 * fetches the processing result with mdfeRetRecepcao. Errors and any returned message are shown in
 * message boxes. Both steps share the same str and pmsgret variables passed by reference.
 */
namespace EmissorMDFe
{
    using System.Windows.Forms;

    public class enviaMDFe
    {
        private int idMDFe;

        public enviaMDFe(int pidMDFe)
        {
            this.idMDFe = pidMDFe;
        }

        /// <summary>
        /// Returns true only when both steps succeed. pidStatus is filled by the result query.
        /// </summary>
        public bool enviaSefaz(ref int pidStatus)
        {
            string str = "";
            string pmsgret = "";
            mdfeRecepcaoLote lote = new mdfeRecepcaoLote(this.idMDFe);
            if (!lote.envia(ref str,ref pmsgret))
            {
                Genericos.GravaLog("enviaSefaz() - Mensagem de erro mdfeRecepcaoLote.envia(): " +  pmsgret);
                MessageBox.Show("Erro no envio de MDF-e ''!\n\n" + pmsgret, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }
            // Waits 0xbb8 ms (3000 ms) on the calling thread between sending the lot and querying
            // its result.
            System.Threading.Thread.Sleep(0xbb8);

            mdfeRetRecepcao recepcao = new mdfeRetRecepcao(this.idMDFe);
            // str and pmsgret are the same variables the lot step filled, so the query step
            // receives whatever that step left in them.
            if (!recepcao.Envia(ref str, ref pidStatus, ref pmsgret))
            {
                Genericos.GravaLog("enviaSefaz() - Mensagem de erro mdfeRetRecepcao.envia(): " + pmsgret);
                MessageBox.Show("Erro no envio de MDF-e ''!\n\n" + pmsgret, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }
            else
            {
                if (pmsgret != "")
                {
                    MessageBox.Show(pmsgret, "Consulta SEFAZ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                return true;
            }
            
        }
    }
}
