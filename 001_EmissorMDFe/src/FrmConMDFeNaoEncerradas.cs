/*
 * Runs the open-manifest query once, when the form loads, and binds the result to a two-column
 * read-only grid. The query's outcome decides what the bottom label shows: a count, the no-records
 * note, or an error that also pops up in a warning box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EmissorMDFe
{
    /// <summary>
    /// Manifesto Eletrônico > Consultar MDF-e não encerrados: asks the tax authority, through
    /// ConMDFeNaoEncerradas, for the chosen issuer's manifests that are still open and lists each
    /// one's access key and authorisation protocol. Status 112 (none found) is said on the screen;
    /// any other failure is shown in a message.
    /// </summary>
    public class FrmConMDFeNaoEncerradas : Form
    {
        private DataGridView dgvMDFe;
        private Label lbMensagem;
        private Button btSair;

        public FrmConMDFeNaoEncerradas()
        {
            InitializeComponent();
            // Hooked to Load so the query starts only after the controls built above exist.
            this.Load += new EventHandler(this.FrmConMDFeNaoEncerradasLoad);
        }

        private void InitializeComponent()
        {
            this.Text = "Consultar MDF-e não encerrados";
            this.BackColor = Color.White;
            this.ClientSize = new Size(640, 400);
            this.ControlBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            Label titulo = new Label { Text = "MDF-e NÃO ENCERRADOS", Location = new Point(12, 20), Size = new Size(300, 19), Font = new Font("Dosis", 11F, FontStyle.Bold), ForeColor = Color.FromArgb(90, 45, 145) };
            this.Controls.Add(titulo);
            Label emitente = new Label { Text = Genericos.dadosEmitente.RazaoSocial + " - CNPJ " + Genericos.dadosEmitente.Cnpj, Location = new Point(16, 44), Size = new Size(608, 17), ForeColor = Color.FromArgb(90, 45, 145), Font = new Font("Microsoft Sans Serif", 8.25F) };
            this.Controls.Add(emitente);

            dgvMDFe = Genericos.NovaGrade(new Point(16, 66), new Size(608, 250));
            dgvMDFe.Name = "dgvMDFe";
            dgvMDFe.TabIndex = 0;
            dgvMDFe.Columns.Add(new DataGridViewTextBoxColumn { Name = "chMDFe", DataPropertyName = "chMDFe", HeaderText = "Chave de Acesso", Width = 400, ReadOnly = true });
            dgvMDFe.Columns.Add(new DataGridViewTextBoxColumn { Name = "nProt", DataPropertyName = "nProt", HeaderText = "Protocolo", Width = 150, ReadOnly = true });
            this.Controls.Add(dgvMDFe);

            lbMensagem = new Label { Name = "lbMensagem", Location = new Point(16, 322), Size = new Size(608, 34), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, ForeColor = Color.FromArgb(90, 45, 145), Font = new Font("Microsoft Sans Serif", 8.25F) };
            this.Controls.Add(lbMensagem);

            btSair = Genericos.NovoBotao("FECHAR", new Point(275, 362), new Size(91, 28));
            btSair.Anchor = AnchorStyles.Bottom;
            btSair.TabIndex = 1;
            btSair.Click += new EventHandler(this.BtSairClick);
            this.Controls.Add(btSair);
            this.CancelButton = btSair;
        }

        private void FrmConMDFeNaoEncerradasLoad(object sender, EventArgs e)
        {
            List<ConMDFeNaoEncerradas.MDFeNaoEncerradas> lista = new List<ConMDFeNaoEncerradas.MDFeNaoEncerradas>();
            string erro = "";
            // Assigned inside the try; if the call throws, the finally runs and the exception
            // leaves the method, so this is never read unassigned.
            bool consultou;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                consultou = new ConMDFeNaoEncerradas().ConsultarMDFeNaoEncerradas(ref lista, ref erro);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Bound whether or not the query succeeded. The columns pick properties by their
            // DataPropertyName, chMDFe and nProt.
            dgvMDFe.DataSource = lista;
            if (consultou)
                lbMensagem.Text = lista.Count + " MDF-e não encerrado(s).";
            else if (erro.StartsWith("Status: 112"))
                lbMensagem.Text = "Nenhum MDF-e não encerrado para este emitente.\n" + erro.Replace("\n", " - ");
            else
            {
                lbMensagem.Text = erro.Replace("\n", " - ");
                MessageBox.Show(erro, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void BtSairClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
