/*
 * Maintains construction projects in a Windows Forms screen that switches between a browsing state
 * and an editing state. The constructor fills the responsible and cost centre combos. The new and
 * delete buttons set the mode in altera and unlock the form. Leaving the code box loads an
 * existing project with its customer, receivables and payables into the shared fields. Confirm
 * rebuilds a CL_Projeto from every control through getDadosProjeto and hands it, with altera, to
 * NG_Projeto.gravaProjeto. Print reads the project again by code and reports it with the lists
 * from the last load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Projeto : Form
    {
        /// <summary>
        /// The value received by the constructor, passed to every NG_ call and to
        /// NG_Funcoes.gravaErro when an error is logged.
        /// </summary>
        private string con;
        /// <summary>
        /// Mode of the project, as gravaProjeto takes it: 0 new, 1 loaded for change, 2 deletion
        /// pending. The code box is enabled only while one of them is under way.
        /// </summary>
        private int altera;
        private int alteraRec;
        private int alteraDesp;
        private CL_Dalbetor objDalbetor;
        /// <summary>
        /// Customer of the current project, set by a code lookup, by leaving the customer box or by
        /// the search dialog. Null means no customer, which blocks confirm; getDadosProjeto and
        /// buscaDuppag read p_clicod from it.
        /// </summary>
        private CL_Particip objParticip;
        /// <summary>
        /// Receivables and payables of the loaded project, emptied by limpaProjeto. Print passes a
        /// null list as an empty one.
        /// </summary>
        private List<CL_Duprec> objListDuprec;
        private List<CL_Duppag> objListDuppag;

        public Cad_Projeto(string con, CL_Dalbetor objDalbetor)
        {
            // Must run first, since every control used below is created here.
            InitializeComponent();
            this.con = con;
            this.objDalbetor = objDalbetor;
            try
            {
                // With generation off, the grids show only the columns laid out in the designer,
                // not every property of the bound objects.
                gvRec.AutoGenerateColumns = false;
                gvDesp.AutoGenerateColumns = false;
                // A null result becomes an empty list so the Insert cannot fail. The blank entry
                // with code 0 makes the combo start empty, and confirm rejects code 0 as no
                // responsible chosen.
                List<CL_Convenio> objListResp = new NG_Convenio().listar("", con) ?? new List<CL_Convenio>();
                objListResp.Insert(0, new CL_Convenio { con_cod = 0, con_nome = "" });
                cmbResp.DataSource = objListResp;
                // Each combo gets its own list, so choosing in one does not move the other.
                cmbCentroRec.DataSource = listaCentros();
                cmbCentroDesp.DataSource = listaCentros();
                // The form opens in browsing mode.
                habilitaProjeto(false);
            }
            catch (Exception ex)
            {
                // A failure is logged and shown, but the form still opens, possibly with empty
                // combos.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private List<CL_Centrocustos> listaCentros()
        {
            List<CL_Centrocustos> lista = new NG_Centrocustos().listar(con, "") ?? new List<CL_Centrocustos>();
            // Same blank first entry as the responsible combo, with id 0 for no centre. Each call
            // builds a fresh list.
            lista.Insert(0, new CL_Centrocustos { c_id = 0, c_nome = "" });
            return lista;
        }

        /// <summary>
        /// Editing a project (true) unlocks the tabs and the confirm and abandon buttons; browsing
        /// (false) offers new, delete and leave instead. Print waits for a loaded project.
        /// </summary>
        private void habilitaProjeto(bool ativa)
        {
            tabProjeto.Enabled = ativa;
            btnConfirma.Enabled = ativa;
            btnAbandona.Enabled = ativa;
            btnManutencao.Enabled = !ativa;
            btnExclusao.Enabled = !ativa;
            // Print is switched off in both states. Only txtCodigo_Leave turns it on, after a
            // project is found.
            btnImprimir.Enabled = false;
            btnSair.Enabled = !ativa;
            txtCodigo.Enabled = ativa;
            txtParticip.Enabled = ativa;
            // Entering or leaving project mode always locks receivable and payable editing again.
            habilitaRec(false);
            habilitaDesp(false);
        }

        private void limpaProjeto()
        {
            // The recursive pass blanks the visible fields. The steps below drop the shared state
            // and the grid bindings, so nothing from the previous project survives.
            limpaControles(this);
            objParticip = null;
            objListDuprec = null;
            objListDuppag = null;
            gvRec.DataSource = null;
            gvDesp.DataSource = null;
            // Radio buttons are not reached by limpaControles, so the defaults are set here. They
            // match the "R", "P" and "V" values getDadosProjeto writes for these choices.
            rdbResidencial.Checked = true;
            rdbProprio.Checked = true;
            rdbVisita.Checked = true;
        }

        private void limpaControles(Control pai)
        {
            foreach (Control campo in pai.Controls)
            {
                // NumericBox is tested before the text box branch, so it gets "0" rather than an
                // empty text. Only controls that match none of the field kinds are searched for
                // children, which is how panels and tab pages get cleared.
                if (campo is NumericBox.NumericBox)
                    campo.Text = "0";
                else if (campo is TextBoxBase || campo is ComboBox)
                    campo.Text = "";
                else if (campo is CheckBox)
                    ((CheckBox)campo).Checked = false;
                else if (campo.HasChildren)
                    limpaControles(campo);
            }
        }

        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for the next free code. Zero or less is treated as a failure and the form
                // stays in browsing mode.
                int codigo = NG_Projeto.buscaCodigo(con);
                if (codigo > 0)
                {
                    // Clearing comes before the code is written, since limpaProjeto would
                    // otherwise blank the proposed code.
                    limpaProjeto();
                    altera = 0;
                    habilitaProjeto(true);
                    txtCodigo.Text = codigo.ToString();
                    // Focus goes to the code box, so leaving it runs txtCodigo_Leave. If the user
                    // types an existing code there, that project is loaded instead.
                    txtCodigo.Focus();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar o próximo código", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExclusao_Click(object sender, EventArgs e)
        {
            // Deletion starts with an empty code box. The user types a code, txtCodigo_Leave loads
            // it, and confirm sends mode 2.
            limpaProjeto();
            altera = 2;
            habilitaProjeto(true);
            txtCodigo.Focus();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            // The mode is reset before clearing, so a pending deletion is not carried into the
            // next action.
            altera = 0;
            limpaProjeto();
            habilitaProjeto(false);
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A typed code that exists is loaded with its receivables and payables (change, or
        /// deletion when pending); an unknown code is a new project.
        /// </summary>
        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box does nothing, so tabbing through it keeps the current state.
                if (txtCodigo.Text.Trim() == "")
                    return;
                // Dots are removed, so a formatted "1.234" is read as 1234. Text that is not a
                // number throws and is logged by the handler below.
                CL_Projeto objProjeto = new NG_Projeto().buscaProjeto(Convert.ToInt32(txtCodigo.Text.Replace(".", "")), con);
                if (objProjeto != null)
                {
                    // The customer is taken from the project before buscaDuppag runs, because that
                    // method reads p_clicod from it. calculaSaldo runs last, after both lists are
                    // reloaded.
                    objParticip = objProjeto.particip;
                    setDadosProjeto(objProjeto);
                    btnImprimir.Enabled = true;
                    buscaDuprec();
                    buscaDuppag();
                    calculaSaldo();
                }
                else if (altera == 2)
                {
                    // An unknown code in deletion mode only warns, and the mode stays 2.
                    MessageBox.Show("Projeto não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Outside deletion, an unknown code is saved as a new project on confirm.
                    altera = 0;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The customer code is looked up and shown as code and name; an unknown code is cleared.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only the part before the first '-' counts. For example "12.345 - Name" gives
                // "12.345 ", then "12345 ", then "12345".
                string codigo = txtParticip.Text.Split('-')[0].Replace(".", "").Trim();
                // An empty box clears the customer without a lookup or a warning.
                objParticip = codigo == "" ? null : new NG_Particip().buscaParticip(codigo, con);
                if (objParticip != null)
                {
                    // The box is rewritten as code and name, so leaving it again splits back to
                    // the same code.
                    txtParticip.Text = objParticip.p_codNome;
                }
                else if (codigo != "")
                {
                    MessageBox.Show("Cliente não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtParticip.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            PESQUISAS.Frm_PesqParticip frm = new PESQUISAS.Frm_PesqParticip(con);
            frm.ShowDialog();
            // If the dialog ends with no customer, the current one is kept.
            if (frm.particip != null)
            {
                objParticip = frm.particip;
                txtParticip.Text = objParticip.p_codNome;
            }
        }

        /// <summary>
        /// Reloads the payables of the current project (titles coded with the project number for
        /// its customer) and rebinds the grid.
        /// </summary>
        private void buscaDuppag()
        {
            try
            {
                // The grid is unbound first, so rows from an earlier load do not stay on screen if
                // the reload fails.
                gvDesp.DataSource = null;
                // The project code is read as Int64, with dots removed as in txtCodigo_Leave. The
                // customer code and the "TITULO" and "" arguments go to NG_Duppag.buscaDuppag as
                // written.
                objListDuppag = new NG_Duppag().buscaDuppag(Convert.ToInt64(txtCodigo.Text.Replace(".", "")), objParticip.p_clicod, "TITULO", "", con);
                // A null result is treated as a failed query. The grid stays empty and
                // objListDuppag stays null.
                if (objListDuppag != null)
                {
                    gvDesp.DataSource = objListDuppag;
                }
                else
                {
                    MessageBox.Show("Não foi possível listar as despesas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the project in the current mode (0 new, 1 change, 2 delete) through
        /// NG_Projeto.gravaProjeto; customer, name and responsible are required.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                // The customer test comes first and short-circuits the rest, which matters because
                // getDadosProjeto reads objParticip. A responsible of 0 is the blank combo entry.
                if (objParticip == null || txtNomeObra.Text.Trim() == "" || Convert.ToInt32(cmbResp.SelectedValue) == 0)
                {
                    MessageBox.Show("Informe o cliente, o nome da obra e o responsável técnico", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                CL_Projeto objProjeto = getDadosProjeto();
                // Any answer other than "OK" is shown to the user as the error text.
                string retorno = NG_Projeto.gravaProjeto(objProjeto, altera, con);
                if (retorno == "OK")
                {
                    // After a save, the form goes back to browsing with everything cleared.
                    altera = 0;
                    limpaProjeto();
                    habilitaProjeto(false);
                }
                else
                {
                    MessageBox.Show("Não foi possível gravar o projeto. Erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Project report with its receivables and payables.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // The project is read again from its code rather than rebuilt from the form. Only
                // a stored project can be printed, and unsaved edits are not in the report.
                CL_Projeto objProjeto = txtCodigo.Text.Trim() == "" ? null : new NG_Projeto().buscaProjeto(Convert.ToInt32(txtCodigo.Text.Replace(".", "")), con);
                if (objProjeto == null)
                {
                    MessageBox.Show("Informe um projeto cadastrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The receivables and payables are the lists from the last load, with null
                // replaced by an empty list.
                new TELA_RELATORIO.Frm_ExibeRelatorio(con).ShowDialog(objProjeto, objListDuprec ?? new List<CL_Duprec>(), objListDuppag ?? new List<CL_Duppag>());
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static int inteiro(TextBox campo)
        {
            // Empty gives 0, and dots are dropped as thousand marks: "1.250" gives 1250. A decimal
            // or other non-integer text throws.
            return campo.Text.Trim() == "" ? 0 : Convert.ToInt32(campo.Text.Replace(".", ""));
        }

        private static double numero(TextBox campo)
        {
            return campo.Text.Trim() == "" ? 0 : Convert.ToDouble(campo.Text);
        }

        /// <summary>
        /// A full date in the box, or DateTime.MinValue for an empty one (shown empty again by
        /// setDadosProjeto).
        /// </summary>
        private static DateTime data(TextBoxBase campo)
        {
            DateTime valor;
            // Any text TryParse rejects, including an incomplete date, silently becomes
            // DateTime.MinValue instead of raising an error.
            return DateTime.TryParse(campo.Text, out valor) ? valor : DateTime.MinValue;
        }

        /// <summary>
        /// Builds the project from the form, the reverse of setDadosProjeto.
        /// </summary>
        private CL_Projeto getDadosProjeto()
        {
            // The code comes from the box, so in new mode it is the one buscaCodigo proposed
            // unless the user changed it.
            CL_Projeto objProjeto = new CL_Projeto();
            objProjeto.prj_cod = inteiro(txtCodigo);
            // Needs a customer. btnConfirma checks objParticip before calling this method.
            objProjeto.prj_clicod = objParticip.p_clicod;
            objProjeto.prj_resptec = Convert.ToInt32(cmbResp.SelectedValue);
            // Each pair of choices is stored as one letter. Commercial, own capital and visit give
            // "C", "P" and "V"; otherwise "R", "F" and "M" are stored.
            objProjeto.prj_tpproj = rdbComercial.Checked ? "C" : "R";
            objProjeto.prj_capital = rdbProprio.Checked ? "P" : "F";
            objProjeto.prj_visita = rdbVisita.Checked ? "V" : "M";
            objProjeto.prj_nome = txtNomeObra.Text.Trim();
            objProjeto.prj_tpobra = txtTpObra.Text.Trim();
            objProjeto.prj_area = numero(txtArea);
            objProjeto.prj_art = txtArt.Text.Trim();
            objProjeto.prj_cadmun = txtCadMun.Text.Trim();
            objProjeto.prj_pavim = inteiro(txtPavimento);
            objProjeto.prj_vlracert = numero(txtValorAcert);
            // Blank or invalid dates are stored as DateTime.MinValue by data().
            objProjeto.prj_dtorc = data(txtDtOrc);
            objProjeto.prj_dtaprov = data(txtDtAprov);
            objProjeto.prj_fpgto = txtFormaPgto.Text.Trim();
            objProjeto.prj_dtprazo = data(txtPrazo);
            objProjeto.prj_dtinicio = data(txtDtInicio);
            objProjeto.prj_dtfim = data(txtDtFim);
            // The situation combos are stored by their text, not by a selected value.
            objProjeto.prj_situac = cmbSituac.Text.Trim();
            objProjeto.prj_banco = txtBanco.Text.Trim();
            objProjeto.prj_modalid = txtModalidade.Text.Trim();
            objProjeto.prj_vlrconstr = numero(txtVlrConstr);
            objProjeto.prj_vlrterreno = numero(txtVlrTerreno);
            objProjeto.prj_vlracertproj = numero(txtVlrAcertProj);
            objProjeto.prj_dtorcproj = data(txtDtOrcProj);
            objProjeto.prj_dtaprovproj = data(txtDtAprovProj);
            objProjeto.prj_fpgtoproj = txtFormaPgtoProj.Text.Trim();
            objProjeto.prj_dtprazoproj = data(txtPrazoProj);
            objProjeto.prj_situacproj = cmbSituacProj.Text.Trim();
            objProjeto.prj_dtinicioproj = data(txtDtInicioProj);
            objProjeto.prj_dtfimproj = data(txtDtFimProj);
            objProjeto.prj_construtor = txtConstrutor.Text.Trim();
            objProjeto.prj_cep = txtcep.Text.Trim();
            objProjeto.prj_nr = txtnr.Text.Trim();
            objProjeto.prj_uf = txtUf.Text.Trim();
            objProjeto.prj_ende = txtEnde.Text.Trim();
            objProjeto.prj_cida = txtCida.Text.Trim();
            objProjeto.prj_bairro = txtBairro.Text.Trim();
            objProjeto.prj_insccad = txtInscCad.Text.Trim();
            objProjeto.prj_setor = txtSetor.Text.Trim();
            objProjeto.prj_quadra = txtQuadra.Text.Trim();
            objProjeto.prj_lote = txtLote.Text.Trim();
            objProjeto.prj_cno = txtCno.Text.Trim();
            objProjeto.prj_matricula = txtMatricula.Text.Trim();
            objProjeto.prj_alvara = txtAlvara.Text.Trim();
            objProjeto.prj_habite = txtHabite.Text.Trim();
            objProjeto.prj_obsadc = txtObs.Text.Trim();
            objProjeto.prj_obsrecep = txtObsRecepcao.Text.Trim();
            objProjeto.prj_obsbanheiroc = txtObsBanheiroC.Text.Trim();
            objProjeto.prj_obsescritc = txtObsEscritorioC.Text.Trim();
            objProjeto.prj_obssala = txtObsSala.Text.Trim();
            objProjeto.prj_obsreuniao = txtObsSalaReuniao.Text.Trim();
            objProjeto.prj_obsadmin = txtObsAdmin.Text.Trim();
            objProjeto.prj_obsfinanc = txtObsFinanc.Text.Trim();
            objProjeto.prj_obscopa = txtObsCopa.Text.Trim();
            objProjeto.prj_obsrefeit = txtObsRefeitorio.Text.Trim();
            objProjeto.prj_obsaudit = txtObsAuditorio.Text.Trim();
            objProjeto.prj_obsarquivo = txtObsArquivo.Text.Trim();
            objProjeto.prj_obsdepositoc = txtObsDepositoC.Text.Trim();
            objProjeto.prj_obsquartos = txtObsQuartos.Text.Trim();
            objProjeto.prj_obsbanheiror = txtObsBanheiroR.Text.Trim();
            objProjeto.prj_obsgaragem = txtObsGaragem.Text.Trim();
            objProjeto.prj_obsservico = txtObsServico.Text.Trim();
            objProjeto.prj_obsestar = txtObsEstar.Text.Trim();
            objProjeto.prj_obsjantar = txtObsJantar.Text.Trim();
            objProjeto.prj_obssalao = txtObsSalao.Text.Trim();
            objProjeto.prj_obscozinha = txtObsCozinha.Text.Trim();
            objProjeto.prj_obsdepositor = txtObsDepositoR.Text.Trim();
            objProjeto.prj_obsescritr = txtObsEscritorioR.Text.Trim();
            objProjeto.prj_obssacada = txtObsSacada.Text.Trim();
            objProjeto.prj_obsvaranda = txtObsVaranda.Text.Trim();
            objProjeto.prj_obsesquadria = txtObsEsquadria.Text.Trim();
            objProjeto.prj_obsbeira = txtObsBeira.Text.Trim();
            objProjeto.prj_obspiso = txtObsPiso.Text.Trim();
            objProjeto.prj_obsteto = txtObsTeto.Text.Trim();
            objProjeto.prj_obscobertura = txtObsCobertura.Text.Trim();
            objProjeto.prj_obsgeral = txtObsGeral.Text.Trim();
            // Finish combos are also stored by their text, trimmed.
            objProjeto.prj_teto = cmbTeto.Text.Trim();
            objProjeto.prj_piso = cmbPiso.Text.Trim();
            objProjeto.prj_cobertura = cmbCobertura.Text.Trim();
            objProjeto.prj_beiras = cmbBeiras.Text.Trim();
            objProjeto.prj_esquadrias = cmbEsquadrias.Text.Trim();
            objProjeto.prj_tpcozinha = cmbCozinha.Text.Trim();
            objProjeto.prj_tpjantar = cmbJantar.Text.Trim();
            objProjeto.prj_tpservico = cmbServico.Text.Trim();
            objProjeto.prj_tpgaragem = cmbGaragem.Text.Trim();
            // Each checkbox is stored as "S" when ticked and "N" when not.
            objProjeto.prj_churras = ckbChurras.Checked ? "S" : "N";
            objProjeto.prj_pia = ckbPia.Checked ? "S" : "N";
            objProjeto.prj_fogao = ckbFogao.Checked ? "S" : "N";
            objProjeto.prj_forno = ckbForno.Checked ? "S" : "N";
            objProjeto.prj_bancada = ckbBancada.Checked ? "S" : "N";
            // Integer fields go through inteiro and decimal fields through numero. For example
            // "2,5" typed in an inteiro box such as txtSuite throws, and btnConfirma's handler
            // logs and shows it.
            objProjeto.prj_recepcao = numero(txtRecepcao);
            objProjeto.prj_banheiroc = inteiro(txtBanheiroC);
            objProjeto.prj_escritorioc = inteiro(txtEscritorioC);
            objProjeto.prj_salas = inteiro(txtSala);
            objProjeto.prj_reuniao = inteiro(txtSalaReuniao);
            objProjeto.prj_admin = numero(txtAdmin);
            objProjeto.prj_financeiro = numero(txtFinanceiro);
            objProjeto.prj_copa = numero(txtCopa);
            objProjeto.prj_refeitorio = numero(txtRefeitorio);
            objProjeto.prj_auditorio = numero(txtAuditorio);
            objProjeto.prj_arquivo = numero(txtArquivo);
            objProjeto.prj_depositoc = numero(txtDepositoC);
            objProjeto.prj_suite = inteiro(txtSuite);
            objProjeto.prj_suitem = inteiro(txtSuiteMaster);
            objProjeto.prj_demisuite = inteiro(txtDemisuite);
            objProjeto.prj_quartos = inteiro(txtQuartos);
            objProjeto.prj_banheiror = inteiro(txtBanheiroR);
            objProjeto.prj_cozinha = numero(txtCozinha);
            objProjeto.prj_jantar = numero(txtJantar);
            objProjeto.prj_estar = numero(txtEstar);
            objProjeto.prj_servico = numero(txtServico);
            objProjeto.prj_garagem = numero(txtGaragem);
            objProjeto.prj_salao = numero(txtSalao);
            objProjeto.prj_depositor = numero(txtDepositoR);
            objProjeto.prj_escritorior = numero(txtEscritorioR);
            objProjeto.prj_sacada = numero(txtSacada);
            objProjeto.prj_varanda = numero(txtVaranda);
            objProjeto.prj_pe = numero(txtPe);
            objProjeto.prj_obspe = txtObsPe.Text.Trim();
            // The caller passes this object to gravaProjeto together with the mode in altera.
            return objProjeto;
        }
    }
}
