/*
 * Lets the user review and adjust the line items of an imported note before they are confirmed.
 * The overload of ShowDialog stores the caller's lists and objects in fields, binds the grid to
 * the same CL_Movest list, and fills the header boxes. Depending on the company's emissor value,
 * it then either merges or deletes rows already saved for this note, or shows the cost and note
 * totals. Only after that does it open the form modally. Double-clicking a grid row loads that
 * item into the detail boxes and switches the buttons into edit mode, and Abandona returns the
 * form to list mode. Rows with a zero code or group are painted red, and Confirma is enabled only
 * when every row passes that check.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFeAltera : Form
    {
        private CL_Empresa objEmpresa;
        private List<CL_Movest> objListMovest;
        private List<CL_Mv> objListMv;
        private List<CL_NFeText> objListDupl;
        private List<CL_FormaPgto> objListFormaPgto;
        private CL_Movnf objMovnf;
        private CL_Particip objFornec;
        private CL_Dalbetor objDalbetor;
        /// <summary>
        /// Stored from the caller by ShowDialog together with the other parameters below. These are
        /// held so later handlers can reach them after the modal call returns control to the form.
        /// </summary>
        private long duplicata;
        private CL_Movest objMovest;
        /// <summary>
        /// Connection value passed to every data call in this form (NG_Mv, NG_Empresa,
        /// NG_Funcoes.att) and to the error log in each catch block.
        /// </summary>
        private string con;
        /// <summary>
        /// Position of the last item opened for editing, or -1 when none has been opened yet.
        /// formataListView uses it to decide which list view row to select after a rebuild.
        /// </summary>
        private int index;
        private string caminho = "";
        private int altera;
        private int tipo;
        private string geraCredito;

        private IContainer components;
        private Label label1;
        private NumericBox.NumericBox txtNfe;
        private Label label2;
        private TextBox txtSerie;
        private TextBox txtFornec;
        private Label label3;
        private DataGridView gvMovest;
        private TabControl tabProd;
        private TabPage tabPage1;
        private TabPage tabImp;
        private TextBox txtNome4;
        private TextBox txtNome3;
        private TextBox txtNome2;
        private TextBox txtNome;
        private TextBox txtSgrupo;
        private NumericBox.NumericBox txtNSGrupo;
        private Label label9;
        private TextBox txtGrupo;
        private NumericBox.NumericBox txtNGrupo;
        private TextBox txtEstCod;
        private Label label8;
        private Label label6;
        private Label label7;
        private Label label5;
        private TextBox txtCodAnt;
        private Label label4;
        private TextBox txtTribut;
        private NumericBox.NumericBox txtNTributCompra;
        private Label lbCompra;
        private TextBox txtDescCfop;
        private TextBox txtCFOP;
        private Label label11;
        private NumericBox.NumericBox txtTanque;
        private Label label18;
        private NumericBox.NumericBox txtOC;
        private Label label17;
        private NumericBox.NumericBox txtLucro;
        private Label label16;
        private TextBox txtBloqEst;
        private Label label15;
        private NumericBox.NumericBox txtOrigem;
        private Label label14;
        private NumericBox.NumericBox txtEstMin;
        private Label label13;
        private TextBox txtLocal;
        private Label label12;
        private NumericBox.NumericBox txtQtde;
        private Label label19;
        private TextBox txtDescUnid;
        private TextBox txtUnid;
        private Label label20;
        private Label label25;
        private NumericBox.NumericBox txtVenda4;
        private Label label23;
        private NumericBox.NumericBox txtVenda3;
        private Label label24;
        private NumericBox.NumericBox txtVenda2;
        private Label label22;
        private NumericBox.NumericBox txtVenda1;
        private Label label21;
        private PictureBox btnPesq;
        private Label label26;
        private TextBox txtObs;
        private Button btnInclui;
        private Button btnAltera;
        private Button btnAbandona;
        private Button btnNaoImportar;
        private Button btnConfirma;
        private NumericBox.NumericBox txtBaseCofST;
        private Label label31;
        private NumericBox.NumericBox txtBaseCof;
        private Label label32;
        private NumericBox.NumericBox txtBasePisST;
        private Label label33;
        private NumericBox.NumericBox txtBasePis;
        private Label label34;
        private NumericBox.NumericBox txtBaseIPI;
        private Label label29;
        private NumericBox.NumericBox txtBaseIcmst;
        private Label label30;
        private NumericBox.NumericBox txtIsentIcm;
        private Label label28;
        private NumericBox.NumericBox txtBaseIcm;
        private Label label27;
        private TextBox txtCstCof;
        private Label label38;
        private TextBox txtCstPIS;
        private Label label37;
        private TextBox txtCstIPI;
        private Label label36;
        private TextBox txtCstIcm;
        private Label label35;
        private NumericBox.NumericBox txtValorCofSt;
        private Label label39;
        private NumericBox.NumericBox txtAliqCof;
        private Label label40;
        private NumericBox.NumericBox txtValorPisSt;
        private Label label41;
        private NumericBox.NumericBox txtAliqPis;
        private Label label42;
        private NumericBox.NumericBox txtAliqIpi;
        private Label label43;
        private NumericBox.NumericBox txtAliqIcmSt;
        private Label label44;
        private NumericBox.NumericBox txtOutraIcm;
        private Label label45;
        private NumericBox.NumericBox txtAliqIcm;
        private Label label46;
        private NumericBox.NumericBox txtValorCofins;
        private Label label47;
        private NumericBox.NumericBox txtValorPis;
        private Label label48;
        private NumericBox.NumericBox txtValorIpi;
        private Label label49;
        private NumericBox.NumericBox txtValorIcmST;
        private Label label50;
        private NumericBox.NumericBox txtValorIcm;
        private Label label51;
        private NumericBox.NumericBox txtUltAqui;
        private TextBox txtTipo;
        private Label label52;
        private Label label53;
        private MaskedTextBox txtData;
        private CheckBox ckbSeparar;
        private TextBox txtNomeTributVenda;
        private NumericBox.NumericBox txtNTributVend;
        private Label label54;
        private NumericBox.NumericBox txtTotNota;
        private Label lbTotNota;
        private Label lbTotCust;
        private NumericBox.NumericBox txtTotCusto;
        private PictureBox btnAddProd;
        private NumericBox.NumericBox txtQtdOriginal;
        private Label label55;
        private NumericBox.NumericBox txtVlrOriginal;
        private Label label56;
        private TextBox txtCst;
        private Label label10;
        private Button btnTotais;
        private TextBox txtctacrenome;
        private TextBox txtctacre;
        private Label label57;
        private TextBox txtctadebnome;
        private TextBox txtctadeb;
        private Label label58;
        private PictureBox btnCred;
        private PictureBox btnDeb;
        private TextBox txtMovest;
        private Label label59;
        private PictureBox btnCadGrupo;
        private TextBox txtNomeTributVendaCF;
        private NumericBox.NumericBox txtNTributVendCF;
        private Label label60;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column9;
        private MaskedTextBox txtcfiscuf;
        private MaskedTextBox txtCfiscImp;
        private TextBox txtncfiscuf;
        private TextBox txtncfisc;
        private Label label84;
        private Label label85;
        /// <summary>
        /// Holds one row per CL_Movest, built by formataListView: the XML item number as the main
        /// text plus twelve subitems, which fills the thirteen column headers declared below.
        /// </summary>
        protected ListView lsMovest;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private TextBox txtAnp;
        private Label label61;
        private TextBox txtEanTrib;
        private Label label63;
        private TextBox txtEan;
        private Label label62;
        private Button btnGC;
        private NumericBox.NumericBox txtVdaNet;
        private Label label64;
        private MaskedTextBox txtVcto;
        private MaskedTextBox txtFabric;
        private TextBox txtLote;
        private Label label65;
        private Label label67;
        private Label label66;
        private ColumnHeader columnHeader13;

        public Cad_ImportaNFeAltera()
        {
            InitializeComponent();
            // Without this, binding the grid to a List<CL_Movest> would add a column for every
            // public property. With it, only the designer's columns appear.
            gvMovest.AutoGenerateColumns = false;
            // N2 shows two decimals and N4 four, both with group separators in the current
            // culture. For example, 1234.5 shows as 1,234.50 under N2 and 1,234.5000 under N4.
            gvMovest.Columns["Column6"].DefaultCellStyle.Format = "N2";
            gvMovest.Columns["Column8"].DefaultCellStyle.Format = "N4";
            gvMovest.Columns["Column9"].DefaultCellStyle.Format = "N4";
        }

        /// <summary>
        /// Any exception thrown before the final ShowDialog() is logged and shown, and the form is
        /// then never displayed. On success the call blocks until the form closes, and the dialog
        /// result is discarded.
        /// </summary>
        internal void ShowDialog(List<CL_Movest> objListMovest, CL_Movnf objMovnf, CL_Empresa objEmpresa, CL_Particip objFornec, string caminho, long duplicata, List<CL_NFeText> objListDupl, int tipo, CL_Dalbetor objDalbetor, List<CL_FormaPgto> objListFormaPgto, string geraCredito, string con)
        {
            try
            {
                this.objListMovest = objListMovest;
                this.objMovnf = objMovnf;
                this.objEmpresa = objEmpresa;
                this.objFornec = objFornec;
                this.caminho = caminho;
                this.duplicata = duplicata;
                this.objListDupl = objListDupl;
                this.con = con;
                this.tipo = tipo;
                this.objDalbetor = objDalbetor;
                this.objListFormaPgto = objListFormaPgto;
                this.geraCredito = geraCredito;

                txtNfe.Text = objMovnf.nf_nota.ToString();
                txtSerie.Text = objMovnf.nf_serie.ToString();
                txtFornec.Text = objMovnf.nf_clicod.ToString() + " - " + objFornec.p_nome;
                txtData.Text = objMovnf.nf_emissao.ToString();
                // The grid is bound to the caller's own list object, so changes made to its items
                // here are the same objects the caller holds.
                gvMovest.DataSource = this.objListMovest;
                // Starting at -1 makes formataListView select the first row when the form opens.
                index = -1;

                // Only these emissor values check for items already saved in mv for this note,
                // serie and supplier. SAFARI and DORLANEX instead show the cost and note totals
                // along with the purchase tax fields. Any other value gets neither branch.
                if (objEmpresa.emp_emissor == "PIRAMIDE" || objEmpresa.emp_emissor == "PEDAL" || objEmpresa.emp_emissor == "IXVITIA" || objEmpresa.emp_emissor == "ELROLIX")
                {
                    // A null result is treated as a failed query and reported further below. An
                    // empty list means nothing was saved before, so neither branch runs.
                    objListMv = new NG_Mv().buscaMovimento(objMovnf.nf_nota, objMovnf.nf_serie, objMovnf.nf_clicod, con);
                    if (objListMv != null)
                    {
                        if (objListMv.Count > 0)
                        {
                            DialogResult resp = MessageBox.Show("Deseja buscar os dados dos produtos importados anteriormente?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (resp == DialogResult.Yes)
                            {
                                // Each saved row is matched to the XML item carrying the same item
                                // number. On a match, code, names, group, subgroup, quantity and
                                // unit cost are copied over the imported values. If two saved rows
                                // share an item number, the later one wins.
                                foreach (var item in objListMv)
                                {
                                    foreach(var mov in objListMovest)
                                    {
                                        if (item.mov_nitem == mov.mov_nitemxml)
                                        {
                                            mov.est_cod = item.est_cod;
                                            mov.est_nome = item.est_nome;
                                            mov.est_nome2 = item.est_nome2;
                                            mov.est_nome3 = item.est_nome3;
                                            mov.est_nome4 = item.est_nome4;
                                            mov.est_ngrupo = item.est_ngrupo;
                                            mov.est_nsgrup = item.est_nsgrup;
                                            mov.mov_qtdade = item.mov_qtdade;
                                            mov.mov_vcussd = item.mov_vcussd;
                                            // This trims the current item's own unit, not a value
                                            // copied from the saved row. For example, "UNID"
                                            // becomes "UNI", while null and units of three
                                            // characters or fewer are left unchanged.
                                            if(mov.est_unid != null && mov.est_unid.Length > 3)
                                            {
                                                mov.est_unid = mov.est_unid.Substring(0, 3);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Declining reuse clears the saved rows for this note, supplier
                                // and serie, so the import starts from the XML values only.
                                objListMv = new List<CL_Mv>();
                                // Single quotes in the serie are doubled so the value stays inside
                                // its SQL string literal. For example, a serie of A'1 is written
                                // as 'A''1'.
                                string sql = "DELETE FROM mv WHERE mov_nfisc=" + objMovnf.nf_nota + " AND mov_fornec=" + objMovnf.nf_clicod + " AND mov_serie='" + objMovnf.nf_serie.ToString().Replace("'", "''") + "';";
                                string retorno = NG_Funcoes.att(sql, con);
                                // att signals success with the string "OK". Any other result only
                                // shows a message, and the form still opens.
                                if (retorno != "OK")
                                {
                                    MessageBox.Show("Não foi possível excluir a relação de produtos já importados anteriormente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar a relação de produtos já importados anteriormente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if(objEmpresa.emp_emissor == "SAFARI" || objEmpresa.emp_emissor == "DORLANEX")
                {
                    lbTotCust.Visible = true;
                    lbTotNota.Visible = true;
                    txtTotCusto.Visible = true;
                    txtTotNota.Visible = true;
                    txtTotNota.Text = objMovnf.nf_totnota.ToString();
                    lbCompra.Visible = true;
                    txtNTributCompra.Visible = true;
                    txtTribut.Visible = true;
                    // Fills the cost total so it can be compared with the note total shown just
                    // above.
                    verificaCustoNota();
                }
                // The list view is built before the modal call, so the first row is already
                // selected when the form appears.
                formataListView();
                ShowDialog();
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the list view from objListMovest on each call. Each row's Tag holds the item
        /// object itself, so the row and the object stay linked.
        /// </summary>
        private void formataListView()
        {
            try
            {
                lsMovest.Items.Clear();

                bool conf = true;
                int cont = 0;

                foreach (var item in objListMovest)
                {
                    ListViewItem lv = new ListViewItem(item.mov_nitemxml.ToString());
                    lv.Tag = item;
                    lv.SubItems.Add(item.est_cod);
                    lv.SubItems.Add(item.est_ngrupo.ToString());
                    lv.SubItems.Add(item.est_nsgrup.ToString());
                    lv.SubItems.Add(item.est_nome);
                    lv.SubItems.Add(item.est_nome2);
                    lv.SubItems.Add(item.mov_ntoper);
                    lv.SubItems.Add(item.mov_cfisc);
                    lv.SubItems.Add(item.mov_qtdade.ToString("F2"));
                    lv.SubItems.Add(item.mov_vcussd.ToString("F2"));
                    lv.SubItems.Add(item.mov_valor1.ToString("F2"));
                    lv.SubItems.Add(item.mov_pvenda.ToString("F2"));
                    // The last column shows est.est_vulten when the item has a linked est object,
                    // and " - " otherwise.
                    lv.SubItems.Add(item.est != null ? item.est.est_vulten.ToString("F2") : " - ");
                    lsMovest.Items.Add(lv);

                    // A zero group marks the row red and keeps conf false. The button is never
                    // disabled here, so a red row only stops this method from enabling Confirma.
                    if (item.est_ngrupo == 0)
                    {
                        lsMovest.Items[cont].ForeColor = Color.Red;
                        conf = false;
                    }

                    cont++;
                }

                if (index != -1)
                {
                    // Selection moves to the row after the one just edited, or stays on it when it
                    // was the last row. With 5 items, index 2 selects row 3, and index 4 selects
                    // row 4 because 5 < 5 fails.
                    if ((index + 1) < objListMovest.Count)
                    {
                        lsMovest.Items[index + 1].Selected = true;
                        lsMovest.Select();
                        lsMovest.Items[index + 1].Focused = true;
                        lsMovest.EnsureVisible(index + 1);
                    }
                    else
                    {
                        lsMovest.Items[index].Selected = true;
                        lsMovest.Select();
                        lsMovest.Items[index].Focused = true;
                        lsMovest.EnsureVisible(index);
                    }
                }
                else
                {
                    // With no edit yet, the first row is selected. If the list is empty, Items[0]
                    // throws and the catch below logs and shows the error.
                    lsMovest.Items[0].Selected = true;
                    lsMovest.Select();
                    lsMovest.Items[0].Focused = true;
                    lsMovest.EnsureVisible(0);
                }

                if (conf)
                {
                    btnConfirma.Enabled = true;
                }
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums quantity times unit cost over all items. For example, 2 × 10.5 + 3 × 4 gives 33. An
        /// empty list gives 0, and the total is written unformatted in the current culture.
        /// </summary>
        private void verificaCustoNota()
        {
            try
            {
                double total = 0;
                foreach (var item in objListMovest)
                {
                    total += (item.mov_qtdade * item.mov_vcussd);
                }
                txtTotCusto.Text = total.ToString();
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The grid raises this event for every cell it paints, so each event re-scans every row
        /// through formataGrid.
        /// </summary>
        private void gvMovest_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                formataGrid();
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Colours each row by the value in its second cell (index 1) and may enable Confirma when
        /// no row is zero.
        /// </summary>
        private void formataGrid()
        {
            try
            {
                bool conf = true;

                foreach (DataGridViewRow item in gvMovest.Rows)
                {
                    // Convert.ToInt32 turns a null cell value into 0, so a missing code is painted
                    // red like a zero code. A non-numeric text throws and is handled by the catch.
                    int cod = Convert.ToInt32(item.Cells[1].Value);
                    if (cod == 0)
                    {
                        item.DefaultCellStyle.ForeColor = Color.Red;
                        conf = false;
                    }
                    else
                    {
                        item.DefaultCellStyle.ForeColor = Color.Black;
                    }
                }

                // btnNaoImportar is disabled while an item is open for editing, so this check
                // keeps Confirma off until Abandona restores list mode.
                if (conf && btnNaoImportar.Enabled)
                {
                    btnConfirma.Enabled = true;
                }
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNaoImportar_Click(object sender, EventArgs e)
        {
            // Closing a form opened with ShowDialog ends the modal call started in the overload
            // above.
            Close();
        }

        /// <summary>
        /// The new CL_Movest is replaced at once by the list element. Edits made through objMovest
        /// therefore change the element inside objListMovest.
        /// </summary>
        private void gvMovest_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on the column header row reports -1, so only real rows open an
                // item.
                if (e.RowIndex >= 0)
                {
                    objMovest = new CL_Movest();
                    objMovest = objListMovest.ElementAt(e.RowIndex);
                    // Recorded so the next list view rebuild can move the selection past this row.
                    index = e.RowIndex;
                    setDadosMovest(objMovest);
                }
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies one item's fields into the detail boxes and puts the form into edit mode.
        /// </summary>
        private void setDadosMovest(CL_Movest objMovest)
        {
            try
            {
                int prxItem = 0;
                // The company is read again from the database on each item opened, replacing the
                // object given to ShowDialog. The checks below therefore use the stored values.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                // When emp_cadest is "S", the code box shows the company's emp_prxite value
                // instead of the item's code. confereProduto is called first with a new, empty
                // CL_Est.
                if (objEmpresa.emp_cadest == "S")
                {
                    CL_Est objEst = new CL_Est();

                    confereProduto(objEst);

                    prxItem = objEmpresa.emp_prxite;
                    txtEstCod.Text = prxItem.ToString();
                }
                else
                {
                    txtEstCod.Text = objMovest.est_cod;
                }

                // For this one emissor value, the code box always gets the item's own code. This
                // overrides the emp_prxite number set above.
                if(objEmpresa.emp_emissor == "PEZINHO")
                {
                    txtEstCod.Text = objMovest.est_cod;
                }

                // The item's own code is kept here, so it stays visible even when txtEstCod holds
                // a different number.
                txtCodAnt.Text = objMovest.est_cod;
                txtQtde.Text = objMovest.mov_qtdade.ToString();
                // Quantity and value are copied into separate "original" boxes, so the imported
                // figures stay on screen while txtQtde is edited.
                txtQtdOriginal.Text = objMovest.mov_qtdade.ToString();
                txtVlrOriginal.Text = objMovest.mov_valor1.ToString();
                txtCFOP.Text = objMovest.mov_ntoper;
                txtBaseIcm.Text = objMovest.mov_base.ToString();
                txtCstIcm.Text = objMovest.mov_strib;
                txtAliqIcm.Text = objMovest.mov_alicm.ToString();
                txtValorIcm.Text = objMovest.mov_imp.ToString();
                txtBaseIcmst.Text = objMovest.mov_subtri.ToString();
                txtAliqIcmSt.Text = objMovest.mov_aliqst.ToString();
                txtValorIcmST.Text = objMovest.mov_icmsub.ToString();
                txtBaseIPI.Text = objMovest.mov_basei.ToString();
                txtBasePis.Text = objMovest.mov_bcpis.ToString();
                // Both ST bases for PIS and COFINS always start at "0", not at a value taken from
                // the item.
                txtBasePisST.Text = "0";
                txtBaseCof.Text = objMovest.mov_bccof.ToString();
                txtBaseCofST.Text = "0";
                txtCstIPI.Text = objMovest.mov_cstipi;
                txtCstPIS.Text = objMovest.mov_stpis;
                txtCstCof.Text = objMovest.mov_stcof;
                txtAliqIpi.Text = objMovest.mov_alipi.ToString();
                txtAliqPis.Text = objMovest.mov_alpis.ToString();
                txtValorPisSt.Text = objMovest.mov_pisret.ToString();
                txtAliqCof.Text = objMovest.mov_alcof.ToString();
                txtValorCofSt.Text = objMovest.mov_cofret.ToString();
                txtValorIpi.Text = objMovest.mov_ipi.ToString();
                txtValorPis.Text = objMovest.mov_vlpis.ToString();
                txtValorCofins.Text = objMovest.mov_vlcof.ToString();
                txtOC.Text = objMovest.mov_oc.ToString();
                // An empty origin is shown as "0". Any other value, including null, is passed
                // through as it is.
                txtOrigem.Text = objMovest.mov_origem == "" ? "0" : objMovest.mov_origem;
                txtUnid.Text = objMovest.est_unid;
                txtIsentIcm.Text = objMovest.mov_isen.ToString();
                txtOutraIcm.Text = objMovest.mov_outra.ToString();
                txtTipo.Text = objMovest.est_tpprod;
                txtMovest.Text = objMovest.mov_mvesto;
                txtAnp.Text = objMovest.mov_codanp;
                
                // Edit mode disables Não importar and Confirma and enables Abandona, Altera, the
                // detail tabs and the search button. Because Não importar is disabled, formataGrid
                // cannot re-enable Confirma while an item is open.
                btnNaoImportar.Enabled = false;
                btnAbandona.Enabled = true;
                btnAltera.Enabled = true;
                btnConfirma.Enabled = false;
                tabProd.Enabled = true;
                btnPesq.Enabled = true;

                txtEstCod.Focus();
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Leaves edit mode without a rebuild of the list view. The grid is bound to objListMovest
        /// again, and the detail boxes are cleared through limpaTxt.
        /// </summary>
        private void btnAbandona_Click(object sender, EventArgs e)
        {
            try
            {
                gvMovest.DataSource = objListMovest;
                limpaTxt();
                btnAbandona.Enabled = false;
                btnAltera.Enabled = false;
                btnInclui.Enabled = false;
                // Re-enabling Não importar also lets the next formataGrid pass enable Confirma
                // again, if every row's code is nonzero.
                btnNaoImportar.Enabled = true;
                tabProd.Enabled = false;
                btnConfirma.Enabled = false;
                btnPesq.Enabled = false;
                // The cost total is recomputed so it reflects any changes made to quantities or
                // costs in the list.
                verificaCustoNota();
                GC.Collect();
            }
            catch (Exception er)
            {
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
