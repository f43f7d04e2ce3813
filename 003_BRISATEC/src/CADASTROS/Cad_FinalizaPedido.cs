/*
 * Finishes an order in a modal window. The constructor binds the freight-type and order-status
 * lists. One of the two ShowDialog overloads then stores the order, company, connection and mode
 * in fields and calls setDados to copy the saved order into the controls. It then walks the
 * order's items to total weight, volume, quantity, value and discount, adjusts visibility by the
 * company's emp_emissor value, and shows the form. The connection and order must be assigned
 * before setDados runs, because setDados reads both. Any exception in these steps is logged with
 * NG_Funcoes.gravaErro and shown in a message box, and is not rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Status rows for orders, bound to cmbStatus. The constructor appends a blank entry with
        /// s_id 0 so the combo can start with nothing meaningful selected.
        /// </summary>
        private List<CL_Status> objListStatus;
        /// <summary>
        /// The order being finished. It is assigned by either ShowDialog overload, and its p_desc
        /// is rewritten there from the item discounts.
        /// </summary>
        private CL_Pedido objPedido = null;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Freight types from CL_TiposDDL.carregarTiposFrete, bound to cmbTipoFrete. setDados
        /// selects among them by the order's p_tpfret as a string.
        /// </summary>
        private List<CL_TiposDDL> objListTipos;
        private CL_Dalbetor objDalbetor;
        /// <summary>
        /// Mode value passed in by the caller. When it is 0, setDados replaces the order's saved
        /// route with the participant's route.
        /// </summary>
        private int altera = 0;
        /// <summary>
        /// Connection string used by every lookup and error log after ShowDialog. It is assigned
        /// before setDados because setDados's lookups and error logging read it.
        /// </summary>
        private string con;
        /// <summary>
        /// Sum of ped_total over the order's items. It is reset to 0 at the start of each
        /// ShowDialog so reopening does not accumulate.
        /// </summary>
        private double total = 0;
        /// <summary>
        /// Stored only by the first ShowDialog overload; the second leaves its previous value.
        /// </summary>
        private double saldo = 0;
        private double totalPedido = 0;
        /// <summary>
        /// Sum of ped_vlropfim. It is filled only for the emitter branch that also shows the
        /// operation fields, and it is reset only by the first overload.
        /// </summary>
        private double operacao = 0;
        /// <summary>
        /// Stored only by the first ShowDialog overload, from its caller's argument.
        /// </summary>
        private double totalPedidoAnterior = 0;
        /// <summary>
        /// Backing value returned by the finaliza property.
        /// </summary>
        private string finalizar;
        /// <summary>
        /// Set to true by the first ShowDialog overload and false by the second; passouObs is
        /// cleared by both.
        /// </summary>
        private bool passouFrete = false;
        private bool passouObs = false;

        /// <summary>
        /// Designer-created controls. The installment grid is 24 triples: txtPrazoN, txtDtN and
        /// txtValorN for N from 1 to 24. setDados fills them from p_pzN, p_dtN and p_vlrN of the
        /// order.
        /// </summary>
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label lbFrete;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private TextBox txtTransp;
        private PictureBox btnPesquisa;
        private NumericBox.NumericBox txtCodTransp;
        private TextBox txtCida;
        private Label label10;
        private TextBox txtUfTransp;
        private MaskedTextBox txtPlaca;
        private TextBox txtUfPlaca;
        private Label label11;
        private Label label12;
        private ComboBox cmbTipoFrete;
        private NumericBox.NumericBox txtValorFrete;
        private NumericBox.NumericBox txtValorSeguro;
        private Label label13;
        private NumericBox.NumericBox txtPDespAce;
        private NumericBox.NumericBox txtValorDesp;
        private TextBox txtEspecie;
        private TextBox txtMarca;
        private Label label14;
        private NumericBox.NumericBox txtQtdVol;
        private Label label15;
        private NumericBox.NumericBox txtPesoBruto;
        private NumericBox.NumericBox txtPesoLiq;
        private Label label16;
        private NumericBox.NumericBox txtValorEntrada;
        private Label label17;
        private TextBox txtVoltagem;
        private Label label18;
        private MaskedTextBox txtDataSaida;
        private MaskedTextBox txtHoraSaida;
        private Label label19;
        private TextBox txtObsPed1;
        private TextBox txtObsPed2;
        private TextBox txtObsFin2;
        private TextBox txtObsFin1;
        private Label label20;
        private TextBox txtObs2;
        private TextBox txtObs1;
        private Label label21;
        private TextBox txtObs4;
        private TextBox txtObs3;
        private TextBox txtObs5;
        private NumericBox.NumericBox txtCodObsNf;
        private NumericBox.NumericBox txtCodRedespacho;
        private TextBox txtNomeRedespacho;
        private Label label22;
        /// <summary>
        /// Group holding the 24 installment triples. It is made visible only when the payment
        /// condition's c_dupl is "S"; otherwise its designer visibility stands.
        /// </summary>
        private GroupBox gbPrazo;
        private NumericBox.NumericBox txtValor4;
        private MaskedTextBox txtDt4;
        private NumericBox.NumericBox txtPrazo4;
        private NumericBox.NumericBox txtValor3;
        private MaskedTextBox txtDt3;
        private NumericBox.NumericBox txtPrazo3;
        private NumericBox.NumericBox txtValor2;
        private MaskedTextBox txtDt2;
        private NumericBox.NumericBox txtPrazo2;
        private NumericBox.NumericBox txtValor1;
        private MaskedTextBox txtDt1;
        private NumericBox.NumericBox txtPrazo1;
        private NumericBox.NumericBox txtValor8;
        private MaskedTextBox txtDt8;
        private NumericBox.NumericBox txtPrazo8;
        private NumericBox.NumericBox txtValor7;
        private MaskedTextBox txtDt7;
        private NumericBox.NumericBox txtPrazo7;
        private NumericBox.NumericBox txtValor6;
        private MaskedTextBox txtDt6;
        private NumericBox.NumericBox txtPrazo6;
        private NumericBox.NumericBox txtValor5;
        private MaskedTextBox txtDt5;
        private NumericBox.NumericBox txtPrazo5;
        private NumericBox.NumericBox txtValor24;
        private MaskedTextBox txtDt24;
        private NumericBox.NumericBox txtPrazo24;
        private NumericBox.NumericBox txtValor23;
        private MaskedTextBox txtDt23;
        private NumericBox.NumericBox txtPrazo23;
        private NumericBox.NumericBox txtValor22;
        private MaskedTextBox txtDt22;
        private NumericBox.NumericBox txtPrazo22;
        private NumericBox.NumericBox txtValor21;
        private MaskedTextBox txtDt21;
        private NumericBox.NumericBox txtPrazo21;
        private NumericBox.NumericBox txtValor20;
        private MaskedTextBox txtDt20;
        private NumericBox.NumericBox txtPrazo20;
        private NumericBox.NumericBox txtValor19;
        private MaskedTextBox txtDt19;
        private NumericBox.NumericBox txtPrazo19;
        private NumericBox.NumericBox txtValor18;
        private MaskedTextBox txtDt18;
        private NumericBox.NumericBox txtPrazo18;
        private NumericBox.NumericBox txtValor17;
        private MaskedTextBox txtDt17;
        private NumericBox.NumericBox txtPrazo17;
        private NumericBox.NumericBox txtValor16;
        private MaskedTextBox txtDt16;
        private NumericBox.NumericBox txtPrazo16;
        private NumericBox.NumericBox txtValor15;
        private MaskedTextBox txtDt15;
        private NumericBox.NumericBox txtPrazo15;
        private NumericBox.NumericBox txtValor14;
        private MaskedTextBox txtDt14;
        private NumericBox.NumericBox txtPrazo14;
        private NumericBox.NumericBox txtValor13;
        private MaskedTextBox txtDt13;
        private NumericBox.NumericBox txtPrazo13;
        private NumericBox.NumericBox txtValor12;
        private MaskedTextBox txtDt12;
        private NumericBox.NumericBox txtPrazo12;
        private NumericBox.NumericBox txtValor11;
        private MaskedTextBox txtDt11;
        private NumericBox.NumericBox txtPrazo11;
        private NumericBox.NumericBox txtValor10;
        private MaskedTextBox txtDt10;
        private NumericBox.NumericBox txtPrazo10;
        private NumericBox.NumericBox txtValor9;
        private MaskedTextBox txtDt9;
        private NumericBox.NumericBox txtPrazo9;
        private Button btnFinalizarPedido;
        private Label label23;
        private NumericBox.NumericBox txtPedido;
        private NumericBox.NumericBox txtValorTotal;
        private Label lbEsclarecimento;
        private ComboBox cmbEsclarecimentos;
        private MaskedTextBox txtDtInst;
        private Label lbInstalacao;
        private Button btnVoltar;
        private MaskedTextBox txtDtEntrega;
        private Label label24;
        private PictureBox btn_pesqRota;
        private TextBox txtNomeRota;
        private NumericBox.NumericBox txtrota;
        private Label label116;
        private PictureBox btnPesqMotorista;
        private TextBox txtNomeMotorista;
        private NumericBox.NumericBox txtCodMotorista;
        private Label label25;
        private MaskedTextBox txtPlacaMotorista;
        private Label label26;
        private NumericBox.NumericBox txtCubagem;
        private Label label27;
        /// <summary>
        /// Group of the four surcharge (txtAcres1-4) and four discount (txtDesc1-4) fields.
        /// setDados fills them from p_acres1-4 and p_desc1-4.
        /// </summary>
        private GroupBox gbOp;
        private NumericBox.NumericBox txtAcres1;
        private Label label28;
        private NumericBox.NumericBox txtAcres4;
        private Label label30;
        private NumericBox.NumericBox txtAcres3;
        private Label label31;
        private NumericBox.NumericBox txtAcres2;
        private Label label29;
        private NumericBox.NumericBox txtDesc2;
        private Label label32;
        private NumericBox.NumericBox txtDesc1;
        private Label label33;
        private NumericBox.NumericBox txtDesc4;
        private Label label34;
        private NumericBox.NumericBox txtDesc3;
        private Label label35;
        private TextBox txtOperacao;
        private Label lbOp;
        private NumericBox.NumericBox txtFreteOp;
        private Label lbFreteOP;
        private TextBox txtModPed;
        private Label label3;
        private ToolTip toolTip1;
        private ComboBox cmbStatus;
        private Label label36;
        private Label label37;
        private NumericBox.NumericBox txtVlrOp;
        private TextBox txtCgc;
        private Label lbCgc;
        private TextBox txtPrecoIntegra;
        private Label label38;
        private PictureBox btnPesqFornec;
        private TextBox txtNomeFornec;
        private NumericBox.NumericBox txtFornecHomol;
        private Label label39;
        private TextBox txtLacre;
        private Label label40;
        private Label lbPedidoInter;
        private NumericBox.NumericBox txtPedInter;
        private CheckBox ckbBonificacao;
        private CheckBox ckbPromocao;
        private CheckBox ckbShowroom;

        /// <summary>
        /// Builds the controls and binds the two lookup lists; the order itself is loaded later by
        /// ShowDialog. If either list comes back null, a message is shown and that combo stays
        /// unbound, but the form is still created.
        /// </summary>
        public Cad_FinalizaPedido(string conexao)
        {
            try
            {
                // Must run before anything else, since the combos bound below are created here.
                InitializeComponent();
                objListTipos = CL_TiposDDL.carregarTiposFrete();
                if (objListTipos != null)
                {
                    cmbTipoFrete.DataSource = objListTipos;
                }
                else
                {
                    MessageBox.Show("Erro ao criar a lista de indicador de presença", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                NG_Status objNgStatus = new NG_Status();
                // Loads the statuses of type "PEDIDO" through NG_Status using the caller's
                // connection. The connection is not stored here; ShowDialog stores it later.
                objListStatus = objNgStatus.listar("PEDIDO", conexao);
                if (objListStatus != null)
                {
                    // The blank entry is added before binding so it appears among the choices.
                    // Selecting value 0 picks it, so no real status shows until setDados applies
                    // the order's p_idstatus.
                    objListStatus.Add(new CL_Status { s_id = 0, s_codnome = "" });
                    cmbStatus.DataSource = objListStatus;
                    cmbStatus.SelectedValue = 0;

                }
                else
                {
                    MessageBox.Show("Não foi possível listar Status pedidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
            catch (Exception e)
            {
                // The full exception text is logged first, then shown to the user; the form stays
                // usable with whatever was bound before the failure.
                NG_Funcoes.gravaErro(e.ToString(), conexao);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Read by the caller after the modal dialog closes; it returns finalizar as stored in the
        /// field.
        /// </summary>
        public string finaliza
        {
            get { return finalizar; }
        }

        /// <summary>
        /// Opens the form for a stored order whose items are in objPedido.pedidos. It keeps the
        /// saved weight and volume count when they are non-zero, and computes freight and operation
        /// value per emitter. It then runs both calculation helpers and blocks in the modal dialog
        /// until the form closes.
        /// </summary>
        internal void ShowDialog(string con, CL_Pedido objPedido, CL_Empresa objEmpresa, CL_Dalbetor objDalbetor, string sicovem, double totalPedidoAnterior, int altera, double saldo)
        {
            try
            {
                this.altera = altera;
                this.objPedido = objPedido;
                this.objEmpresa = objEmpresa;
                this.objDalbetor = objDalbetor;
                this.saldo = saldo;
                // A null p_lin1 maps to an empty string; otherwise the trimmed text is selected.
                // For one emitter value, the item loop below can replace this selection with an
                // arm category.
                cmbEsclarecimentos.SelectedItem = objPedido.p_lin1 == null ? "" : objPedido.p_lin1.ToString().Trim();

                this.con = con;
                this.totalPedidoAnterior = totalPedidoAnterior;
                txtPedido.Text = objPedido.p_cod.ToString();
                txtModPed.Text = objEmpresa.parametros.p_impped;
                // Runs after con, objPedido and objEmpresa are set, because it reads all three.
                // The sums below run after it and overwrite some of the fields it filled.
                setDados();
                double pesoTotal = 0;
                double cubagemTotal = 0;
                double qtdadeTotal = 0;
                operacao = 0;
                total = 0;
                // The caller's order object is changed in place. Zeroing p_desc before the loop
                // makes it the plain sum of ped_vldesc, so opening the form twice does not double
                // the discount.
                objPedido.p_desc = 0;
                passouFrete = true;
                passouObs = false;
                // Freight accumulated by the loop; it always replaces the freight value setDados
                // wrote. With no items it stays 0, so the field shows 0 even if the order had
                // p_frete saved.
                double frete = 0;
                foreach (CL_Pedidos objPedidos in objPedido.pedidos)
                {
                    // For this emitter, each item with est_tpprod "A" triggers an arm lookup by
                    // ped_rgarma. The combo ends up on the category of the last arm item found,
                    // and each failed lookup shows its own message.
                    if (objEmpresa.emp_emissor == "SAFARI")
                    {
                        if (objPedidos.est_tpprod == "A")
                        {
                            NG_Arma objNgArma = new NG_Arma();
                            CL_Arma objArma = objNgArma.buscaArma(objPedidos.ped_rgarma, con);
                            if(objArma != null)
                            {
                                cmbEsclarecimentos.SelectedItem = objArma.a_categoria;
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível selecionar a categoria / esclarecimentos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                           
                        }
                    }else if(objEmpresa.emp_emissor == "EXCLUSIVE")
                    {
                        txtOperacao.Visible = true;
                        lbOp.Visible = true;
                        label37.Visible = true;
                        txtVlrOp.Visible = true;
                        operacao += objPedidos.ped_vlropfim;
                        frete += objPedidos.ped_qtdade * objPedidos.est.est_frete;
                    }
                    else
                    {
                        // For all other emitters, freight is simply the order's saved p_frete. It
                        // is reassigned on every item, so the result equals p_frete whenever there
                        // is at least one item.
                        frete = objPedido.p_frete;
                    }
                    // These sums run for every emitter, after the branch above.
                    pesoTotal += objPedidos.ped_peso;
                    cubagemTotal += objPedidos.ped_cubagem;
                    qtdadeTotal += objPedidos.ped_qtdade;
                    total += objPedidos.ped_total;
                    objPedido.p_desc += objPedidos.ped_vldesc;
                }
                txtValorFrete.Text = frete.ToString();
                // The computed weight replaces the fields only when some item has weight and the
                // saved p_peso is 0, so a stored weight survives reopening. Gross and net get the
                // same sum; items of 2.5 and 4 with p_peso 0 give 6.5 in both.
                if (pesoTotal != 0 && objPedido.p_peso == 0)
                {
                    txtPesoBruto.Text = pesoTotal.ToString();
                    txtPesoLiq.Text = pesoTotal.ToString();
                }
                // Same rule for the volume count: the item quantity sum is used only when the
                // saved p_qtdvol is 0.
                if(qtdadeTotal != 0 && objPedido.p_qtdvol == 0)
                {
                    txtQtdVol.Text = qtdadeTotal.ToString();
                }
                // Unlike weight and volumes, cubage is always replaced by the item sum, even when
                // that sum is 0.
                txtCubagem.Text = cubagemTotal.ToString();
                if(objEmpresa.emp_emissor == "SAFARI")
                {
                    // For this emitter, the sicovem text overwrites the observations setDados just
                    // loaded from p_obped1 and p_obs1.
                    txtObsPed1.Text = sicovem;
                    txtObs1.Text = sicovem;
                }
                
                // Both helpers are called only after total, operacao, p_desc and the weight and
                // freight controls have been refreshed above.
                calculaTotalPedido();
                calculaOperacao();
                // Read after both calculations have run.
                txtVlrOp.Text = objPedido.p_vlrop.ToString();
                // This overload takes the payment condition from the order's own condic; the other
                // overload receives it as a parameter.
                if (objPedido.condic.c_dupl == "S")
                {
                    gbPrazo.Visible = true;
                }
                if (objEmpresa.emp_emissor == "SAFARI")
                {
                    lbEsclarecimento.Visible = true;
                    cmbEsclarecimentos.Visible = true;
                }
                // Only this emitter shows the internal order number field that setDados filled
                // from p_pedint.
                if(objEmpresa.emp_emissor == "IXVAVIO")
                {
                    lbPedidoInter.Visible = true;
                    txtPedInter.Visible = true;
                }
                // Calls the base Form.ShowDialog, which blocks until the form closes; the
                // DialogResult it returns is discarded here.
                this.ShowDialog();
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro("Show dialog finaliza: " + e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the form for an order whose items come in a separate list. Unlike the first
        /// overload, it always overwrites weight, volume count and cubage with the item sums. It
        /// leaves freight, the operation value, saldo and totalPedidoAnterior as they were, and
        /// calls only calculaTotalPedido.
        /// </summary>
        internal void ShowDialog(string conexao, List<CL_Pedidos> objListPedido, CL_Pedido objPedido, CL_Condic objCondic, CL_Empresa objEmpresa, CL_Particip objParticip, CL_Convenio objVendedor, CL_Dalbetor objDalbetor, string sicovem, int alt)
        {
            try
            {
                altera = alt;
                this.objPedido = objPedido;
                this.objEmpresa = objEmpresa;
                this.objDalbetor = objDalbetor;
                // A null p_lin1 becomes an empty string; for one emitter value, the item loop
                // below may replace this selection with an arm category.
                cmbEsclarecimentos.SelectedItem = objPedido.p_lin1 == null ? "" : objPedido.p_lin1.ToString().Trim();
                con = conexao;
                txtPedido.Text = objPedido.p_cod.ToString();
                // con is assigned just before this call because setDados uses it for its lookups
                // and error logging.
                setDados();
                double pesoTotal = 0;
                double cubagemTotal = 0;
                double qtdadeTotal = 0;
                total = 0;
                // Zeroed so that p_desc becomes exactly the sum of ped_vldesc over the list passed
                // in, not over objPedido.pedidos.
                objPedido.p_desc = 0;
                passouFrete = false;
                passouObs = false;

                // Only the arm-category lookup depends on the emitter here; the sums below run for
                // every item.
                foreach (var item in objListPedido)
                {
                    if(objEmpresa.emp_emissor == "SAFARI")
                    {
                        if (item.est_tpprod == "A")
                        {
                            NG_Arma objNgArma = new NG_Arma();
                            CL_Arma objArma = objNgArma.buscaArma(item.ped_rgarma, con);
                            if(objArma != null)
                            {
                                cmbEsclarecimentos.SelectedItem = objArma.a_categoria;
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível selecionar a categoria / esclarecimentos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            
                        }
                    }
                    pesoTotal += item.ped_peso;
                    cubagemTotal += item.ped_cubagem;
                    qtdadeTotal += item.ped_qtdade;
                    total += item.ped_total;
                    objPedido.p_desc += item.ped_vldesc;
                }
                // Overwrites the saved weight even when p_peso is non-zero. An empty list
                // therefore shows 0 for weight, volumes and cubage.
                txtPesoBruto.Text = pesoTotal.ToString();
                txtPesoLiq.Text = pesoTotal.ToString();
                txtQtdVol.Text = qtdadeTotal.ToString();
                txtCubagem.Text = cubagemTotal.ToString();
                if(objEmpresa.emp_emissor == "SAFARI")
                {
                    // The sicovem text replaces the observation values setDados loaded from the
                    // order.
                    txtObsPed1.Text = sicovem;
                    txtObs1.Text = sicovem;
                }               
                // Runs after total and p_desc hold the sums over objListPedido.
                calculaTotalPedido();
                // Uses the condition passed by the caller, not objPedido.condic.
                if (objCondic.c_dupl == "S")
                {
                    gbPrazo.Visible = true;
                }
                if (objEmpresa.emp_emissor == "SAFARI")
                {
                    lbEsclarecimento.Visible = true;
                    cmbEsclarecimentos.Visible = true;
                }

                // The base Form.ShowDialog blocks until the form closes; the caller then reads
                // finaliza.
                this.ShowDialog();
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Copies the stored order into the controls field by field. It needs objPedido, con and
        /// altera already set, and objPedido.particip must be non-null because its p_clicod and
        /// p_rota are read. An exception partway leaves the remaining controls unfilled; it is
        /// logged and shown, and the calling ShowDialog continues.
        /// </summary>
        private void setDados()
        {
            try
            {
                txtCodTransp.Text = objPedido.p_codtrans.ToString();
                txtTransp.Text = objPedido.p_transp;
                this.txtCida.Text = objPedido.p_trcida;
                this.txtUfPlaca.Text = objPedido.p_ufveic;
                this.txtUfTransp.Text = objPedido.p_trauf;
                this.txtPlaca.Text = objPedido.p_placa1;
                // The freight-type combo is matched by the string form of p_tpfret, so the bound
                // values must be strings for a match to happen.
                cmbTipoFrete.SelectedValue = objPedido.p_tpfret.ToString();
                txtValorEntrada.Text = objPedido.p_entrad.ToString();
                txtFreteOp.Text = objPedido.p_freteop.ToString();
                this.txtEspecie.Text = objPedido.p_espec;
                this.txtValorFrete.Text = objPedido.p_frete.ToString();
                this.txtValorSeguro.Text = objPedido.p_seguro.ToString();
                this.txtMarca.Text = objPedido.p_marca;
                this.txtPDespAce.Text = objPedido.p_desesp.ToString();
                this.txtValorDesp.Text = objPedido.p_desace.ToString();
                this.txtPesoBruto.Text = objPedido.p_peso.ToString();
                this.txtPesoLiq.Text = objPedido.p_pesolq.ToString();
                this.txtQtdVol.Text = objPedido.p_qtdvol.ToString();
                this.txtVoltagem.Text = objPedido.p_voltag;
                this.txtDataSaida.Text = objPedido.p_dtsai;
                this.txtDtInst.Text = objPedido.p_dtinst;
                this.txtDtEntrega.Text = objPedido.p_dtentr;
                this.txtHoraSaida.Text = objPedido.p_hora;
                this.txtObsPed1.Text = objPedido.p_obped1;
                this.txtObsPed2.Text = objPedido.p_obped2;
                this.txtObsFin1.Text = objPedido.p_obsfn1;
                this.txtObsFin2.Text = objPedido.p_obsfn2;
                this.txtObs1.Text = objPedido.p_obs1;
                this.txtObs2.Text = objPedido.p_obs2;
                this.txtObs3.Text = objPedido.p_obs3;
                this.txtObs4.Text = objPedido.p_obs4;
                this.txtObs5.Text = objPedido.p_obs5;
                this.txtCodRedespacho.Text = objPedido.p_redesp.ToString();
                this.txtrota.Text = objPedido.p_rota.ToString();
                // The status combo is matched by p_idstatus. Value 0 selects the blank entry the
                // constructor appended.
                this.cmbStatus.SelectedValue = objPedido.p_idstatus;
                this.txtLacre.Text = objPedido.p_lacre;

                txtPrazo1.Text = objPedido.p_pz1.ToString();
                txtPrazo2.Text = objPedido.p_pz2.ToString();
                txtPrazo3.Text = objPedido.p_pz3.ToString();
                txtPrazo4.Text = objPedido.p_pz4.ToString();
                txtPrazo5.Text = objPedido.p_pz5.ToString();
                txtPrazo6.Text = objPedido.p_pz6.ToString();
                txtPrazo7.Text = objPedido.p_pz7.ToString();
                txtPrazo8.Text = objPedido.p_pz8.ToString();
                txtPrazo9.Text = objPedido.p_pz9.ToString();
                txtPrazo10.Text = objPedido.p_pz10.ToString();
                txtPrazo11.Text = objPedido.p_pz11.ToString();
                txtPrazo12.Text = objPedido.p_pz12.ToString();
                txtPrazo13.Text = objPedido.p_pz13.ToString();
                txtPrazo14.Text = objPedido.p_pz14.ToString();
                txtPrazo15.Text = objPedido.p_pz15.ToString();
                txtPrazo16.Text = objPedido.p_pz16.ToString();
                txtPrazo17.Text = objPedido.p_pz17.ToString();
                txtPrazo18.Text = objPedido.p_pz18.ToString();
                txtPrazo19.Text = objPedido.p_pz19.ToString();
                txtPrazo20.Text = objPedido.p_pz20.ToString();
                txtPrazo21.Text = objPedido.p_pz21.ToString();
                txtPrazo22.Text = objPedido.p_pz22.ToString();
                txtPrazo23.Text = objPedido.p_pz23.ToString();
                txtPrazo24.Text = objPedido.p_pz24.ToString();

                txtValor1.Text = objPedido.p_vlr1.ToString();
                txtValor2.Text = objPedido.p_vlr2.ToString();
                txtValor3.Text = objPedido.p_vlr3.ToString();
                txtValor4.Text = objPedido.p_vlr4.ToString();
                txtValor5.Text = objPedido.p_vlr5.ToString();
                txtValor6.Text = objPedido.p_vlr6.ToString();
                txtValor7.Text = objPedido.p_vlr7.ToString();
                txtValor8.Text = objPedido.p_vlr8.ToString();
                txtValor9.Text = objPedido.p_vlr9.ToString();
                txtValor10.Text = objPedido.p_vlr10.ToString();
                txtValor11.Text = objPedido.p_vlr11.ToString();
                txtValor12.Text = objPedido.p_vlr12.ToString();
                txtValor13.Text = objPedido.p_vlr13.ToString();
                txtValor14.Text = objPedido.p_vlr14.ToString();
                txtValor15.Text = objPedido.p_vlr15.ToString();
                txtValor16.Text = objPedido.p_vlr16.ToString();
                txtValor17.Text = objPedido.p_vlr17.ToString();
                txtValor18.Text = objPedido.p_vlr18.ToString();
                txtValor19.Text = objPedido.p_vlr19.ToString();
                txtValor20.Text = objPedido.p_vlr20.ToString();
                txtValor21.Text = objPedido.p_vlr21.ToString();
                txtValor22.Text = objPedido.p_vlr22.ToString();
                txtValor23.Text = objPedido.p_vlr23.ToString();
                txtValor24.Text = objPedido.p_vlr24.ToString();

                txtDt1.Text = objPedido.p_dt1;
                txtDt2.Text = objPedido.p_dt2;
                txtDt3.Text = objPedido.p_dt3;
                txtDt4.Text = objPedido.p_dt4;
                txtDt5.Text = objPedido.p_dt5;
                txtDt6.Text = objPedido.p_dt6;
                txtDt7.Text = objPedido.p_dt7;
                txtDt8.Text = objPedido.p_dt8;
                txtDt9.Text = objPedido.p_dt9;
                txtDt10.Text = objPedido.p_dt10;
                txtDt11.Text = objPedido.p_dt11;
                txtDt12.Text = objPedido.p_dt12;
                txtDt13.Text = objPedido.p_dt13;
                txtDt14.Text = objPedido.p_dt14;
                txtDt15.Text = objPedido.p_dt15;
                txtDt16.Text = objPedido.p_dt16;
                txtDt17.Text = objPedido.p_dt17;
                txtDt18.Text = objPedido.p_dt18;
                txtDt19.Text = objPedido.p_dt19;
                txtDt20.Text = objPedido.p_dt20;
                txtDt21.Text = objPedido.p_dt21;
                txtDt22.Text = objPedido.p_dt22;
                txtDt23.Text = objPedido.p_dt23;
                txtDt24.Text = objPedido.p_dt24;
                txtCodMotorista.Text = objPedido.p_codmot.ToString();
                txtPlacaMotorista.Text = objPedido.p_placa2;
                txtOperacao.Text = objPedido.p_nomeop;
                txtPrecoIntegra.Text = objPedido.p_precofil;

                // Each checkbox is only ever set to checked, when its flag is "S". Any other flag
                // value leaves the checkbox in its current state.
                if (objPedido.p_bonif == "S")
                {
                    ckbBonificacao.Checked = true;
                }
                if (objPedido.p_promo == "S")
                {
                    ckbPromocao.Checked = true;
                }
                if (objPedido.p_showroom == "S")
                {
                    ckbShowroom.Checked = true;
                }

                txtAcres1.Text = objPedido.p_acres1.ToString();
                txtAcres2.Text = objPedido.p_acres2.ToString();
                txtAcres3.Text = objPedido.p_acres3.ToString();
                txtAcres4.Text = objPedido.p_acres4.ToString();
                txtDesc1.Text = objPedido.p_desc1.ToString();
                txtDesc2.Text = objPedido.p_desc2.ToString();
                txtDesc3.Text = objPedido.p_desc3.ToString();
                txtDesc4.Text = objPedido.p_desc4.ToString();

                // The driver's name is looked up only for a positive code. A zero code leaves the
                // name box as it was, and a failed lookup shows a message without stopping the
                // load.
                if (objPedido.p_codmot > 0)
                {
                    NG_Particip objNgParticip = new NG_Particip();
                    CL_Particip objParticip = objNgParticip.buscaParticip(objPedido.p_codmot.ToString(), con);
                    if (objParticip != null)
                    {
                        txtNomeMotorista.Text = objParticip.p_nome;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar o nome do motorista", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // The CPF/CGC field is revealed and enabled only when the order's participant has
                // p_clicod 1. The text below is assigned whether or not the field is visible.
                if (objPedido.particip.p_clicod == 1)
                {
                    txtCgc.Visible = true;
                    txtCgc.Enabled = true;
                    lbCgc.Visible = true;
                }
                txtCgc.Text = objPedido.p_clicpf;
                // When altera is 0, the participant's route replaces the p_rota value assigned to
                // txtrota earlier in this method.
                if (altera == 0)
                {
                    txtrota.Text = objPedido.particip.p_rota.ToString();
                }
                txtFornecHomol.Text = objPedido.p_forhomol.ToString();

                // Filled for every emitter, though the field is made visible only for one emitter
                // value in the first ShowDialog overload.
                txtPedInter.Text = objPedido.p_pedint.ToString();
            }
            catch (Exception e)
            {
                // Logs the full exception with the stored connection and shows it. Control then
                // returns to the ShowDialog that called this method, which goes on computing
                // totals.
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
