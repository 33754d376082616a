/*
 * Edits the general parameters stored for the emitter currently selected in
 * Genericos.dadosEmitente, keyed by its CNPJ. The constructor binds the environment list, loads
 * any saved record into parGer and the text boxes, and decrypts both passwords; the Load handler
 * then picks the certificate mode from the certificate text. BtConfirmaClick checks the inputs,
 * builds a fresh ParamGerais with encrypted passwords and saves it through TmdfeParam. The
 * certificate and logo buttons copy the chosen file into PASTA_CER or PASTA_LOGO under a name made
 * from the CNPJ. The certificate validity label is refreshed after the form loads, after a
 * certificate is picked and before saving.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using EmissorMDFe.Entidades;

using AssinaXML;

namespace EmissorMDFe
{
	public partial class FrmParametrosGerais : Form
	{
		private GroupBox gbxParametrosGerais;
		private GroupBox groupBox2;
		private TextBox txtCNPJ;
		private Button btCancela;
		private Button btConfirma;
		private ComboBox cbAmbiente;
		private Label lbAmbiente;
		private Label lbProxy;
		private TextBox txtProxy;
		private Label lbUsuarioProxy;
		private TextBox txtUsuarioProxy;
		private Label lbSenhaProxy;
		private TextBox txtSenhaProxy;
		private Label lbWebService;
		private TextBox txtWebService;
		private GroupBox gbxCertificado;
		private Label lbSerieCertificado;
		private TextBox txtCertificado;
		private TextBox txtPorta;
		private Label lbPorta;
		private Label lbConfirmaSenha;
		private TextBox txtConfirmaSenhaCertificado;
		private Label lbSenha;
		private TextBox txtSenhaCertificado;
		private GroupBox gbxProxy;
		private Label label1;
		private TextBox txtConfirmaSenhaProxy;
		private Button btDuplicaParametros;
		private TextBox txtLogoMarca;
		private Label label4;
		private Button btLogo;
		private GroupBox groupBox1;
		private Label label2;
		/// <summary>
		/// One instance serves both directions: it decrypts the stored passwords in the constructor
		/// and encrypts them in BtConfirmaClick.
		/// </summary>
		private EmissorMDFe.Entidades.Criptografia c = new EmissorMDFe.Entidades.Criptografia();
		private GroupBox groupBox4;
		private Label lbValidade;
		private RadioButton rbSerie;
		private RadioButton rbArquivo;
		private OpenFileDialog openFileDialog1;
		private FolderBrowserDialog fbdAbrir;
		private SaveFileDialog sfd;
		private Button btAbrir;
		private Button btExclui;
		/// <summary>
		/// Replaced in the constructor by the stored record, which may be null. It is never updated
		/// after a save, so the duplication form gets the values as they were when this form
		/// opened.
		/// </summary>
		private EmissorMDFe.Entidades.TmdfeParam.ParamGerais parGer = new EmissorMDFe.Entidades.TmdfeParam.ParamGerais();

		public FrmParametrosGerais()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			//Tool tip
			System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
			ToolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			ToolTip1.IsBalloon = true;
			ToolTip1.ShowAlways = true;			
			// The tooltip states the duplication rule: everything except the logo is copied.
			ToolTip1.SetToolTip( this.btDuplicaParametros, "Duplica todos os parâmetros da empresa, exceto o item Logo Marca.");
					
			// DataSource is set before SelectedValue is assigned further down, so the value tpAmb
			// can match a list item. SelectedValue is read back with Convert.ToInt32 when saving.
			cbAmbiente.DataSource = Genericos.AmbienteLista();
            cbAmbiente.DisplayMember = "descricao";
            cbAmbiente.ValueMember = "tpAmb";
            txtCNPJ.Text = Genericos.dadosEmitente.Cnpj;
			
			// A null result means nothing is stored for this CNPJ. The else branch then disables
			// duplication, because there is nothing to copy.
			parGer = TmdfeParam.selecionaParamGerais(Genericos.dadosEmitente.Cnpj);
			
			if(parGer != null)
			{
				cbAmbiente.SelectedValue = parGer.tpAmb;
				txtPorta.Text =  parGer.porta.ToString();
	            txtWebService.Text = parGer.webservice;
	            txtProxy.Text =  parGer.proxy;
	            txtUsuarioProxy.Text =  parGer.usuarioproxy;
	            // The passwords are also copied into the confirmation boxes below, so unchanged
	            // passwords pass the match check in BtConfirmaClick.
	            txtSenhaProxy.Text =  c.Desencripta(parGer.senhaproxy);
	            txtCertificado.Text = parGer.seriecertificado;
	            txtSenhaCertificado.Text =  c.Desencripta(parGer.senhacert);	            
	            txtConfirmaSenhaProxy.Text =  txtSenhaProxy.Text;
	            txtConfirmaSenhaCertificado.Text =  txtSenhaCertificado.Text;
	            
		            	// The logo name is shown only if <CNPJ>.bmp exists in PASTA_LOGO. The logo
		            	// is tracked by this file name and not by the saved record.
		            	if(File.Exists(Genericos.PASTA_LOGO + Genericos.dadosEmitente.Cnpj + ".bmp"))
	            		{
	            			txtLogoMarca.Text = Genericos.dadosEmitente.Cnpj + ".bmp";	            			
	            		}
		            	
		            	// The designer BackColor already equals cor(true), so only the disabled
		            	// branch needs to repaint.
		            	btDuplicaParametros.Enabled = true;
		
			}
			else
			{
				btDuplicaParametros.Enabled = false;
				btDuplicaParametros.BackColor = cor(btDuplicaParametros.Enabled);
			}
		}
		
		/// <summary>
		/// The checks run in a fixed order and only the first failure is reported. An empty CNPJ
		/// closes the form, because nothing can be saved without an emitter.
		/// </summary>
		void BtConfirmaClick(object sender, EventArgs e)
		{
			if(txtCNPJ.Text.Trim().Equals(""))
			{
				MessageBox.Show("É obrigatório realizar a Seleção de Emitente para preechimento dos parâmetros!","Erro",
				                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,
				                System.Windows.Forms.MessageBoxDefaultButton.Button1);   
				Close();
			}
			else
			if(cbAmbiente.Text.Trim().Equals(""))
			{
				MessageBox.Show("É obrigatório o preenchimento do campo "+ lbAmbiente.Text +"!","Erro",
				                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,
				                System.Windows.Forms.MessageBoxDefaultButton.Button1);
				
				cbAmbiente.Focus();   
			}
			else
			if(!rbSerie.Checked && !rbArquivo.Checked)
			{
				MessageBox.Show("É obrigatório selecionar tipo de certificado!","Erro Arquivo Certificado Digital",
				                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,
				                System.Windows.Forms.MessageBoxDefaultButton.Button1);
				rbSerie.Focus();
			}			
			else
			if(txtCertificado.Text.Trim().Equals(""))
			{
				MessageBox.Show("É obrigatório o preenchimento do campo '"+ lbSerieCertificado.Text +"'!","Erro Arquivo Certificado Digital",
				                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,
				                System.Windows.Forms.MessageBoxDefaultButton.Button1);				
				
				txtCertificado.Focus();   
			}
			else
			{
				// A confirmation is compared only when the trimmed password is non-blank. A blank
				// password skips the check, whatever the confirmation box holds.
				if(txtSenhaProxy.Text.Trim() != "")
				{
					if(txtSenhaProxy.Text != txtConfirmaSenhaProxy.Text)
					{
						MessageBox.Show("Confirmação da Senha do Proxy diferente da senha digitada!","Erro Senha Proxy",
				                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,
				                System.Windows.Forms.MessageBoxDefaultButton.Button1);
						txtSenhaProxy.Focus();
						return;
					}
				}	
				if(txtSenhaCertificado.Text.Trim() != "")
				{
					if(txtSenhaCertificado.Text != txtConfirmaSenhaCertificado.Text)
					{
						MessageBox.Show("Confirmação da Senha do Certificado diferente da senha digitada!","Erro Senha Certificado",
				                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,
				                System.Windows.Forms.MessageBoxDefaultButton.Button1);
						txtSenhaCertificado.Focus();
						return;
					}
				}					
				
				this.Cursor = Cursors.WaitCursor;
				// The validity label is refreshed before saving. A certificate that fails to load
				// only turns the label red; it does not stop the save.
				MostraValidadeCertificado();
				
				// A new object is built instead of reusing parGer. If the port box is empty, porta
				// keeps the type's default. SoNumeroKeyPress limits that box to digits.
				EmissorMDFe.Entidades.TmdfeParam.ParamGerais m = new EmissorMDFe.Entidades.TmdfeParam.ParamGerais();
			 
				m.cnpj = txtCNPJ.Text.Trim();
				m.tpAmb = Convert.ToInt32(cbAmbiente.SelectedValue);
			 if(!txtPorta.Text.Trim().Equals(""))	m.porta = Convert.ToInt32(txtPorta.Text.Trim());
				
				m.webservice = txtWebService.Text.Trim();
				m.proxy = txtProxy.Text.Trim();
				m.usuarioproxy = txtUsuarioProxy.Text.Trim();
				// Both passwords are trimmed before encryption, while the confirmation checks
				// above compared the untrimmed text.
				m.senhaproxy = c.Encripta(txtSenhaProxy.Text.Trim());
				
				m.seriecertificado = txtCertificado.Text.Trim();
				m.senhacert = c.Encripta(txtSenhaCertificado.Text.Trim());			 
				 
				// GravaMdfeParam reports success as a bool. On failure the form stays open with
				// all inputs kept so the user can retry.
				if(EmissorMDFe.Entidades.TmdfeParam.GravaMdfeParam(m))
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("Parâmetros gravados com sucesso!","Gravação dos Parâmetros Gerais",
					                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information,
					                System.Windows.Forms.MessageBoxDefaultButton.Button1);
					btDuplicaParametros.Enabled = true;
					btDuplicaParametros.BackColor = cor(btDuplicaParametros.Enabled);
					Close();
				}
				else  
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("Erro ao gravar os Parâmetros Gerais!","Erro",
					                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,
					                System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
			}	
        }

        void BtCancelaClick(object sender, EventArgs e)
        {            
            // Close, not Dispose: the screen is shown with ShowDialog, and Mono's modal loop never
            // ends for a form disposed inside it, leaving the main window disabled.
            Close();
        }

        /// <summary>
        /// Shared by txtCNPJ and txtPorta. Only digits and backspace (char 8) get through; marking
        /// any other key Handled drops it.
        /// </summary>
        void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Deletes the stored record for the CNPJ but leaves the form open, the fields filled and
        /// the duplication button unchanged.
        /// </summary>
        void BtExcluiClick(object sender, EventArgs e)
        {
        	this.Cursor = Cursors.WaitCursor;
        	if(txtCNPJ.Text.Trim().Equals(""))
        	{
        		this.Cursor = Cursors.Default;
        		MessageBox.Show("Campo CNPJ é obrigatório para exclusão de registro!","Erro",
				                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,
				                System.Windows.Forms.MessageBoxDefaultButton.Button1);
        	}
        	else
        	if(TmdfeParam.excluiRegistro(txtCNPJ.Text.Trim()))
            {
            	this.Cursor = Cursors.Default;
        		MessageBox.Show("Parâmetros excluídos com sucesso!","Exclusão dos Parâmetros Gerais",
				                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information,
				                System.Windows.Forms.MessageBoxDefaultButton.Button1);																	
            }
            else
            {
            	this.Cursor = Cursors.Default;
        		MessageBox.Show("Não foi realizada a exclusão do registro!","Erro",
				                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,
				                System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }						
        }       
          
        /// <summary>
        /// The label is hidden and cleared first, so an earlier result never lingers. It is shown
        /// again only in Arquivo mode with a non-blank certificate name and password.
        /// </summary>
        void MostraValidadeCertificado()
        {
        	lbValidade.Visible = false;
        	lbValidade.Text = "";
        	
        	if(txtCertificado.Text.Trim() == "" || txtSenhaCertificado.Text.Trim() == "")
        	{        		
        	}
        	else
        	if(rbArquivo.Checked)
        	{	
	        	lbValidade.Visible = true;
	        	
	        	try
	        	{	
	        		System.Security.Cryptography.X509Certificates.X509Certificate2 x509 = AssinaXML.AssinadorXml.CarregaCertificado(Genericos.PASTA_CER + txtCertificado.Text.Trim(), txtSenhaCertificado.Text.Trim());
	        		
	        		string dataVencimento = x509.GetExpirationDateString();
	        	
	        		lbValidade.Text = "Validade: " + dataVencimento;
	        		
	        		DateTime dtt;
		        	if(DateTime.TryParse(dataVencimento, out dtt))
		        	{
		        		// For example, an expiry 10 days after today gives 10 and orange, 30 days
		        		// stays green, and 0 or less turns red. If the date string does not parse,
		        		// the text is shown but the colour keeps its previous value.
		        		int diasValidade = dtt.Subtract(DateTime.Today).Days;
		        		lbValidade.ForeColor = System.Drawing.Color.Green;
		        		if(diasValidade > 0)
		        		{
		        			if(diasValidade < 20)
		        			{
		        				lbValidade.ForeColor = System.Drawing.Color.Orange;	
		        			}
		        		}
		        		else
		        		{
		        			lbValidade.ForeColor = System.Drawing.Color.Red;	
		        		}
		        	}
	        	}
	        	catch
	        	{
	        		// Any exception from loading, such as a missing file or a wrong password, ends
	        		// up here.
	        		lbValidade.Text = "< certificado não encontrado ou senha inválida >";
	        		lbValidade.ForeColor = System.Drawing.Color.Red;	
	        	}
        	}
        }
		
		        
		/// <summary>
		/// The dialog result is not checked, so the decision rests only on FileName. Its initial
		/// designer value contains no .pfx, so it does nothing.
		/// </summary>
		void BtAbrirClick(object sender, EventArgs e)
		{
			//Abrir certificado
            openFileDialog1.ShowDialog();

            // Changing the process-wide current directory makes the relative copy target below
            // land in PASTA_CER.
            System.IO.Directory.SetCurrentDirectory(Genericos.PASTA_CER);
	           
            // This is a case-sensitive substring test, so "CERT.PFX" does nothing here. The Load
            // handler, by contrast, compares case-insensitively.
            if(!openFileDialog1.FileName.Contains(".pfx"))
            {
            }
            else
            {
                try
	           	{	// Copiar arquivos para pasta cert com nome arquivo = CNPJ selecionado
	                string[] separa;
	                string nomeArq;
	                nomeArq = Path.GetFileName(openFileDialog1.FileName);
	                separa = nomeArq.Split('.');

	                // An existing <CNPJ>.pfx is overwritten. The text box then holds only the file
	                // name, which MostraValidadeCertificado joins to PASTA_CER.
	                System.IO.File.Copy(openFileDialog1.FileName, txtCNPJ.Text.Trim() + ".pfx", true);	                
	                               
	                txtCertificado.Text = txtCNPJ.Text.Trim()  + ".pfx";
	                
	                MostraValidadeCertificado();
	            }
	            catch (Exception erro)
	            {
	            	string strErro = "Não foi possível atualizar o certificado digital!" + "\n\n" + erro.ToString();
	            	
                	// The error is written to the shared log only when one is open, and is always
                	// shown to the user.
                	if(Genericos.log != null)
                	{
               			Genericos.log.WriteLine("ERRO: "+strErro);
						Genericos.log.Flush();
                	}
                	
                    MessageBox.Show(strErro, "Erro ao salvar certificado digital",MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
	            }   
            }
		}
		
		/// <summary>
		/// Shared by both radio buttons. Browsing for a file is possible only in Arquivo mode; the
		/// label names what the text box holds.
		/// </summary>
		void RbClick(object sender, EventArgs e)
		{
			if(rbArquivo.Checked)
			{
				lbSerieCertificado.Text = "Arquivo";
				btAbrir.Enabled = true;
			}
			else
			{
				lbSerieCertificado.Text = "Série";
				btAbrir.Enabled = false;
			}
		}
		
		/// <summary>
		/// Runs after the constructor has filled txtCertificado, so a stored name containing .pfx
		/// in any case selects file mode and shows its validity. Anything else, including an empty
		/// box, selects Série.
		/// </summary>
		void FrmParametrosGeraisLoad(object sender, EventArgs e)
		{
			if(txtCertificado.Text.ToLower().Contains(".pfx"))
			{
				rbArquivo.Checked = true;
				lbSerieCertificado.Text = "Arquivo";
				btAbrir.Enabled = true;
				MostraValidadeCertificado();
			}
			else
			{
				rbSerie.Checked = true;
				lbSerieCertificado.Text = "Série";
				btAbrir.Enabled = false;
			}
		}
		/// <summary>
		/// Like BtAbrirClick, but for a .bmp copied into PASTA_LOGO. Any error is ignored silently.
		/// </summary>
		void BtLogoClick(object sender, EventArgs e)
		{
			openFileDialog1.ShowDialog();

            System.IO.Directory.SetCurrentDirectory(Genericos.PASTA_LOGO);
	           
            if(!openFileDialog1.FileName.Contains(".bmp"))
            {
            }
            else
            {
                try
	           	{
	                string[] separa;
	                string nomeArq;
	                nomeArq = Path.GetFileName(openFileDialog1.FileName);
	                separa = nomeArq.Split('.');

	                // The copy is skipped when the part before the first dot already equals the
	                // CNPJ. For example, choosing "<CNPJ>.bmp" from any folder copies nothing, yet
	                // the box still shows that name.
	                if(!separa[0].Trim().Equals(txtCNPJ.Text.Trim()))
	                System.IO.File.Copy(openFileDialog1.FileName, txtCNPJ.Text.Trim() + ".bmp", true);
	                                
	                txtLogoMarca.Text = txtCNPJ.Text.Trim()  + ".bmp";
	                
	            }
	            catch 
	            {
	            }   
            }
		}
					
		void Label2Click(object sender, EventArgs e)
		{
		}
			
		void BtDuplicaParametrosClick(object sender, EventArgs e)
		{			
			// Opened non-modally with the parGer loaded at construction. Saves made on this form
			// since then are not reflected.
			FrmDuplicaCertificados frmDuplCert = new FrmDuplicaCertificados(parGer);
			frmDuplCert.Show();
		}		
				
		/// <summary>
		/// Gives the button background for a state: the enabled colour matches the designer's 255,
		/// 185, 0, and the disabled colour is NavajoWhite.
		/// </summary>
		public System.Drawing.Color cor(bool habilitado)
		{
			System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
			
			if(habilitado)return (Color)cc.ConvertFromString("255; 185; 0");
			else    return Color.NavajoWhite;
		}
		

	}
}
