/*
 * Looks up one invoice by number and shows it read-only on two tabs: the header, totals and item
 * grid on the first, and the per-item tax details on the second. Clicking a radio button sets
 * tiponf and enables the search fields. Leaving txtNota runs pesquisaNota, which opens a search
 * dialog and then loads the items, participant, accounting entries and payables or receivables one
 * after another; each step runs only when the previous lookup returned non-null. setDadosNota then
 * fills the header fields and binds both grids. Double-clicking an item row copies that item's
 * values into the lower group box, using objListMovest, which both handlers share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using CLASSE;
using NEGOCIO;
using DPUruNet;
using System.Drawing.Imaging;
using Svg;
using BRISATEC.Properties;

namespace BRISATEC.OUTROS
{
    public partial class Frm_ManutencaoNFe : Form
    {
        /// <summary>
        /// Connection string given by the caller and passed to every NG_ lookup and to the error
        /// log.
        /// </summary>
        private string con;
        /// <summary>
        /// "CE" or "CS", set only by the radio buttons. txtNota starts disabled in the designer, so
        /// one of them must be clicked, setting this value, before a search can run.
        /// </summary>
        private string tiponf;

        private CL_Movnf objMovnf;
        private CL_Movest objMovest;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Items of the loaded invoice in mov_lcto order. gvMovEstoque is bound to this same list,
        /// so a grid row index is an index into it.
        /// </summary>
        private List<CL_Movest> objListMovest;
        /// <summary>
        /// Header rows returned by setDadosNota's list query and shown in gvNotas.
        /// </summary>
        private List<CL_Movnf> objListMovnf;
        private CL_Dalbetor objDalbetor;
        public Frm_ManutencaoNFe(string con)
        {
            this.con = con;
            InitializeComponent();
            // Without this the grids would add a column for every public property of the bound
            // classes. With it, only the designer columns and their DataPropertyName bindings are
            // shown.
            gvMovEstoque.AutoGenerateColumns = false;
            gvNotas.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Both radio handlers enable the same search fields and move focus to txtNota, so the next
        /// time focus leaves it the search runs with the type chosen here.
        /// </summary>
        private void rbEntrada_Click(object sender, EventArgs e)
        {
            tiponf = "CE"; // COMPRA EMPRESA
            txtClicod.Enabled = true;
            txtNota.Enabled = true;
            txtSerie.Enabled = true;
            txtNota.Focus();
        }

        private void rbSaida_Click(object sender, EventArgs e)
        {
            // Exit invoices use "CS". setDadosNota compares tiponf only with "CE", so any other
            // value takes the exit-date branch there.
            tiponf = "CS";
            txtClicod.Enabled = true;
            txtNota.Enabled = true;
            txtSerie.Enabled = true;
            txtNota.Focus();
        }

        private void txtNota_Leave(object sender, EventArgs e)
        {
            // Runs on every focus loss, including Enter navigation from Frm_ManutencaoNFe_KeyDown.
            // A field left at "0" only clears the form.
            pesquisaNota();
        }

        private void pesquisaNota()
        {
            try
            {
                // The number box has no decimals, and limpaTxt resets it to "0", so "0" means no
                // number was entered.
                if (txtNota.Text != "0")
                {
                    objMovnf = new CL_Movnf();
                    // Dots are removed before parsing, so a displayed "1.234" is searched as 1234.
                    // tiponf limits the dialog to the chosen invoice type.
                    PESQUISAS.Frm_PesqNotasPorNumero pesqNumNfe = new PESQUISAS.Frm_PesqNotasPorNumero(this.con, Convert.ToInt64(txtNota.Text.Replace(".", "")), tiponf);
                    pesqNumNfe.ShowDialog();
                    // Read after the modal dialog closes. A null result is handled below as
                    // "nothing chosen" and clears the form.
                    objMovnf = pesqNumNfe.Movnf;
                    if (objMovnf != null)
                    {
                        // Items are matched on invoice number, participant and series. Single
                        // quotes in the series are doubled so the value stays inside the SQL
                        // literal: A'1 becomes 'A''1'.
                        objListMovest = new NG_Movest().buscaMovest("WHERE mov_nfisc=" + objMovnf.nf_nota + " AND mov_fornec=" + objMovnf.nf_clicod + " AND mov_serie='" + (objMovnf.nf_serie ?? "").Replace("'", "''") + "' ORDER BY mov_lcto", this.con);
                        if (objListMovest != null)
                        {
                            objMovnf.movest = objListMovest;
                            // Attaches the product record to each item, one lookup per item.
                            foreach (CL_Movest objitem in objListMovest) 
                            {
                                objitem.est = new NG_Est().buscaProd(objitem.est_cod, this.con);
                            }
                            CL_Particip objParticip=new NG_Particip().buscaParticip(objMovnf.nf_clicod.ToString(), this.con);
                            if (objParticip != null)
                            {
                                objMovnf.particip = objParticip;
                                // Accounting entries linked to this invoice's nf_id. Only a null
                                // result matters here; it stops the load with an error.
                                List<CL_Movim> objListMovim = new NG_Movim().buscaMovimNota(0, "MOVNF", objMovnf.nf_id, this.con);
                                if (objListMovim != null)
                                {
                                    // Only one of the two duplicate lists is ever filled: payables
                                    // when nf_tipo is 1, receivables otherwise. The other is
                                    // passed to setDadosNota as null.
                                    List<CL_Duprec> objListDuprec = null;
                                    List<CL_Duppag> objListDuppag = null;
                                    CL_Condic objCondic = null;
                                    CL_Convenio objConvenio = null;
                                    if (objMovnf.nf_tipo == 1)
                                    {
                                        string tipoDup = "NOTA";
                                        // Document model "57" looks up payables under "TITULO"
                                        // instead of "NOTA".
                                        if (objMovnf.nf_moddoc == "57")
                                        {
                                            tipoDup = "TITULO";
                                        }
                                        objListDuppag = new NG_Duppag().buscaDuppag(objMovnf.nf_nota, objMovnf.nf_clicod, tipoDup, "T", this.con);
                                        if (objListDuppag != null)
                                        {
                                            setDadosNota(objMovnf, objListMovest, objListMovim, objListDuppag, objListDuprec, objParticip, objConvenio, objCondic);
                                        }
                                        else
                                        {
                                            // Only the two duplicate failures and a cancelled
                                            // search call limpaTxt. The other error messages leave
                                            // the previous invoice's fields on screen.
                                            limpaTxt();
                                            MessageBox.Show("Não foi possível buscar as duplicatas a pagar", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else 
                                    {
                                        // A vendor code of 0 skips the vendor lookup. A failed
                                        // lookup only warns, and the load goes on with objConvenio
                                        // null.
                                        if (objMovnf.nf_vend != 0)
                                        {
                                            objConvenio = new NG_Convenio().buscaConvenio(objMovnf.nf_vend, this.con);
                                            if (objConvenio == null)
                                            {
                                                MessageBox.Show("Não foi possível buscar os dados do vendedor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                        // Same for the payment condition: 0 skips the lookup, and
                                        // a failed lookup warns and leaves objMovnf.condic unset.
                                        if (objMovnf.nf_condic != 0)
                                        {
                                            objCondic = new NG_Condic().buscaCondic(objMovnf.nf_condic, this.con);
                                            if (objCondic == null)
                                            {
                                                MessageBox.Show("Não foi possível buscar os dados da condição", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                            else
                                            {
                                                objMovnf.condic = objCondic;
                                            }
                                        }
                                        // Receivables are matched by invoice number and customer
                                        // code only, without series.
                                        objListDuprec = new NG_Duprec().buscaDuprec("WHERE dup_nota=" + objMovnf.nf_nota + " AND dup_codcli=" + objMovnf.nf_clicod, this.con);
                                        if (objListDuprec != null)
                                        {
                                            objMovnf.duprec = objListDuprec;
                                            setDadosNota(objMovnf, objListMovest, objListMovim, objListDuppag, objListDuprec, objParticip, objConvenio, objCondic);
                                        }
                                        else
                                        {
                                            limpaTxt();
                                            MessageBox.Show("Não foi possível buscar as duplicatas a receber", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados da contabilidade", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados do participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar os itens da nota fiscal", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        
                    }
                    else
                    {
                        limpaTxt();
                        txtNota.Focus();
                    }
                }
                else
                {
                    limpaTxt();
                    
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog, the parse or a lookup is logged with its full
                // text, then shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the header and totals fields of the first tab, numeric ones to "0" and text ones
        /// to "". The item detail fields and both grids' data sources are left as they were.
        /// Setting txtNota to "0" means the next focus loss without a new number does nothing but
        /// clear again.
        /// </summary>
        private void limpaTxt()
        {
            txtBaseICMs.Text = "0";
            txtBaseISSQN.Text = "0";
            txtBasePisCof.Text = "0";
            txtBasePisCofST.Text = "";
            txtBaseST.Text = "0";
            txtCFOP.Text = "";
            txtChaveNF.Text = "";
            txtClicod.Text = "0";
            txtClinome.Text = "";
            txtCofins.Text = "0";
            txtCofinsST.Text = "";
            txtCondic.Text = "0";
            txtDataEmis.Text = "0";
            txtDataSaida.Text = "0";
            txtDescCFOP.Text = "";
            txtDescCondic.Text = "";
            txtDesconto.Text = "0";
            txtDupl.Text = "0";
            txtEmitente.Text = "";
            txtFrete.Text = "0";
            txtNomeVend.Text = "";
            txtNota.Text = "0";
            txtNrNota.Text = "0";
            txtPartNomeNota.Text = "";
            txtPartNota.Text = "0";
            txtPedido.Text = "0";
            txtPis.Text = "0";
            txtPisST.Text = "0";
            txtProtNota.Text = "";
            txtSeguro.Text = "0";
            txtSerie.Text = "";
            txtSerNota.Text = "";
            txtSitNota.Text = "";
            txtTipoFrete.Text = "";
            txtTipoPgto.Text = "";
            txtTotDesp.Text = "0";
            txtTotIPI.Text = "0";
            txtTotNota.Text = "0";
            txtTotProdutos.Text = "0";
            txtTotServicos.Text = "0";
            txtVend.Text = "0";
            txtVlrICMs.Text = "0";
            txtVlrISSQN.Text = "0";
            txtVlrST.Text = "0";
        }

        private void setDadosNota(CL_Movnf objMovnf, List<CL_Movest> objListMovest, List<CL_Movim> objListMovim, List<CL_Duppag> objListDuppag,
        List<CL_Duprec> objListDuprec, CL_Particip objParticip, CL_Convenio objConvenio, CL_Condic objCondic)
        {
            try
            {
                // Fetches the rows shown in gvNotas using the invoice number, participant and
                // type, DateTime.MinValue for both date arguments and fixed values for the rest.
                // The culture-dependent parse still gives January 1 of year 1, since day and month
                // are both 1.
                objListMovnf = new NG_Movnf().buscarListaNotas(objMovnf.nf_nota, objMovnf.nf_clicod, "", objMovnf.nf_tipo.ToString(), System.Convert.ToDateTime("01/01/0001"), System.Convert.ToDateTime("01/01/0001"), "T", 0, "nf_data", 0, 0, "TODOS", "", "", "", 0, "", "", "", 0, 0, this.con);
                // If this query returns null, no field is filled, no grid is bound and no message
                // is shown.
                if (objListMovnf != null)
                {
                    gvNotas.DataSource = objListMovnf;
                    txtBaseICMs.Text = objMovnf.nf_baseicm.ToString();
                    txtBaseISSQN.Text = objMovnf.nf_baseiss.ToString();
                    // Shown base is the ICMS base minus the ICMS total: a base of 1000.00 with
                    // 180.00 of ICMS gives 820.00.
                    txtBasePisCof.Text = (objMovnf.nf_baseicm - objMovnf.nf_toticm).ToString();
                    txtBasePisCofST.Text = "0";
                    txtBaseST.Text = objMovnf.nf_subtri.ToString();
                    txtCFOP.Text = objMovnf.nf_grupo;
                    txtChaveNF.Text = objMovnf.nf_chavenf;
                    txtClicod.Text = objMovnf.nf_clicod.ToString();
                    txtClinome.Text = objMovnf.nf_clnome;
                    txtCofins.Text = objMovnf.nf_totcof.ToString();
                    txtCofinsST.Text = "0";
                    txtCondic.Text = objMovnf.nf_condic.ToString();
                    txtDataEmis.Text = objMovnf.nf_data.ToString();
                    // Entry invoices show nf_emissao in the exit-date box; every other type shows
                    // nf_saida.
                    if (tiponf=="CE")
                    {
                        txtDataSaida.Text = objMovnf.nf_emissao.ToString();
                    }
                    else
                    {
                        txtDataSaida.Text = objMovnf.nf_saida.ToString();
                    }
                    txtDescCFOP.Text = "";
                    txtDescCondic.Text = "";
                    txtDesconto.Text = objMovnf.nf_totdesc.ToString();
                    txtDupl.Text = objMovnf.nf_dupl.ToString();
                    // Only "S" counts as own issue; any other value, null included, shows
                    // third-party issue.
                    if (objMovnf.nf_empresa == "S")
                    {
                        txtEmitente.Text = "Emissão propria";
                    }
                    else
                    {
                        txtEmitente.Text = "Emitida por terceiros";
                    }
                    txtFrete.Text = objMovnf.nf_frete.ToString();
                    txtNomeVend.Text = "";
                    txtNota.Text = objMovnf.nf_nota.ToString();
                    txtNrNota.Text = objMovnf.nf_nota.ToString();
                    txtPartNomeNota.Text = objMovnf.nf_clnome;
                    txtPartNota.Text = objMovnf.nf_clicod.ToString();
                    txtPedido.Text = objMovnf.nf_pedido.ToString();
                    txtPis.Text = objMovnf.nf_totpis.ToString();
                    txtPisST.Text = objMovnf.nf_pisret.ToString();
                    txtProtNota.Text = objMovnf.nf_nrproto;
                    txtSeguro.Text = objMovnf.nf_seguro.ToString();
                    txtSerie.Text = objMovnf.nf_serie;
                    txtSerNota.Text = objMovnf.nf_serie;
                    
                    // Situation codes "00" to "06" each get a text. Any other code leaves
                    // txtSitNota as it was, because nothing clears it before this chain.
                    if (objMovnf.nf_sitdoc=="00")
                    {
                        txtSitNota.Text = "Documento regular";
                    }
                    else if (objMovnf.nf_sitdoc == "01")
                    {
                        txtSitNota.Text = "Documento regular extemporaneo";
                    }
                    else if(objMovnf.nf_sitdoc == "02")
                    {
                        txtSitNota.Text = "Documento cancelado";
                    }
                    else if(objMovnf.nf_sitdoc == "03")
                    {
                        txtSitNota.Text = "Documento cancelado extemporaneo";
                    }
                    else if(objMovnf.nf_sitdoc == "04")
                    {
                        txtSitNota.Text = "Documento denegado";
                    }
                    else if(objMovnf.nf_sitdoc == "05")
                    {
                        txtSitNota.Text = "Numeração inutilizada";
                    }
                    else if(objMovnf.nf_sitdoc == "06")
                    {
                        txtSitNota.Text = "Documento fiscal complementar";
                    }

                    txtTipoFrete.Text = "";
                    txtTipoPgto.Text = "";
                    // Total expenses come from nf_acesso.
                    txtTotDesp.Text = objMovnf.nf_acesso.ToString();
                    txtTotIPI.Text = objMovnf.nf_totipi.ToString();
                    txtTotNota.Text = objMovnf.nf_totnota.ToString();
                    txtTotProdutos.Text = objMovnf.nf_totiten.ToString();
                    txtTotServicos.Text = objMovnf.nf_totserv.ToString();
                    txtVend.Text = objMovnf.nf_vend.ToString();
                    txtVlrICMs.Text = objMovnf.nf_toticm.ToString();
                    txtVlrISSQN.Text = objMovnf.nf_totissq.ToString();
                    txtVlrST.Text = objMovnf.nf_icmsub.ToString();
                    // Bound last, to the same list the double-click handler indexes, which keeps
                    // row positions and list positions in step.
                    gvMovEstoque.DataSource = objListMovest;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Frm_ManutencaoNFe_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter before the focused control. Enter moves to
            // the next control and Shift+Enter to the previous one. Suppressing the key stops the
            // control from also handling it.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void gvMovEstoque_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header clicks give RowIndex -1 and are ignored.
                if (e.RowIndex >= 0)
                {
                    objMovest = new CL_Movest();
                    // Relies on gvMovEstoque being bound to objListMovest, so the row index
                    // selects the matching item.
                    objMovest = objListMovest.ElementAt(e.RowIndex);
                    txtEstcod.Text = objMovest.est_cod;
                    txtEstnome.Text = objMovest.est_nome;
                    txtDescCfopProd.Text = "";
                    txtQtdade.Text = objMovest.mov_qtdade.ToString();
                    // Unit price is derived from the total instead of read from mov_valor: 150.00
                    // over a quantity of 3 gives 50. A quantity of 0 gives infinity, or NaN when
                    // the total is also 0, and both are shown as 0.
                    double vlrunit = objMovest.mov_valor1 / objMovest.mov_qtdade;
                    if (double.IsInfinity(vlrunit) || (double.IsNaN(vlrunit))) 
                    {
                        vlrunit = 0;
                    }
                    txtVlrUnit.Text = vlrunit.ToString();
                    txtVlrTotal.Text = objMovest.mov_valor1.ToString();
                    txtAliqCofinsProd.Text = objMovest.mov_alcof.ToString();
                    txtAliqIcmProd.Text = objMovest.mov_alicm.ToString();
                    txtAliqIcmSTProd.Text = objMovest.mov_aliqst.ToString();
                    txtAliqIPIProd.Text = objMovest.mov_alipi.ToString();
                    txtAliqISSQNProd.Text = objMovest.mov_alissq.ToString();
                    txtAliqPisProd.Text = objMovest.mov_alpis.ToString();
                    txtBaseCofinsProd.Text = objMovest.mov_bccof.ToString();
                    txtBaseIcmProd.Text = objMovest.mov_base.ToString();
                    txtBaseIPIProd.Text = objMovest.mov_basei.ToString();
                    txtBaseISSQNProd.Text = objMovest.mov_issqn.ToString();
                    txtBasePisProd.Text = objMovest.mov_bcpis.ToString();
                    txtCfopProd.Text = objMovest.mov_ntoper;
                    txtCSTCofinsProd.Text = objMovest.mov_stcof;
                    txtCSTIcmProd.Text = objMovest.mov_strib;
                    txtCSTIpiProd.Text = objMovest.mov_cstipi;
                    txtCSTPisProd.Text = objMovest.mov_stpis;
                    txtCustoMedio.Text = objMovest.mov_vcussd.ToString();
                    txtDescProd.Text = objMovest.mov_vldesc.ToString();
                    txtIcmProd.Text = objMovest.mov_imp.ToString();
                    // Both the ICMS ST base box and the ICMS ST value box are fed from mov_icmsub,
                    // as both ISSQN boxes are fed from mov_issqn.
                    txtIcmStProd.Text = objMovest.mov_icmsub.ToString();
                    txtVlrCofinsProd.Text = objMovest.mov_vlcof.ToString();
                    txtVlrIcmSTProd.Text = objMovest.mov_icmsub.ToString();
                    txtVlrIPIProd.Text = objMovest.mov_ipi.ToString();
                    txtVlrISSQNProd.Text = objMovest.mov_issqn.ToString();
                    txtVlrPisProd.Text = objMovest.mov_vlpis.ToString();
                    
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
