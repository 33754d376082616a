/*
 * Copies one emitter's general parameters and certificate onto other emitters chosen in a grid.
 * The constructor takes the source parameters, shows the source CNPJ and binds the emitter list to
 * the grid. On confirm, each selected row other than the source CNPJ gets a new ParamGerais built
 * from the source's connection, proxy and certificate fields, which TmdfeParam.GravaMdfeParam
 * saves. When the certificate is a .pfx file, that file is copied under the target CNPJ's name.
 * Errors build up across all rows and are shown together in one message at the end.
 */
#region Diretivas
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using System.Linq;
using System.IO;

using System.Data.Common;


using EmissorMDFe.Entidades;
using ParamGerais = EmissorMDFe.Entidades.TmdfeParam.ParamGerais;
#endregion

namespace EmissorMDFe
{
	public class FrmDuplicaCertificados : Form
	{
		#region Componentes
		private Label lbCnpj;
		private GroupBox groupBox1;
		private Button btConfirma;
		private Button btSair;
		private DataGridViewTextBoxColumn uf;
		private DataGridViewTextBoxColumn razaoSocial;
		private DataGridViewTextBoxColumn CNPJ;
		private DataGridView dgvEmitentes;
		private TextBox txtCNPJ;
		private GroupBox groupBox2;
		private Label label2;
		#endregion

		#region Atributos
		private ParamGerais parGer = null;
		#endregion
		private ControleDLL controledll = new ControleDLL();
		private System.ComponentModel.IContainer components = null;
		#region Construtor
		public FrmDuplicaCertificados(ParamGerais parGerParametro)
		{
			this.parGer = parGerParametro;
			InitializeComponent();
			// parGer must not be null here, because its cnpj is read right away.
			this.txtCNPJ.Text = parGer.cnpj.Trim();
			this.dgvEmitentes.DataSource = this.controledll.ObtemListaEmitente("","");
		}
		#endregion


		#region Métodos


		/// <summary>
		/// Closes the dialog by disposing it, with no changes saved.
		/// </summary>
		void BtSairClick(object sender, EventArgs e)
		{
			this.Dispose();
		}

