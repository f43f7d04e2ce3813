/*
 * Windows Forms screen for entering subscription delivery counts by deliverer, magazine and date.
 * Each entry is stored through NG_Entrega, and the selected deliverer's entries for the chosen
 * date and city appear in a read-only grid. The constructor fills the deliverer and magazine
 * combos, each with a code-0 placeholder item. Selecting items sets objMecanico and objRevista,
 * which btnConfirma_Click reads when it builds the record. The mode buttons store a number in
 * altera and unlock the data group through habilitaBtn. For alter and delete, txtId_Leave loads
 * the typed id; after saving, the screen either stays open for the next counts or resets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using BRISATEC.PESQUISAS;

namespace BRISATEC.LOGISTICA
{
    public class Frm_GestaoAssinaturas : Form
    {
        /// <summary>
        /// Connection string, passed to every NG_ call and to NG_Funcoes.gravaErro.
        /// </summary>
        private String con;
        /// <summary>
        /// Mode read by btnConfirma_Click and txtId_Leave: 0 include, 1 alter, 2 delete, and 3 when
        /// an include is merged into an existing entry.
        /// </summary>
        private int altera;
        List<CL_Revistas> objListRevistas;
        List<CL_Entrega> objListEntregas;
        /// <summary>
        /// Deliverer currently selected in cmbEntregadores; set only by its SelectedValueChanged
        /// handler and read by carregarGrid and btnConfirma_Click.
        /// </summary>
        CL_Mecanico objMecanico;
        /// <summary>
        /// Magazine currently selected in cmbRevistas; supplies r_nome for e_awb and r_valor for
        /// e_vlrreceb when saving.
        /// </summary>
        CL_Revistas objRevista;
        /// <summary>
        /// The same list object is the combo's DataSource, so a combo index is also an index into
        /// this list.
        /// </summary>
        private List<CL_Mecanico> objListMec;
        /// <summary>
        /// Date filter passed to listarRevistas by carregarGrid; it starts at the moment the form
        /// is built and changes only in txtData_Leave.
        /// </summary>
        DateTime database = DateTime.Now;

        private IContainer components = null;
        private GroupBox gbDados;
        private Button btnSair;
        private Button btnAbandona;
        private Button btnConfirma;
        private Button btnExclusao;
        private Button btnAlteracao;
        private Button btnIncluir;
        private DataGridView gvEntregas;
        private NumericBox.NumericBox txtEdicao;
        private NumericBox.NumericBox txtTres;
        private NumericBox.NumericBox txtAbril;
        private MaskedTextBox txtData;
        private TextBox txtCidade;
        private Label label6;
        private Label label4;
        private Label label5;
        private Label label3;
        private Label label2;
        private Label label1;
        private NumericBox.NumericBox txtProtocolo;
        private NumericBox.NumericBox txtReclamacoes;
        private NumericBox.NumericBox txtAnotadas;
        private Label label7;
        private Label label8;
        private Label label9;
        private NumericBox.NumericBox txtId;
        private Label label10;
        private ComboBox cmbEntregadores;
        private Label label11;
        private ComboBox cmbRevistas;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private PictureBox btnPesq;
        private NumericBox.NumericBox txtEtiquetas;
        private Label label12;

        /// <summary>
        /// Loads both lookup lists before the form is shown; any exception is logged and displayed,
        /// and the form still opens.
        /// </summary>
        public Frm_GestaoAssinaturas(string con)
        {
            try
            {
                this.con = con;
                InitializeComponent();
                // Keeps the grid to the nine designer columns, which bind to CL_Entrega properties
                // by DataPropertyName.
                gvEntregas.AutoGenerateColumns = false;
                objListMec = new NG_Mecanico().listar(con, 1);
                if (objListMec != null && objListMec.Count > 0)
                {
                    // Placeholder with code 0 so that SelectedValue = 0 has an item to select; it
                    // is added before the sort and ends up wherever its city text falls.
                    objListMec.Add(new CL_Mecanico { mec_cod = 0, mec_codNome = "SEM ENTREGADOR", mec_cida = "SEM ENTREGADOR" });
                    foreach (CL_Mecanico m in objListMec)
                    {
                        // Applies to the placeholder as well; a name N with city C becomes "N -
                        // C".
                        m.mec_codNome = m.mec_codNome +" - "+ m.mec_cida;
                    }
                    // Both sort keys read mec_cida, so the list is ordered by city text alone;
                    // this happens before binding so combo indexes match list indexes.
                    objListMec = objListMec.OrderBy(x => x.GetType().GetProperty("mec_cida").GetValue(x, null)).ThenBy(a => a.mec_cida).ToList();
                    cmbEntregadores.DataSource = objListMec;
                    // Selects the placeholder, which fires cmbEntregadores_SelectedValueChanged
                    // and loads the grid for code 0.
                    cmbEntregadores.SelectedValue = 0;
                }
                else if (objListMec != null && objListMec.Count == 0)
                {
                    MessageBox.Show("Não há entregadores cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Erro ao listar os entregadores", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                objListRevistas = new NG_Revistas().listar(con);
                if (objListRevistas != null && objListRevistas.Count > 0)
                {
                    // Placeholder appended at the end; this list is not reordered, so combo
                    // indexes match list indexes.
                    objListRevistas.Add(new CL_Revistas { r_id = 0, r_idnome = "SEM cadastro de Revistas" });
                    cmbRevistas.DataSource = objListRevistas;
                    cmbRevistas.SelectedValue = 0;
                }
                else if (objListRevistas != null && objListRevistas.Count == 0)
                {
                    MessageBox.Show("Não há revistas cadastradas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Erro ao listar as revistas", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the focused control: Enter moves to the next tab
        /// stop and Shift+Enter to the previous one, wrapping around.
        /// </summary>
        private void Frm_GestaoAssinaturas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// true enters editing mode: only Confirm and Abandon stay active and the data group
        /// unlocks. false restores the mode buttons and locks the fields.
        /// </summary>
        private void habilitaBtn(bool ativa)
        {
            try
            {
                btnIncluir.Enabled = !ativa;
                btnExclusao.Enabled = !ativa;
                btnSair.Enabled = !ativa;
                btnConfirma.Enabled = ativa;
                btnAbandona.Enabled = ativa;
                btnAlteracao.Enabled = !ativa;
                gbDados.Enabled = ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnIncluir_Click(object sender, EventArgs e)
        {
            try
            {
                // A result of 0 or less is treated as a failure, and the screen stays in browse
                // mode.
                int id = NG_Entrega.buscaID(con);
                if (id > 0)
                {
                    txtId.Text = id.ToString();
                    habilitaBtn(true);
                    altera = 0;
                    cmbEntregadores.Focus();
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

        private void cmbEntregadores_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no item, such as during binding; indexing
            // the list then would fail.
            if (cmbEntregadores.SelectedIndex > -1)
            {
                objMecanico = new CL_Mecanico();
                // Index lookup relies on objListMec being the exact list bound to the combo.
                objMecanico = objListMec.ElementAt(cmbEntregadores.SelectedIndex);
                txtCidade.Text = objMecanico.mec_cida;
                carregarGrid();
                txtAbril.Focus();
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Entrega objEntregas = new CL_Entrega();
                // Stripping "." removes thousands separators before conversion, so "1.234" becomes
                // 1234.
                objEntregas.e_abril = Convert.ToInt32(txtAbril.Text.Replace(".", ""));
                objEntregas.e_anotadas = Convert.ToInt32(txtAnotadas.Text.Replace(".", ""));
                objEntregas.e_cidade = txtCidade.Text.Trim();
                objEntregas.e_clicod = 1;
                objEntregas.e_dataenco = Convert.ToDateTime(txtData.Text);
                objEntregas.e_datastat = objEntregas.e_dataenco;
                objEntregas.e_situac = "I";
                objEntregas.e_id = Convert.ToInt32(txtId.Text.Replace(".", ""));
                // objMecanico and objRevista must already be set by the combo handlers; a null one
                // raises an exception, which the catch below logs.
                objEntregas.E_idEntregador = objMecanico.mec_cod;
                objEntregas.e_modelo = "ASSINATURA";
                objEntregas.e_idrevista = Convert.ToInt32(cmbRevistas.SelectedValue);
                // Amount paid is the selected deliverer's two rates added together.
                objEntregas.e_vlrpago = (objMecanico.mec_vlrassina + objMecanico.mec_vlrensac);
                objEntregas.e_tres = Convert.ToInt32(txtTres.Text.Replace(".", ""));
                objEntregas.e_edicao = Convert.ToInt32(txtEdicao.Text.Replace(".", ""));
                objEntregas.e_reclamacoes = Convert.ToInt32(txtReclamacoes.Text.Replace(".", ""));
                objEntregas.e_protocolo = Convert.ToInt32(txtProtocolo.Text.Replace(".", ""));
                // The magazine name and edition form the key used to find a duplicate; for
                // example, name R with edition 12 gives "R-12".
                objEntregas.e_awb = objRevista.r_nome + "-" + objEntregas.e_edicao.ToString();
                objEntregas.e_etiqueta = Convert.ToInt32(txtEtiquetas.Text.Replace(".", ""));
                objEntregas.e_vlrreceb = objRevista.r_valor;

                //busca entrega
                if (altera == 0)
                {
                    // Only for an include: an existing entry with the same key, deliverer and date
                    // is updated instead of creating a second one.
                    CL_Entrega objEntregaBusca = new NG_Entrega().buscaEntrega(objEntregas.e_awb, objEntregas.E_idEntregador,objEntregas.e_dataenco , con);
                    if (objEntregaBusca != null)
                    {
                        objEntregas.e_id = objEntregaBusca.e_id;
                        // Counts add up; for example, 10 stored Abril copies plus 5 typed gives
                        // 15. Edition and etiqueta keep the typed values.
                        objEntregas.e_abril = objEntregas.e_abril + objEntregaBusca.e_abril;
                        objEntregas.e_anotadas = objEntregas.e_anotadas + objEntregaBusca.e_anotadas;
                        objEntregas.e_protocolo = objEntregas.e_protocolo + objEntregaBusca.e_protocolo;
                        objEntregas.e_reclamacoes = objEntregas.e_reclamacoes + objEntregaBusca.e_reclamacoes;
                        objEntregas.e_tres = objEntregas.e_tres + objEntregaBusca.e_tres;
                        // Mode 3 makes gravaEntrega treat the record as an existing one; on
                        // success it also sends the screen down the full-reset branch.
                        altera = 3;
                    }
                }

                String ok = NG_Entrega.gravaEntrega(objEntregas, altera, con);
                // Success is an "OK" prefix; on an include the rest of the text is the new id, so
                // "OK57" yields 57 and 58 is shown as the next id.
                if (ok.Substring(0, 2) == "OK")
                {
                    // Locks the magazine so later entries in the same batch use it;
                    // preparaNovaDigitacao unlocks it.
                    cmbRevistas.Enabled = false;
                    if (altera == 0)
                    {
                        objEntregas.e_id = Convert.ToInt32(ok.Replace("OK", ""));
                        // The screen stays in editing mode with deliverer, city, date, edition and
                        // etiquetas kept, so only the counts need typing again.
                        preparaNovo();
                        carregarGrid();
                        txtId.Text = (objEntregas.e_id + 1).ToString();
                    }
                    else
                    {

                        preparaNovaDigitacao();
                    }
                }
                else
                    if (altera == 0)
                    {
                        MessageBox.Show("Não foi possível gravar região, erro:" + ok, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (altera == 1)
                    {
                        MessageBox.Show("Não foi possível alterar região, erro:" + ok, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else { 
                        MessageBox.Show("Não foi possível excluir região, erro:" + ok, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Zeroes only the five count fields and leaves every other field and the mode unchanged.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                txtAbril.Text = "0";
                txtAnotadas.Text = "0";
                txtProtocolo.Text = "0";
                txtReclamacoes.Text = "0";
                txtTres.Text = "0";
                cmbRevistas.Focus();

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCidade_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// A null list is reported as an error; an empty list just clears the grid. The filter is
        /// the deliverer code, the trimmed city text and the database date.
        /// </summary>
        private void carregarGrid()
        {
            try
            {
                objListEntregas = new NG_Entrega().listarRevistas(objMecanico.mec_cod, txtCidade.Text.Trim(), database, con);

                if (objListEntregas != null)
                {
                    gvEntregas.DataSource = objListEntregas;
                  
                }
                else
                {
                    MessageBox.Show("Erro ao listar as entregas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbRevistas_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same index rule as the deliverer combo: the list is the bound DataSource in the same
            // order.
            if (cmbRevistas.SelectedIndex >-1)
            {
                objRevista = new CL_Revistas();
                objRevista = objListRevistas.ElementAt(cmbRevistas.SelectedIndex);
                txtData.Focus();
            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            try
            {
                preparaNovaDigitacao();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Leaves every mode with the screen as it was after construction. City is cleared first;
        /// if resetting the deliverer combo changes the selection, its handler refills the city
        /// from the placeholder and reloads the grid.
        /// </summary>
        private void preparaNovaDigitacao()
        {
            try
            {

                altera = 0;
                txtId.Text = "0";
                txtData.Text="";
                txtCidade.Text = "";
                txtAbril.Text = "0";
                txtAnotadas.Text = "0";
                txtEdicao.Text = "0";
                txtProtocolo.Text = "0";
                txtReclamacoes.Text = "0";
                txtTres.Text = "0";
                txtEtiquetas.Text = "0";
                habilitaBtn(false);
                cmbEntregadores.SelectedValue = 0;
                cmbRevistas.SelectedValue = 0;
                cmbRevistas.Enabled = true;
                btnSair.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtData_Leave(object sender, EventArgs e)
        {

            // A length of 10 means the mask "00/00/0000" is completely filled. Anything shorter
            // falls back to the current date, and so does a date that cannot exist.
            DateTime dataDigitada;
            if (txtData.Text.Trim().Length == 10 && DateTime.TryParse(txtData.Text, out dataDigitada))
            {
                // Both branches reload the grid, so leaving the date always refreshes the list for
                // the date now in effect.
                database = dataDigitada;
                carregarGrid();
            }
            else
            {
                database = DateTime.Now;
                carregarGrid();
            }
        }

        /// <summary>
        /// Edit mode with id 0: the user types or searches an id, and txtId_Leave loads that record
        /// for editing.
        /// </summary>
        private void btnAlteracao_Click(object sender, EventArgs e)
        {
            try
            {
                txtId.Text = "0";
                habilitaBtn(true);
                altera = 1;
                txtId.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtId_Leave(object sender, EventArgs e)
        {
            try
            {

                // In include mode the id comes from buscaID, so no lookup is done.
                if (altera == 0)
                {
                    return;
                }
                // An empty id, a zero id or an unknown id cancels the whole operation through
                // preparaNovaDigitacao.
                if (txtId.Text != "" && txtId.Text != "0")
                {
                    CL_Entrega objEntregas = new NG_Entrega().buscaEntregaId(Convert.ToInt32(txtId.Text.Replace(".", "")), con);
                    if (objEntregas != null)
                    {
                        setDados(objEntregas);
                        if (altera == 1)
                        {
                            cmbEntregadores.Focus();
                        }
                        else
                        {
                            // Delete mode skips straight to Confirm, which sends the loaded values
                            // with altera 2.
                            btnConfirma.Focus();
                        }
                    }
                    else
                    {
                        preparaNovaDigitacao();
                    }
                }
                else
                {
                    preparaNovaDigitacao();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Setting SelectedValue on each combo fires its handler, which sets objMecanico and
        /// objRevista for saving. The deliverer handler also overwrites txtCidade with the
        /// deliverer's city and reloads the grid.
        /// </summary>
        private void setDados(CL_Entrega objEntregas)
        {
            txtCidade.Text = objEntregas.e_cidade;
            cmbEntregadores.SelectedValue = objEntregas.E_idEntregador;
            cmbRevistas.SelectedValue = objEntregas.e_idrevista;
            txtData.Text = objEntregas.e_dataenco.ToString();
            txtAbril.Text = objEntregas.e_abril.ToString();
            txtAnotadas.Text = objEntregas.e_anotadas.ToString();
            txtEdicao.Text = objEntregas.e_edicao.ToString();
            txtProtocolo.Text = objEntregas.e_protocolo.ToString();
            txtReclamacoes.Text = objEntregas.e_reclamacoes.ToString();
            txtTres.Text = objEntregas.e_tres.ToString();
            txtEtiquetas.Text = objEntregas.e_etiqueta.ToString();

        }

        /// <summary>
        /// Same flow as alteration, with mode 2.
        /// </summary>
        private void btnExclusao_Click(object sender, EventArgs e)
        {
            try
            {
                txtId.Text = "0";
                habilitaBtn(true);
                altera = 2;
                txtId.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The icon sits inside gbDados, so it only responds in editing mode. Moving focus to txtId
        /// lets txtId_Leave load the chosen code once the user leaves the field.
        /// </summary>
        private void btnPesq_Click(object sender, EventArgs e)
        {
            try
            {
                int codigo = 0;
                Frm_SelectPesqAssinatura frmPesq = new Frm_SelectPesqAssinatura(con);
                frmPesq.ShowDialog();
                codigo = frmPesq.codigo;
                if (codigo > 0)
                {
                    txtId.Text = codigo.ToString();
                }
                txtId.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Etiquetas is the last field typed, so leaving it goes to Confirm.
        /// </summary>
        private void txtEtiquetas_Leave(object sender, EventArgs e)
        {
            btnConfirma.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. gbDados starts disabled, so fields stay locked until
        /// habilitaBtn(true). KeyPreview lets the form-level KeyDown handler see Enter, and the
        /// grid is read-only with its columns bound by DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_GestaoAssinaturas));
            this.gbDados = new GroupBox();
            this.txtEtiquetas = new NumericBox.NumericBox();
            this.label12 = new Label();
            this.btnPesq = new PictureBox();
            this.cmbRevistas = new ComboBox();
            this.label11 = new Label();
            this.cmbEntregadores = new ComboBox();
            this.txtId = new NumericBox.NumericBox();
            this.label10 = new Label();
            this.txtProtocolo = new NumericBox.NumericBox();
            this.txtReclamacoes = new NumericBox.NumericBox();
            this.txtAnotadas = new NumericBox.NumericBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.txtEdicao = new NumericBox.NumericBox();
            this.txtTres = new NumericBox.NumericBox();
            this.txtAbril = new NumericBox.NumericBox();
            this.txtData = new MaskedTextBox();
            this.txtCidade = new TextBox();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.gvEntregas = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.btnSair = new Button();
            this.btnAbandona = new Button();
            this.btnConfirma = new Button();
            this.btnExclusao = new Button();
            this.btnAlteracao = new Button();
            this.btnIncluir = new Button();
            this.gbDados.SuspendLayout();
            ((ISupportInitialize)(this.btnPesq)).BeginInit();
            ((ISupportInitialize)(this.gvEntregas)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtEtiquetas);
            this.gbDados.Controls.Add(this.label12);
            this.gbDados.Controls.Add(this.btnPesq);
            this.gbDados.Controls.Add(this.cmbRevistas);
            this.gbDados.Controls.Add(this.label11);
            this.gbDados.Controls.Add(this.cmbEntregadores);
            this.gbDados.Controls.Add(this.txtId);
            this.gbDados.Controls.Add(this.label10);
            this.gbDados.Controls.Add(this.txtProtocolo);
            this.gbDados.Controls.Add(this.txtReclamacoes);
            this.gbDados.Controls.Add(this.txtAnotadas);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.label8);
            this.gbDados.Controls.Add(this.label9);
            this.gbDados.Controls.Add(this.txtEdicao);
            this.gbDados.Controls.Add(this.txtTres);
            this.gbDados.Controls.Add(this.txtAbril);
            this.gbDados.Controls.Add(this.txtData);
            this.gbDados.Controls.Add(this.txtCidade);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.gvEntregas);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new Point(10, 9);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new Size(849, 460);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            // 
            // txtEtiquetas
            // 
            this.txtEtiquetas.BackColor = SystemColors.Window;
            this.txtEtiquetas.Cursor = Cursors.Default;
            this.txtEtiquetas.Location = new Point(511, 437);
            this.txtEtiquetas.Name = "txtEtiquetas";
            this.txtEtiquetas.NegativeNumberColor = Color.Red;
            this.txtEtiquetas.NoDigitsAfterDecimalSymbol = 0;
            this.txtEtiquetas.Size = new Size(72, 20);
            this.txtEtiquetas.TabIndex = 12;
            this.txtEtiquetas.Text = "0";
            this.txtEtiquetas.Leave += new EventHandler(this.txtEtiquetas_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(454, 440);
            this.label12.Name = "label12";
            this.label12.Size = new Size(54, 13);
            this.label12.TabIndex = 36;
            this.label12.Text = "Etiquetas:";
            // 
            // btnPesq
            // 
            this.btnPesq.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesq.Location = new Point(162, 376);
            this.btnPesq.Name = "btnPesq";
            this.btnPesq.Size = new Size(20, 20);
            this.btnPesq.TabIndex = 35;
            this.btnPesq.TabStop = false;
            this.btnPesq.Click += new EventHandler(this.btnPesq_Click);
            // 
            // cmbRevistas
            // 
            this.cmbRevistas.DisplayMember = "r_IdNome";
            this.cmbRevistas.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRevistas.FormattingEnabled = true;
            this.cmbRevistas.Location = new Point(84, 437);
            this.cmbRevistas.Name = "cmbRevistas";
            this.cmbRevistas.Size = new Size(329, 21);
            this.cmbRevistas.TabIndex = 25;
            this.cmbRevistas.ValueMember = "r_id";
            this.cmbRevistas.SelectedValueChanged += new EventHandler(this.cmbRevistas_SelectedValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(35, 440);
            this.label11.Name = "label11";
            this.label11.Size = new Size(46, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Revista:";
            // 
            // cmbEntregadores
            // 
            this.cmbEntregadores.DisplayMember = "mec_cida";
            this.cmbEntregadores.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEntregadores.FormattingEnabled = true;
            this.cmbEntregadores.Location = new Point(84, 396);
            this.cmbEntregadores.Name = "cmbEntregadores";
            this.cmbEntregadores.Size = new Size(329, 21);
            this.cmbEntregadores.TabIndex = 23;
            this.cmbEntregadores.ValueMember = "mec_cod";
            this.cmbEntregadores.SelectedValueChanged += new EventHandler(this.cmbEntregadores_SelectedValueChanged);
            // 
            // txtId
            // 
            this.txtId.BackColor = SystemColors.Window;
            this.txtId.Cursor = Cursors.Default;
            this.txtId.Location = new Point(84, 377);
            this.txtId.Name = "txtId";
            this.txtId.NegativeNumberColor = Color.Red;
            this.txtId.NoDigitsAfterDecimalSymbol = 0;
            this.txtId.Size = new Size(72, 20);
            this.txtId.TabIndex = 20;
            this.txtId.Text = "0";
            this.txtId.Leave += new EventHandler(this.txtId_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(59, 380);
            this.label10.Name = "label10";
            this.label10.Size = new Size(19, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Id:";
            // 
            // txtProtocolo
            // 
            this.txtProtocolo.BackColor = SystemColors.Window;
            this.txtProtocolo.Cursor = Cursors.Default;
            this.txtProtocolo.Location = new Point(678, 437);
            this.txtProtocolo.Name = "txtProtocolo";
            this.txtProtocolo.NegativeNumberColor = Color.Red;
            this.txtProtocolo.NoDigitsAfterDecimalSymbol = 0;
            this.txtProtocolo.Size = new Size(72, 20);
            this.txtProtocolo.TabIndex = 16;
            this.txtProtocolo.Text = "0";
            // 
            // txtReclamacoes
            // 
            this.txtReclamacoes.BackColor = SystemColors.Window;
            this.txtReclamacoes.Cursor = Cursors.Default;
            this.txtReclamacoes.Location = new Point(678, 417);
            this.txtReclamacoes.Name = "txtReclamacoes";
            this.txtReclamacoes.NegativeNumberColor = Color.Red;
            this.txtReclamacoes.NoDigitsAfterDecimalSymbol = 0;
            this.txtReclamacoes.Size = new Size(72, 20);
            this.txtReclamacoes.TabIndex = 15;
            this.txtReclamacoes.Text = "0";
            // 
            // txtAnotadas
            // 
            this.txtAnotadas.BackColor = SystemColors.Window;
            this.txtAnotadas.Cursor = Cursors.Default;
            this.txtAnotadas.Location = new Point(678, 397);
            this.txtAnotadas.Name = "txtAnotadas";
            this.txtAnotadas.NegativeNumberColor = Color.Red;
            this.txtAnotadas.NoDigitsAfterDecimalSymbol = 0;
            this.txtAnotadas.Size = new Size(72, 20);
            this.txtAnotadas.TabIndex = 14;
            this.txtAnotadas.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(620, 440);
            this.label7.Name = "label7";
            this.label7.Size = new Size(55, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Protocolo:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(600, 420);
            this.label8.Name = "label8";
            this.label8.Size = new Size(75, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Reclamações:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(620, 400);
            this.label9.Name = "label9";
            this.label9.Size = new Size(55, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Anotadas:";
            // 
            // txtEdicao
            // 
            this.txtEdicao.BackColor = SystemColors.Window;
            this.txtEdicao.Cursor = Cursors.Default;
            this.txtEdicao.Location = new Point(511, 397);
            this.txtEdicao.Name = "txtEdicao";
            this.txtEdicao.NegativeNumberColor = Color.Red;
            this.txtEdicao.NoDigitsAfterDecimalSymbol = 0;
            this.txtEdicao.Size = new Size(72, 20);
            this.txtEdicao.TabIndex = 10;
            this.txtEdicao.Text = "0";
            // 
            // txtTres
            // 
            this.txtTres.BackColor = SystemColors.Window;
            this.txtTres.Cursor = Cursors.Default;
            this.txtTres.Location = new Point(678, 377);
            this.txtTres.Name = "txtTres";
            this.txtTres.NegativeNumberColor = Color.Red;
            this.txtTres.NoDigitsAfterDecimalSymbol = 0;
            this.txtTres.Size = new Size(72, 20);
            this.txtTres.TabIndex = 3;
            this.txtTres.Text = "0";
            // 
            // txtAbril
            // 
            this.txtAbril.BackColor = SystemColors.Window;
            this.txtAbril.Cursor = Cursors.Default;
            this.txtAbril.Location = new Point(511, 417);
            this.txtAbril.Name = "txtAbril";
            this.txtAbril.NegativeNumberColor = Color.Red;
            this.txtAbril.NoDigitsAfterDecimalSymbol = 0;
            this.txtAbril.Size = new Size(72, 20);
            this.txtAbril.TabIndex = 11;
            this.txtAbril.Text = "0";
            // 
            // txtData
            // 
            this.txtData.Location = new Point(511, 377);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.Size = new Size(72, 20);
            this.txtData.TabIndex = 9;
            this.txtData.ValidatingType = typeof(DateTime);
            this.txtData.Leave += new EventHandler(this.txtData_Leave);
            // 
            // txtCidade
            // 
            this.txtCidade.Location = new Point(84, 417);
            this.txtCidade.Name = "txtCidade";
            this.txtCidade.Size = new Size(329, 20);
            this.txtCidade.TabIndex = 8;
            this.txtCidade.Leave += new EventHandler(this.txtCidade_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(465, 400);
            this.label6.Name = "label6";
            this.label6.Size = new Size(43, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Edição:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(608, 380);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Editora Dois:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(442, 420);
            this.label5.Name = "label5";
            this.label5.Size = new Size(66, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Editora Abril:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(475, 380);
            this.label3.Name = "label3";
            this.label3.Size = new Size(33, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Data:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(35, 420);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Cidade:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 400);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Entregador:";
            // 
            // gvEntregas
            // 
            this.gvEntregas.AllowUserToAddRows = false;
            this.gvEntregas.AllowUserToDeleteRows = false;
            this.gvEntregas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvEntregas.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            this.gvEntregas.Location = new Point(9, 16);
            this.gvEntregas.Name = "gvEntregas";
            this.gvEntregas.ReadOnly = true;
            this.gvEntregas.Size = new Size(829, 355);
            this.gvEntregas.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "e_id";
            this.Column1.HeaderText = "Id";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "e_awb";
            this.Column2.HeaderText = "Revista";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "e_dataenco";
            this.Column3.HeaderText = "Data";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 75;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "e_abril";
            this.Column4.HeaderText = "Abril";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 75;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "e_tres";
            this.Column5.HeaderText = "Três";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 75;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "e_edicao";
            this.Column6.HeaderText = "Edição";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 75;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "e_anotadas";
            this.Column7.HeaderText = "Anotadas";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 75;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "e_reclamacoes";
            this.Column8.HeaderText = "Reclamações";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 75;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "e_protocolo";
            this.Column9.HeaderText = "Protocolo";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 75;
            // 
            // btnSair
            // 
            this.btnSair.Location = new Point(540, 476);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new Size(95, 23);
            this.btnSair.TabIndex = 12;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Location = new Point(434, 476);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new Size(95, 23);
            this.btnAbandona.TabIndex = 11;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new EventHandler(this.btnAbandona_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new Point(328, 476);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new Size(95, 23);
            this.btnConfirma.TabIndex = 10;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new EventHandler(this.btnConfirma_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Location = new Point(222, 476);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new Size(95, 23);
            this.btnExclusao.TabIndex = 9;
            this.btnExclusao.Text = "Exclusão";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new EventHandler(this.btnExclusao_Click);
            // 
            // btnAlteracao
            // 
            this.btnAlteracao.Location = new Point(116, 476);
            this.btnAlteracao.Name = "btnAlteracao";
            this.btnAlteracao.Size = new Size(95, 23);
            this.btnAlteracao.TabIndex = 8;
            this.btnAlteracao.Text = "Alteração";
            this.btnAlteracao.UseVisualStyleBackColor = true;
            this.btnAlteracao.Click += new EventHandler(this.btnAlteracao_Click);
            // 
            // btnIncluir
            // 
            this.btnIncluir.Location = new Point(10, 476);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new Size(95, 23);
            this.btnIncluir.TabIndex = 7;
            this.btnIncluir.Text = "Inclusão";
            this.btnIncluir.UseVisualStyleBackColor = true;
            this.btnIncluir.Click += new EventHandler(this.btnIncluir_Click);
            // 
            // Frm_GestaoAssinaturas
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(869, 508);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.gbDados);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnExclusao);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnIncluir);
            this.Controls.Add(this.btnAlteracao);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_GestaoAssinaturas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Digitação Gestão de Assinaturas  -  Frm_GestaoAssinaturas";
            this.KeyDown += new KeyEventHandler(this.Frm_GestaoAssinaturas_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            ((ISupportInitialize)(this.btnPesq)).EndInit();
            ((ISupportInitialize)(this.gvEntregas)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
