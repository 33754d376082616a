/*
 * Builds a stack of coloured notices for one issuer at construction time. The CNPJ is normalised,
 * then the checks run in order and each one adds a label, stopping early when there is no CNPJ or
 * no parameters row. AdicionaAviso places every label through the shared proximaLinha cursor, so
 * notices appear top to bottom in call order. The last check turns the certificate expiry into a
 * red, orange or green notice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EmissorMDFe.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// The hint panel frmPrincipal opens after the issuer screen closes: what the user must know
    /// before issuing for that issuer (none chosen, general parameters not filled yet, how far off
    /// its certificate expires). Works with an empty CNPJ and with no parameters row.
    /// </summary>
    public class FrmMensagemHint : Form
    {
        private static readonly Color ROXO = Color.FromArgb(90, 45, 145);
        /// <summary>
        /// Y position of the next notice; it starts below the title at y 26 and grows by 42 per
        /// notice.
        /// </summary>
        private int proximaLinha = 60;

        public FrmMensagemHint(string cnpj)
        {
            InitializeComponent();
            // Null becomes empty and spaces are trimmed, so an all-blank CNPJ takes the no-issuer
            // path.
            MontaAvisos((cnpj ?? "").Trim());
        }

        private void InitializeComponent()
        {
            this.Text = "Avisos";
            this.BackColor = Color.White;
            this.ClientSize = new Size(837, 516);
            this.ControlBox = false;
            this.ShowIcon = false;
            this.AutoScroll = true;
            this.Controls.Add(new Label { Text = "AVISOS", Location = new Point(12, 26), Size = new Size(260, 19), Font = new Font("Dosis", 11F, FontStyle.Bold), ForeColor = ROXO });
        }

        private void AdicionaAviso(string texto, Color cor)
        {
            Label aviso = new Label { Text = texto, Location = new Point(20, proximaLinha), Size = new Size(790, 36), ForeColor = cor, Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold) };
            this.Controls.Add(aviso);
            // Labels are 36 high, so the 42 step leaves a 6-pixel gap: notices sit at 60, 102, 144
            // and so on.
            proximaLinha += 42;
        }

        private void MontaAvisos(string cnpj)
        {
            if (cnpj == "")
            {
                AdicionaAviso("Nenhum emitente selecionado: escolha-o em Emitente > Dados do Emitente para emitir manifestos.", Color.Red);
                return;
            }
            // The company name is added only when the CNPJ matches the issuer currently held in
            // Genericos.dadosEmitente.
            string nome = cnpj.Equals(Genericos.dadosEmitente.Cnpj) ? " - " + Genericos.dadosEmitente.RazaoSocial : "";
            AdicionaAviso("Emitente: " + cnpj + nome, ROXO);

            TmdfeParam.ParamGerais param = TmdfeParam.selecionaParamGerais(cnpj);
            if (param == null)
            {
                AdicionaAviso("Os parâmetros gerais deste emitente ainda não foram preenchidos (ambiente, web service e certificado): " +
                    "acesse Sistema > Parâmetros > Gerais antes de emitir.", Color.Red);
                return;
            }
            // A tpAmb of 1 is shown as Produção; every other value is shown as Homologação.
            AdicionaAviso("Ambiente: " + (param.tpAmb == 1 ? "Produção" : "Homologação"), ROXO);
            if (param.webservice == "")
                AdicionaAviso("O endereço do web service não foi informado nos parâmetros gerais.", Color.Red);
            AvisoCertificado(cnpj);
        }

        /// <summary>
        /// Colours as FrmParametrosGerais does: red when expired (0 days or less), orange when
        /// under 20 days remain.
        /// </summary>
        private void AvisoCertificado(string cnpj)
        {
            string vencimento;
            try
            {
                vencimento = Genericos.retornaValidadeCertificado(cnpj);
            }
            catch (Exception ex)
            {
                Genericos.GravaLog("FrmMensagemHint: " + ex.ToString());
                // A failed lookup is logged and turned into an empty string, so TryParse fails and
                // the not-found notice is shown instead of an exception.
                vencimento = "";
            }
            DateTime dtt;
            if (!DateTime.TryParse(vencimento, out dtt))
            {
                AdicionaAviso("Certificado digital não encontrado ou senha inválida: revise-o nos parâmetros gerais.", Color.Red);
                return;
            }
            // Days counts whole days and truncates: expiry 10 days ahead gives 10 and an orange
            // notice, while 25 days ahead gives green.
            int diasValidade = dtt.Subtract(DateTime.Today).Days;
            if (diasValidade <= 0)
                AdicionaAviso("O certificado digital venceu em " + dtt.ToString("dd/MM/yyyy") + ": os manifestos não serão autorizados.", Color.Red);
            else if (diasValidade < 20)
                AdicionaAviso("O certificado digital vence em " + diasValidade + " dias (" + dtt.ToString("dd/MM/yyyy") + "): providencie a renovação.", Color.Orange);
            else
                AdicionaAviso("Certificado digital válido até " + dtt.ToString("dd/MM/yyyy") + " (" + diasValidade + " dias).", Color.Green);
        }
    }
}