		void BtConfirmaClick(object sender, EventArgs e)
		{
            // verificar se algum destino foi selecionado
			if (this.parGer != null)
			{
				int rowCount;
				// Only selected rows are counted, so with no selection nothing happens.
				rowCount = dgvEmitentes.Rows.GetRowCount(DataGridViewElementStates.Selected);

				if (rowCount > 0)
				{
					string erro;
					string certOK;
					erro = "";
					certOK = "";

					for (int i = 0; i < rowCount; i++)
					{
						ParamGerais pg;
						string cnpj;
						pg = new ParamGerais();
						// The cell is read by the column name "CNPJ", which is bound to the list's
						// Cnpj property.
						cnpj = dgvEmitentes.SelectedRows[i].Cells["CNPJ"].Value.ToString().Trim();

						if(cnpj.Trim().Equals(this.parGer.cnpj.Trim()))
						{
						}
						else
						{
							pg.cnpj               = cnpj;
							pg.tpAmb              = this.parGer.tpAmb;
							pg.webservice         = this.parGer.webservice;
							pg.porta              = this.parGer.porta;
							pg.proxy              = this.parGer.proxy;
							pg.senhaproxy         = this.parGer.senhaproxy;
							pg.usuarioproxy       = this.parGer.usuarioproxy;
							// A .pfx certificate is renamed per target, so a target CNPJ C gets
							// "C.pfx". Any other certificate name is shared unchanged.
							if (this.parGer.seriecertificado.Contains(".pfx"))
							    pg.seriecertificado   = cnpj + ".pfx";
							    
							else
							    pg.seriecertificado   = this.parGer.seriecertificado;
							pg.senhacert          = this.parGer.senhacert;
							
							// The file copy runs only after the parameters were saved, so a failed
							// save leaves no certificate behind.
							if (TmdfeParam.GravaMdfeParam(pg))
							{
								try
								{
									string dirCertificados;
									string sourceFIleName;
									string destFIleName;
									dirCertificados = Genericos.PASTA_CER;
									sourceFIleName = System.IO.Path.Combine(dirCertificados, this.parGer.seriecertificado.Trim());
									destFIleName   = System.IO.Path.Combine(dirCertificados, pg.seriecertificado.Trim());
                                    
                                    if (pg.seriecertificado.Contains(".pfx"))
                                    {
    									if (File.Exists(sourceFIleName))
    									{
    										// Overwrites any existing file of the same name. If
    										// the source file is missing, nothing is copied and
    										// the CNPJ is left off the success list.
    										File.Copy(sourceFIleName, destFIleName, true);
    										certOK = certOK + pg.cnpj.Trim() + "\n";
    									}       
                                    }     
								}
								catch (System.Exception err)
								{
									// A failed copy is reported for its CNPJ, but the parameters
									// already saved for it stay.
									erro = erro + "Erro ao copiar arquivo para  CNPJ " + pg.cnpj + "! \n";
									if (Genericos.log != null)
									{
										Genericos.log.WriteLine("Erro ao copiar arquivo:" + err.ToString());
										Genericos.log.Flush();
									}
								}
							}
							else
							{
								this.Cursor = Cursors.Default;
								erro = erro + "Erro ao gravar os Parâmetros Gerais do CNPJ " + pg.cnpj  + "! \n";
								continue;
							}
						}
					}
                    
					if (erro.Equals(""))
					{
						// Lists only the CNPJs whose certificate file was copied.
						MessageBox.Show("Parâmetros duplicados com sucesso para os CNPJs:\n\n" + certOK,
						                 "Duplicação dos Parâmetros Gerais", MessageBoxButtons.OK,
						                 MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					}
					else
					{
						MessageBox.Show(erro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						erro = "";
					}
				}
			}
		}

		#endregion

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDuplicaCertificados));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			this.label2 = new Label();
			this.groupBox2 = new GroupBox();
			this.lbCnpj = new Label();
			this.txtCNPJ = new TextBox();
			this.btSair = new Button();
			this.btConfirma = new Button();
			this.groupBox1 = new GroupBox();
			this.dgvEmitentes = new DataGridView();
			this.CNPJ = new DataGridViewTextBoxColumn();
			this.razaoSocial = new DataGridViewTextBoxColumn();
			this.uf = new DataGridViewTextBoxColumn();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvEmitentes)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Font = new Font("Dosis", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = Color.FromArgb(90, 45, 145);
			this.label2.Location = new Point(12, 26);
			this.label2.Name = "label2";
			this.label2.Size = new Size(260, 19);
			this.label2.TabIndex = 7;
			this.label2.Text = "DUPLICA PARÂMETROS";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lbCnpj);
			this.groupBox2.Controls.Add(this.txtCNPJ);
			this.groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new Point(16, 50);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(806, 42);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Empresa Origem";
			// 
			// lbCnpj
			// 
			this.lbCnpj.Font = new Font("Neo Sans Pro", 8F);
			this.lbCnpj.ForeColor = SystemColors.ControlText;
			this.lbCnpj.Location = new Point(306, 18);
			this.lbCnpj.Name = "lbCnpj";
			this.lbCnpj.Size = new Size(78, 13);
			this.lbCnpj.TabIndex = 1;
			this.lbCnpj.Text = "CNPJ Emitente";
			this.lbCnpj.TextAlign = ContentAlignment.TopRight;
			// 
			// txtCNPJ
			// 
			this.txtCNPJ.Font = new Font("Neo Sans Pro", 8F);
			this.txtCNPJ.Location = new Point(388, 15);
			this.txtCNPJ.MaxLength = 14;
			this.txtCNPJ.Name = "txtCNPJ";
			this.txtCNPJ.ReadOnly = true;
			this.txtCNPJ.Size = new Size(143, 20);
			this.txtCNPJ.TabIndex = 0;
			this.txtCNPJ.TabStop = false;
			this.txtCNPJ.TextAlign = HorizontalAlignment.Right;
			// 
			// btSair
			// 
			this.btSair.BackColor = Color.Orange;
			this.btSair.FlatAppearance.BorderSize = 0;
			this.btSair.FlatStyle = FlatStyle.Flat;
			this.btSair.ForeColor = Color.Indigo;
			this.btSair.Image = ((Image)(resources.GetObject("btSair.Image")));
			this.btSair.ImageAlign = ContentAlignment.MiddleLeft;
			this.btSair.Location = new Point(417, 473);
			this.btSair.Name = "btSair";
			this.btSair.Size = new Size(75, 28);
			this.btSair.TabIndex = 45;
			this.btSair.Text = "FECHAR";
			this.btSair.TextAlign = ContentAlignment.MiddleRight;
			this.btSair.UseVisualStyleBackColor = false;
			this.btSair.Click += new EventHandler(this.BtSairClick);
			// 
			// btConfirma
			// 
			this.btConfirma.BackColor = Color.Orange;
			this.btConfirma.FlatAppearance.BorderSize = 0;
			this.btConfirma.FlatStyle = FlatStyle.Flat;
			this.btConfirma.ForeColor = Color.Indigo;
			this.btConfirma.Image = ((Image)(resources.GetObject("btConfirma.Image")));
			this.btConfirma.ImageAlign = ContentAlignment.MiddleLeft;
			this.btConfirma.Location = new Point(322, 473);
			this.btConfirma.Name = "btConfirma";
			this.btConfirma.Size = new Size(91, 28);
			this.btConfirma.TabIndex = 44;
			this.btConfirma.Text = "CONFIRMA";
			this.btConfirma.TextAlign = ContentAlignment.MiddleRight;
			this.btConfirma.UseVisualStyleBackColor = false;
			this.btConfirma.Click += new EventHandler(this.BtConfirmaClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dgvEmitentes);
			this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new Point(16, 98);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(807, 364);
			this.groupBox1.TabIndex = 46;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Seleção de Empresas a serem duplicadas";
			// 
			// dgvEmitentes
			// 
			this.dgvEmitentes.AllowUserToAddRows = false;
			this.dgvEmitentes.AllowUserToDeleteRows = false;
			this.dgvEmitentes.AllowUserToOrderColumns = true;
			dataGridViewCellStyle1.Font = new Font("Neo Sans Pro", 8F);
			dataGridViewCellStyle1.ForeColor = Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(235, 235, 235);
			dataGridViewCellStyle1.SelectionForeColor = Color.Black;
			this.dgvEmitentes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvEmitentes.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.dgvEmitentes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgvEmitentes.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dgvEmitentes.BackgroundColor = Color.White;
			this.dgvEmitentes.BorderStyle = BorderStyle.None;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(235, 235, 235);
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgvEmitentes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvEmitentes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvEmitentes.Columns.AddRange(new DataGridViewColumn[] {
									this.CNPJ,
									this.razaoSocial,
									this.uf});
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(235, 235, 235);
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.dgvEmitentes.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvEmitentes.GridColor = SystemColors.GrayText;
			this.dgvEmitentes.Location = new Point(7, 20);
			this.dgvEmitentes.Name = "dgvEmitentes";
			this.dgvEmitentes.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = Color.White;
			dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(235, 235, 235);
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.Desktop;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.dgvEmitentes.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvEmitentes.RowHeadersWidth = 31;
			dataGridViewCellStyle5.BackColor = Color.White;
			dataGridViewCellStyle5.Font = new Font("Neo Sans Pro", 8F);
			dataGridViewCellStyle5.ForeColor = Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(235, 235, 235);
			dataGridViewCellStyle5.SelectionForeColor = Color.Black;
			this.dgvEmitentes.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvEmitentes.ScrollBars = ScrollBars.Vertical;
			this.dgvEmitentes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvEmitentes.Size = new Size(792, 335);
			this.dgvEmitentes.StandardTab = true;
			this.dgvEmitentes.TabIndex = 10;
			this.dgvEmitentes.TabStop = false;
			// 
			// CNPJ
			// 
			this.CNPJ.DataPropertyName = "Cnpj";
			dataGridViewCellStyle6.Font = new Font("Neo Sans Pro", 8F);
			this.CNPJ.DefaultCellStyle = dataGridViewCellStyle6;
			this.CNPJ.HeaderText = "CNPJ";
			this.CNPJ.MaxInputLength = 14;
			this.CNPJ.MinimumWidth = 150;
			this.CNPJ.Name = "CNPJ";
			this.CNPJ.ReadOnly = true;
			this.CNPJ.Width = 150;
			// 
			// razaoSocial
			// 
			this.razaoSocial.DataPropertyName = "razaoSocial";
			dataGridViewCellStyle7.Font = new Font("Neo Sans Pro", 8F);
			this.razaoSocial.DefaultCellStyle = dataGridViewCellStyle7;
			this.razaoSocial.FillWeight = 500F;
			this.razaoSocial.HeaderText = "Razão Social";
			this.razaoSocial.MaxInputLength = 100;
			this.razaoSocial.MinimumWidth = 560;
			this.razaoSocial.Name = "razaoSocial";
			this.razaoSocial.ReadOnly = true;
			this.razaoSocial.Width = 560;
			// 
			// uf
			// 
			this.uf.DataPropertyName = "uf";
			dataGridViewCellStyle8.Font = new Font("Neo Sans Pro", 8F);
			this.uf.DefaultCellStyle = dataGridViewCellStyle8;
			this.uf.HeaderText = "UF";
			this.uf.MaxInputLength = 2;
			this.uf.MinimumWidth = 49;
			this.uf.Name = "uf";
			this.uf.ReadOnly = true;
			this.uf.Width = 49;
			// 
			// FrmDuplicaCertificados
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = Color.White;
			this.ClientSize = new Size(837, 516);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btSair);
			this.Controls.Add(this.btConfirma);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDuplicaCertificados";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvEmitentes)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
