/*
 * A Windows Forms screen for keeping group records, each keyed by a parent code and a child code,
 * with account and history settings, discount limits and a grid of price policies per group. The
 * constructor sets the idle button state and, for one company type, a shorter name limit. The
 * Leave handlers of the two code boxes do the lookups. Leaving the parent code chooses between
 * new-group and subgroup handling. Leaving the child code copies the stored record into the boxes
 * and fills the policy grid. Both handlers write the shared mode field altera, and a value of 3
 * makes them lookups only.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS {
	public partial class Cad_Grupos : Form{

		/// <summary>
		/// Connection string passed to every NG_ business call and to the error logger.
		/// </summary>
		string con;
		/// <summary>
		/// Mode set by the code lookups: 1 when the parent or child code has no stored record, 2
		/// when the child code's record is found or the parent's next child code is filled in, and
		/// 3 makes both Leave handlers only look up and display.
		/// </summary>
		int altera;
		int alterapol;
		/// <summary>
		/// 1 when the typed parent code has no record and the form is in new parent-group mode, 0
		/// once an existing parent is found.
		/// </summary>
		int gruponovo;
		/// <summary>
		/// Policies for the current parent and child code, bound to gvpolitica by carregarGrid;
		/// replaced on each reload.
		/// </summary>
		System.Collections.Generic.List<CL_GruposPoliticapreco> objListGruposPoliticapreco;
		System.ComponentModel.IContainer components;
		TabControl tabAbas;
		TabPage tabPage1;
		TextBox txtgenuina;
		TextBox txtmodelo;
		TextBox txtlinha;
		TextBox txtcomfamil;
		TextBox txtcomcodf;
		TextBox txtcomnome;
		TextBox txtcomcod;
		Label label5;
		Label label3;
		Label label4;
		Label label2;
		Label label1;
		TabPage tabPage2;
		TextBox txtdhdesrc;
		TextBox txthdesrc;
		TextBox txtddesrc;
		TextBox txtdesrc;
		TextBox txtdhdespg;
		TextBox txthdespg;
		TextBox txtddespg;
		TextBox txtdespg;
		TextBox txtdhjurrc;
		TextBox txthjurrc;
		TextBox txtdjurrc;
		TextBox txtjurrc;
		TextBox txtdhjurpg;
		TextBox txthjurpg;
		TextBox txtdjurpg;
		TextBox txtjurpg;
		TextBox txtdhdvcpa;
		TextBox txthdvcpa;
		TextBox txtddevcpa;
		TextBox txtdevcpa;
		TextBox txtdhdvvda;
		TextBox txthdvvda;
		TextBox txtddevvda;
		TextBox txtdevvda;
		TextBox txtdhiscpa;
		TextBox txthiscpa;
		TextBox txtdcpa;
		TextBox txtcpa;
		TextBox txtdhisvda;
		TextBox txthisvda;
		TextBox txtdvda;
		TextBox txtvda;
		Label label23;
		Label label24;
		Label label25;
		Label label26;
		Label label11;
		Label label7;
		Label label8;
		Label label9;
		Label label10;
		TabPage tabPage3;
		TextBox txtmgmin;
		Label label27;
		TextBox txtperdes;
		Label label28;
		TextBox txtlimdes;
		Label label22;
		Label label125;
		Label label126;
		Label label127;
		Label label128;
		Label label129;
		Label label124;
		Label label123;
		Label label122;
		Label label121;
		Label label120;
		NumericBox.NumericBox txtbsvl24;
		NumericBox.NumericBox txtbsvl23;
		NumericBox.NumericBox txtbsvl22;
		NumericBox.NumericBox txtbsvl21;
		NumericBox.NumericBox txtlimvlr12;
		NumericBox.NumericBox txtbsvl14;
		NumericBox.NumericBox txtbsvl13;
		NumericBox.NumericBox txtbsvl12;
		NumericBox.NumericBox txtbsvl11;
		NumericBox.NumericBox txtlimvlr1;
		Button btn_manutencao;
		Button btn_exclusao;
		Button btn_imprimir;
		Button btn_sair;
		Button btn_abandona;
		Button btn_confirma;
		PictureBox btnPesquisa;
		TextBox txtGeraInv;
		Label label29;
		TextBox txtIntegracao;
		Label label30;
		PictureBox btnCtaCompra;
		PictureBox btnCtaVenda;
		TabPage tabPage4;
		DataGridView gvpolitica;
		Label label31;
		Label label33;
		Label label32;
		TextBox txtnomepolitica;
		TextBox txtpolitica;
		TextBox txtcodpol;
		NumericBox.NumericBox txtdescpol;
		Button btnConfirmaPolitica;
		Button btnExcluiPolitica;
		Button btnManutPolitica;
		Button btnAbandonaPolitica;
		DataGridViewTextBoxColumn Column1;
		DataGridViewTextBoxColumn Column2;
		DataGridViewTextBoxColumn Column3;
		DataGridViewTextBoxColumn Column4;
		DataGridViewTextBoxColumn Column5;
		DataGridViewTextBoxColumn Column6;
		TabPage tabPage5;
		TextBox txtDeshispisvda;
		TextBox txtHpisvda;
		TextBox txtDesdpisvda;
		TextBox txtDebpisvda;
		TextBox txtDescipicpa;
		TextBox txtCreipicpa;
		TextBox txtDeshisipicpa;
		TextBox txtHipicpa;
		TextBox txtDesdipicpa;
		TextBox txtDebipicpa;
		TextBox txtDescicmvda;
		TextBox txtDesccofcpa;
		TextBox txtCrecofcpa;
		TextBox txtDeshiscofcpa;
		TextBox txtHcofcpa;
		TextBox txtDesdcofcpa;
		TextBox txtDebcofcpa;
		TextBox txtDeshisicmvda;
		TextBox txtHicmvda;
		TextBox txtDesdicmvda;
		TextBox txtDebicmvda;
		TextBox txtDescpiscpa;
		TextBox txtCrepiscpa;
		TextBox txtDeshispiscpa;
		TextBox txtHpiscpa;
		TextBox txtDesdpiscpa;
		TextBox txtDebpiscpa;
		TextBox txtDescicmcpa;
		TextBox txtCreicmcpa;
		TextBox txtDeshisicmcpa;
		TextBox txtHisicmcpa;
		TextBox txtDesdicmcpa;
		TextBox txtDebicmcpa;
		Label label17;
		Label label18;
		Label label19;
		Label label20;
		Label label21;
		Label label12;
		Label label13;
		Label label14;
		Label label15;
		Label label16;
		Label label6;
		TextBox txtDescfrtcpa;
		TextBox txtfrtcpa;
		Label label38;
		TextBox txtDescsaitransf;
		TextBox txtstrans;
		TextBox txtDescenttransf;
		TextBox txtetrans;
		Label label36;
		Label label37;
		TextBox txtDescsoutsai;
		TextBox txtsoutct;
		TextBox txtHisoutent;
		TextBox txtshoutc;
		TextBox txtDescEoutent;
		TextBox txteoutct;
		Label label34;
		Label label35;
		Label label39;
		Label label40;
		TextBox txtDescipivda;
		TextBox txtCreipivda;
		TextBox txtDeshisipivda;
		TextBox txtHipivda;
		TextBox txtDesdipivda;
		TextBox txtDebipivda;
		TextBox txtDesccofvda;
		TextBox txtCrecofvda;
		TextBox txtDeshiscofvda;
		TextBox txtHcofvda;
		TextBox txtDesdcofvda;
		TextBox txtDebcofvda;
		TextBox txtDescpisvda;
		TextBox txtCrepisvda;
		Label label41;
		Label label42;
		Label label43;
		Label label44;
		Label label45;
		TextBox txtDescissqn;
		TextBox txtCreissqn;
		TextBox txtDeshisissqn;
		TextBox txtHissqn;
		TextBox txtDesdissqn;
		TextBox txtDebissqn;
		Label label46;
		Label label47;
		TextBox txtCreicmvda;
		Label label48;
		TextBox txtMensagem;
		TextBox txtVend;
		Label label49;
		public Cad_Grupos(string con) {
			this.con = con;
			InitializeComponent();
			// Stops the grid from adding a column per property of the bound list, so only its
			// designer columns show.
			gvpolitica.AutoGenerateColumns = false;
			// Start in the idle state: confirm and abandon are off and the tabs are locked until
			// desativar_botoes runs.
			ativar_botoes();
			// The company record is read once, here; a null result only shows a message and the
			// form stays open with the default name length.
			CL_Empresa empresa = new NG_Empresa().buscaEmpresa(con);
			if(empresa != null) {
				// Only for this emitter value is the group name capped at 30 characters; other
				// companies keep the box's existing limit.
				if(empresa.emp_emissor == "SAFARI") {
					txtcomnome.MaxLength = 30;
				}
			}
			else {
				MessageBox.Show("Erro ao buscar os dados da empresa: " , "ERRO" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Resets every box to its blank-record value: numeric boxes and the history-code boxes get
		/// "0", the inventory flag gets "S", the flag in txtVend gets "N", and the rest are
		/// emptied.
		/// </summary>
		private void limpa_txt() {
			txtvda.Text = "";
			((Control)txtlimvlr12).Text = "0";
			((Control)txtbsvl24).Text = "0";
			((Control)txtbsvl23).Text = "0";
			((Control)txtbsvl22).Text = "0";
			((Control)txtbsvl21).Text = "0";
			((Control)txtlimvlr1).Text = "0";
			((Control)txtbsvl14).Text = "0";
			((Control)txtbsvl13).Text = "0";
			((Control)txtbsvl12).Text = "0";
			((Control)txtbsvl11).Text = "0";
			txtmodelo.Text = "";
			txtlinha.Text = "";
			txtgenuina.Text = "";
			txtcpa.Text = "";
			txtcomfamil.Text = "";
			txtcomcodf.Text = "";
			txtcomnome.Text = "";
			txtcomcod.Text = "";
			txtmgmin.Text = "";
			txtperdes.Text = "";
			txtlimdes.Text = "";
			// A new record defaults to "S" here, while setDadosComposic overwrites it with the
			// stored com_inven.
			txtGeraInv.Text = "S";
			txtIntegracao.Text = "";
			txtMensagem.Text = "";
			txtVend.Text = "N";

			txtdespg.Text = "";
			txtddespg.Text = "";
			txthdespg.Text = "";
			txtdhdespg.Text = "";
			txtdesrc.Text = "";
			txtddesrc.Text = "";
			txthdesrc.Text = "";
			txtdhdesrc.Text = "";
			txtjurpg.Text = "";
			txtdjurpg.Text = "";
			txthjurpg.Text = "";
			txtdhjurpg.Text = "";
			txtjurrc.Text = "";
			txtdjurrc.Text = "";
			txthjurrc.Text = "";
			txtdhjurrc.Text = "";
			txtdevcpa.Text = "";
			txtddevcpa.Text = "";
			txthdvcpa.Text = "";
			txtdhdvcpa.Text = "";
			txtdevvda.Text = "";
			txtddevvda.Text = "";
			txthdvvda.Text = "";
			txtdhdvvda.Text = "";
			txtcpa.Text = "";
			txtdcpa.Text = "";
			txthiscpa.Text = "";
			txtdhiscpa.Text = "";
			txtvda.Text = "";
			txtdvda.Text = "";
			txthisvda.Text = "";
			txtdhisvda.Text = "";

			txtfrtcpa.Text = "";
			txtDescfrtcpa.Text = "";
			txtDebicmcpa.Text = "";
			txtDesdicmcpa.Text = "";
			txtDeshisicmcpa.Text = "";
			// History codes start at "0" rather than empty, matching the ToString of the numeric
			// c_h... values that setDadosComposic writes into these boxes.
			txtHisicmcpa.Text = "0";
			txtCreicmcpa.Text = "";
			txtDescicmcpa.Text = "";
			txtDebpiscpa.Text = "";
			txtDesdpiscpa.Text = "";
			txtDeshispiscpa.Text = "";
			txtHpiscpa.Text = "0";
			txtCrepiscpa.Text = "";
			txtDescpiscpa.Text = "";
			txtDebcofcpa.Text = "";
			txtDesdcofcpa.Text = "";
			txtDeshiscofcpa.Text = "";
			txtHcofcpa.Text = "0";
			txtCrecofcpa.Text = "";
			txtDesccofcpa.Text = "";
			txtDebipicpa.Text = "";
			txtDesdipicpa.Text = "";
			txtDeshisipicpa.Text = "";
			txtHipicpa.Text = "0";
			txtCreipicpa.Text = "";
			txtDescipicpa.Text = "";
			txtDebicmvda.Text = "";
			txtDesdicmvda.Text = "";
			txtDeshisicmvda.Text = "";
			txtHicmvda.Text = "0";
			txtCreicmvda.Text = "";
			txtDescicmvda.Text = "";
			txtDebpisvda.Text = "";
			txtDesdpisvda.Text = "";
			txtDeshispisvda.Text = "";
			txtHpisvda.Text = "0";
			txtCrepisvda.Text = "";
			txtDescpisvda.Text = "";
			txtDebcofvda.Text = "";
			txtDesdcofvda.Text = "";
			txtDeshiscofvda.Text = "";
			txtHcofvda.Text = "0";
			txtCrecofvda.Text = "";
			txtDesccofvda.Text = "";
			txtDebipivda.Text = "";
			txtDesdipivda.Text = "";
			txtDeshisipivda.Text = "";
			txtHipivda.Text = "0";
			txtCreipivda.Text = "";
			txtDescipivda.Text = "";

			txtDebissqn.Text = "";
			txtDesdissqn.Text = "";
			txtDeshisissqn.Text = "";
			txtHissqn.Text = "0";
			txtCreissqn.Text = "";
			txtDescissqn.Text = "";

			txtetrans.Text = "";
			txtDescenttransf.Text = "";
			txtstrans.Text = "";
			txtDescsaitransf.Text = "";
			txteoutct.Text = "";
			txtDescEoutent.Text = "";
			// Unlike its neighbouring account boxes, this history box is reset to "0" because it
			// mirrors the numeric com_shoutc.
			txtshoutc.Text = "0";
			txtsoutct.Text = "";
			txtDescsoutsai.Text = "";
			txtHisoutent.Text = "";

			// Returns to the first tab so the next record starts at the code fields.
			tabAbas.SelectedIndex = 0;
		}
		/// <summary>
		/// Idle state: record actions (maintain, delete, print, exit) are on, confirm and abandon
		/// are off, and the tab control is disabled so nothing is edited until a record is chosen.
		/// </summary>
		private void ativar_botoes() {
			btn_abandona.Enabled = false;
			btn_confirma.Enabled = false;
			btn_exclusao.Enabled = true;
			btn_imprimir.Enabled = true;
			btn_manutencao.Enabled = true;
			btn_sair.Enabled = true;
			tabAbas.Enabled = false;
			// Re-enables the detail boxes that txtcomcod_Leave disables when it switches to new
			// parent-group mode.
			txtcomcodf.Enabled = true;
			txtcomfamil.Enabled = true;
			txtlinha.Enabled = true;
			txtmodelo.Enabled = true;
			txtgenuina.Enabled = true;
			txtGeraInv.Enabled = true;
			txtIntegracao.Enabled = true;
		}
		/// <summary>
		/// Editing state, the inverse of ativar_botoes: only confirm and abandon stay usable among
		/// the buttons, and the tabs unlock; the detail boxes keep whatever state they had.
		/// </summary>
		private void desativar_botoes() {
			btn_abandona.Enabled = true;
			btn_confirma.Enabled = true;
			btn_exclusao.Enabled = false;
			btn_imprimir.Enabled = false;
			btn_manutencao.Enabled = false;
			btn_sair.Enabled = false;
			tabAbas.Enabled = true;
		}
		private void btn_sair_Click(object sender , EventArgs e) {
			this.Close();
		}
		/// <summary>
		/// Resolves the parent code when focus leaves its box; its result depends on altera, so
		/// that field must already hold the right mode.
		/// </summary>
		private void txtcomcod_Leave(object sender , EventArgs e) {
			try {
				// An empty box only clears the shown name; no lookup and no mode change happen.
				if(txtcomcod.Text != "") {
					// Dots are removed before parsing, so "1.234" is looked up as 1234. Any other
					// non-digit text makes Convert.ToInt32 throw, which lands in the catch below.
					CL_Composic composicaoPai = new NG_Composic().buscaComposic(Convert.ToInt32(txtcomcod.Text.Replace(".", "")) , con);

					// In every mode except 3, the lookup decides whether the user is adding a
					// subgroup under an existing parent or creating a new parent group.
					if(altera != 3) {
						if(composicaoPai != null) {
							// Asks for the child code to propose under this parent; a result of 0
							// or less shows an error and leaves name, child code and mode as they
							// were.
							int codf = NG_Composic.buscaCodf(composicaoPai.com_cod , con);
							if(codf > 0) {
								txtcomnome.Text = composicaoPai.com_nome;
								txtcomcodf.Text = codf.ToString();
								txtcomcodf.Focus();
								gruponovo = 0;

								// The proposed child code is then checked again when focus leaves
								// txtcomcodf, which may change altera to 1 if no record exists for
								// it.
								altera = 2;
							}
							else {
								MessageBox.Show("Não foi possível encontrar o próximo código do sub-grupo" , "Erro" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
							}
						}
						else {
							// No parent record: the form works on a new parent group, so the
							// subgroup and detail boxes are locked until ativar_botoes re-enables
							// them.
							altera = 1;
							txtcomcodf.Enabled = false;
							txtcomfamil.Enabled = false;
							txtlinha.Enabled = false;
							txtmodelo.Enabled = false;
							txtgenuina.Enabled = false;
							txtGeraInv.Enabled = false;
							txtIntegracao.Enabled = false;
							gruponovo = 1;
						}
					}
					else {
						// In mode 3 only the name is shown or a not-found message; altera and
						// gruponovo stay unchanged.
						if(composicaoPai == null) {
							MessageBox.Show("Registro nao encontrado" , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
						}
						else {
							txtcomnome.Text = composicaoPai.com_nome;
							txtcomcodf.Focus();
						}
					}
				}
				else {
					// An empty parent code leaves the other boxes and altera as they were.
					txtcomnome.Text = "";

				}
			}
			catch(Exception ex) {
				// The full exception text is logged first and then shown to the user; the handler
				// swallows the exception, so focus moves on normally.
				NG_Funcoes.gravaErro(ex.ToString() , con);
				MessageBox.Show("ERRO: " + ex.ToString() , "ERRO" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Loads the price policies for the current parent and child codes into gvpolitica;
		/// txtcomcod must hold a number, or the parse throws and is logged like any other error.
		/// </summary>
		private void carregarGrid() {
			try {
				int codpai = Convert.ToInt32(txtcomcod.Text.Replace(".", ""));
				// An empty child code is sent as 0, e.g. parent "12" with an empty child lists
				// policies for (12, 0).
				int codfilho = txtcomcodf.Text == "" ? 0 : Convert.ToInt32(txtcomcodf.Text.Replace(".", ""));
				objListGruposPoliticapreco = new NG_GruposPoliticapreco().listar(codpai , codfilho , con);
				if(objListGruposPoliticapreco != null) {
					// On a null result the grid keeps its previous data source and only an error
					// is shown.
					gvpolitica.DataSource = objListGruposPoliticapreco;
				}
				else {
					MessageBox.Show("Erro ao listar as politica de preço por grupo" , "ERRO" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
				}
			}
			catch(Exception e) {
				NG_Funcoes.gravaErro(e.ToString() , con);
				MessageBox.Show("ERRO: " + e.ToString() , "ERRO" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Loads the full record for the parent and child pair when focus leaves the child code
		/// box, and sets altera from whether it exists.
		/// </summary>
		private void txtcomcodf_Leave(object sender , EventArgs e) {
			try {
				// Both codes are needed; if either is empty, focus jumps to the abandon button
				// instead of doing a lookup.
				if(txtcomcod.Text != "" && txtcomcodf.Text != "") {
					CL_Composic composicao = new NG_Composic().buscaComposicf(Convert.ToInt32(txtcomcod.Text.Replace(".", "")) , Convert.ToInt32(txtcomcodf.Text.Replace(".", "")) , con);

					// Outside mode 3, the lookup both fills the form and decides between edit (2)
					// and insert (1).
					if(altera != 3) {

						if(composicao != null) {
							setDadosComposic(composicao);
							// The grid is refreshed only here, after the record is shown; in mode
							// 3 the policy grid keeps whatever was loaded before.
							carregarGrid();
							txtlinha.Focus();

							altera = 2;
						}
						else {
							// No record for this pair means a new subgroup. The boxes keep their
							// current contents, because nothing clears them on this path.
							altera = 1;
						}
					}
					else {
						// Mode 3 shows the record and moves focus to confirm, so the user can
						// finish the action with the record in view.
						if(composicao == null) {
							MessageBox.Show("Registro nao encontrado: " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
						}
						else {
							setDadosComposic(composicao);
							btn_confirma.Focus();
						}
					}
				}
				else {
					btn_abandona.Focus();
				}
			}
			catch(Exception ex) {
				NG_Funcoes.gravaErro(ex.ToString() , con);
				MessageBox.Show("ERRO: " + ex.ToString() , "ERRO" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Copies a stored group record into the edit boxes. Numbers go through ToString with the
		/// current culture, and codes and flags are copied as text. The name, minimum margin and
		/// the description boxes next to each account are not set here.
		/// </summary>
		private void setDadosComposic(CL_Composic objComposic) {
			try {
				// Must only be called with a record that is not null. A null argument throws on
				// this first access, which the catch logs and shows.
				txtcomfamil.Text = objComposic.com_famil;
				((Control)txtlimvlr12).Text = objComposic.com_limvl2.ToString();
				((Control)txtbsvl24).Text = objComposic.com_bsvl24.ToString();
				((Control)txtbsvl23).Text = objComposic.com_bsvl23.ToString();
				((Control)txtbsvl22).Text = objComposic.com_bsvl22.ToString();
				((Control)txtbsvl21).Text = objComposic.com_bsvl21.ToString();
				((Control)txtlimvlr1).Text = objComposic.com_limvl1.ToString();
				((Control)txtbsvl14).Text = objComposic.com_bsvl14.ToString();
				((Control)txtbsvl13).Text = objComposic.com_bsvl13.ToString();
				((Control)txtbsvl12).Text = objComposic.com_bsvl12.ToString();
				((Control)txtbsvl11).Text = objComposic.com_bsvl11.ToString();
				txtmodelo.Text = objComposic.com_modelo;
				txtlinha.Text = objComposic.com_linha;
				txtgenuina.Text = objComposic.com_genuin;
				txtcpa.Text = objComposic.com_cpa;
				txtvda.Text = objComposic.com_vda;
				txtGeraInv.Text = objComposic.com_inven;
				txtIntegracao.Text = objComposic.com_integra;
				// The discount percentage is numeric and so is converted, while the discount limit
				// beside it is stored as text and copied directly.
				txtperdes.Text = objComposic.com_perdes.ToString();
				txtlimdes.Text = objComposic.com_limdes;
				txtMensagem.Text = objComposic.com_mensagem;
				txtVend.Text = objComposic.com_vend;
				txthjurpg.Text = objComposic.com_hjurpg.ToString();
				txtjurpg.Text = objComposic.com_jurpg;
				txthjurrc.Text = objComposic.com_hjurrc.ToString();
				txtjurrc.Text = objComposic.com_jurrc;
				txthdesrc.Text = objComposic.com_hdesrc.ToString();
				txtdesrc.Text = objComposic.com_desrc;
				txthdespg.Text = objComposic.com_hdespg.ToString();
				txtdespg.Text = objComposic.com_despg;
				txthdvcpa.Text = objComposic.com_hdvcpa.ToString();
				txtdevcpa.Text = objComposic.com_devcpa;
				txthdvvda.Text = objComposic.com_hdvvda.ToString();
				txtdevvda.Text = objComposic.com_devvda;
				txthiscpa.Text = objComposic.com_hiscpa.ToString();
				txthisvda.Text = objComposic.com_hisvda.ToString();
				txteoutct.Text = objComposic.com_eoutct;
				txtshoutc.Text = objComposic.com_shoutc.ToString();
				txtsoutct.Text = objComposic.com_soutct;
				txtetrans.Text = objComposic.com_etrans;
				txtstrans.Text = objComposic.com_strans;
				txtfrtcpa.Text = objComposic.com_frtcpa;

				// Tax account codes for purchases (ICMS, PIS, COFINS, IPI). Only the credit side
				// is loaded for ICMS, because the record supplies no debit value for it here.
				txtCreicmcpa.Text = objComposic.c_cicmcpa;
				txtDebpiscpa.Text = objComposic.c_dpiscpa;
				txtCrepiscpa.Text = objComposic.c_cpiscpa;
				txtDebcofcpa.Text = objComposic.c_dcofcpa;
				txtCrecofcpa.Text = objComposic.c_ccofcpa;
				txtDebipicpa.Text = objComposic.c_dipicpa;
				txtCreipicpa.Text = objComposic.c_cipicpa;

				txtDebicmvda.Text = objComposic.c_dicmvda;
				txtCreicmvda.Text = objComposic.c_cicmvda;
				txtDebpisvda.Text = objComposic.c_dpisvda;
				txtCrepisvda.Text = objComposic.c_cpisvda;
				txtDebcofvda.Text = objComposic.c_dcofvda;
				txtCrecofvda.Text = objComposic.c_ccofvda;
				txtDebipivda.Text = objComposic.c_dipivda;
				txtCreipivda.Text = objComposic.c_cipivda;
				
				txtDebissqn.Text = objComposic.c_dissqn;
				txtCreissqn.Text = objComposic.c_cissqn;

				// History codes for each tax account are numeric in the record and are shown as
				// text, matching the "0" defaults set by limpa_txt.
				txtHisicmcpa.Text = objComposic.c_hicmcpa.ToString();
				txtHpiscpa.Text = objComposic.c_hpiscpa.ToString();
				txtHcofcpa.Text = objComposic.c_hcofcpa.ToString();
				txtHipicpa.Text = objComposic.c_hipicpa.ToString();
				txtHicmvda.Text = objComposic.c_hicmvda.ToString();
				txtHpisvda.Text = objComposic.c_hpisvda.ToString();
				txtHcofvda.Text = objComposic.c_hcofvda.ToString();
				txtHipivda.Text = objComposic.c_hipivda.ToString();

			}
			catch(Exception ex) {
				// Any failure while copying leaves the boxes filled up to the field that failed;
				// the rest keep their earlier values.
				NG_Funcoes.gravaErro(ex.ToString() , con);
				MessageBox.Show("ERRO: " + ex.ToString() , "ERRO" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
			}
		}
	}
}
