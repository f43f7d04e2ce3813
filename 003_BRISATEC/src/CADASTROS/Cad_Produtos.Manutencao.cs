/*
 * Keeps product records in a Windows form: starting a new code, duplicating a product or typing an
 * existing code puts the form into edit mode, and its boxes are filled from a product or cleared
 * back to a blank record. The field altera carries the mode between handlers: 0 browsing, 1
 * inserting, 2 editing a found product, 3 keeping a found product for deletion. txtestcod_Leave
 * and the Enter handlers read that mode to decide on lookups and on which boxes may be typed.
 * ativar_botoes and desativar_botoes switch the buttons between browse and edit state, so confirm
 * and abandon are enabled only while editing. setDados copies a product into the boxes, keeps its
 * situation, marketplace flag and price 1 in fields, and re-runs the Leave handlers so coded
 * fields show their names. Most handlers look codes up through the NG_ classes and log and show
 * any exception; two FTP helpers check a company folder and upload product photos.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Produtos : Form
    {
        /// <summary>
        /// E-mail of the user at the keyboard, saved as est_dalbetor with each change.
        /// </summary>
        private string usuario;
        /// <summary>
        /// Situation of the product as loaded, read on confirm to keep or change it.
        /// </summary>
        private string estsituac = "";
        /// <summary>
        /// "S" once the loaded product is active on the marketplace.
        /// </summary>
        private string ativonoMKT = "N";
        /// <summary>
        /// Price 1 as loaded; a different price on confirm stamps the price-change date.
        /// </summary>
        private double ultpreco;
        /// <summary>
        /// Branches of the company, loaded in the constructor, where a null result becomes an empty
        /// list; it stays null only if loading fails before that line.
        /// </summary>
        private List<CL_Filial> objListFilial;

        /// <summary>
        /// Needs the connection string and the user's e-mail, and loads the company, branches and
        /// categories before the form is used. A missing company is only reported, so objEmpresa
        /// stays null and the form still opens.
        /// </summary>
        public Cad_Produtos(string con, string usuario)
        {
            InitializeComponent();
            this.con = con;
            this.usuario = usuario;
            try
            {
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Erro ao buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                objListFilial = new NG_Filial().listar(con) ?? new List<CL_Filial>();
                List<CL_Categoria> objListCategoria = new NG_Categoria().listar(con) ?? new List<CL_Categoria>();
                // A blank category with id 0 heads the list so that selecting 0 means no category;
                // it is inserted after the null fallback, so the list is never null here.
                objListCategoria.Insert(0, new CL_Categoria { c_id = 0, c_nome = "" });
                cmbCategoria.DataSource = objListCategoria;
                // Blank record and browse state come last, after the category list is bound,
                // because limpa_txt selects value 0 in that list.
                limpa_txt();
                ativar_botoes();
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged through con and shown with its full text;
                // the form stays open with whatever loaded before the failure.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Browse state: record actions on, confirm and abandon off, tabs locked.
        /// </summary>
        private void ativar_botoes()
        {
            btnAbandona.Enabled = false;
            btnCofirma.Enabled = false;
            btnExclusao.Enabled = true;
            btnRelatorio.Enabled = true;
            btnManutencao.Enabled = true;
            btnDuplicar.Enabled = true;
            btnSair.Enabled = true;
            // A disabled tab control disables every box on its tabs, so the data can only be typed
            // in edit state.
            tabAbas.Enabled = false;
        }

        /// <summary>
        /// Edit state, the reverse of ativar_botoes: leaving is blocked until confirm or abandon.
        /// </summary>
        private void desativar_botoes()
        {
            btnAbandona.Enabled = true;
            btnCofirma.Enabled = true;
            btnExclusao.Enabled = false;
            btnRelatorio.Enabled = false;
            btnManutencao.Enabled = false;
            btnDuplicar.Enabled = false;
            btnSair.Enabled = false;
            tabAbas.Enabled = true;
        }

        /// <summary>
        /// Blank record: every box of the tabs cleared, numeric boxes at 0, and the state kept
        /// from the last loaded product reset.
        /// </summary>
        private void limpa_txt()
        {
            limpaControles(tabAbas);
            // Value 0 selects the blank category inserted by the constructor.
            cmbCategoria.SelectedValue = 0;
            rbGenUnisex.Checked = true;
            lbCodigoProd.Text = "";
            estsituac = "";
            ativonoMKT = "N";
            ultpreco = 0;
            // Back to the first tab, so a new or abandoned record starts there.
            tabAbas.SelectedIndex = 0;
        }

        /// <summary>
        /// Walks the control tree depth-first: numeric boxes get "0", other text boxes get "", and
        /// other controls with children are searched in turn. The NumericBox test comes first, so
        /// it wins even if NumericBox is also a TextBoxBase. Radio buttons and combos are not
        /// touched here, which is why limpa_txt sets gender and category itself.
        /// </summary>
        private void limpaControles(Control pai)
        {
            foreach (Control campo in pai.Controls)
            {
                if (campo is NumericBox.NumericBox)
                    campo.Text = "0";
                else if (campo is TextBoxBase)
                    campo.Text = "";
                else if (campo.HasChildren)
                    limpaControles(campo);
            }
        }

        /// <summary>
        /// New product: insert mode (1) with the company's next item number as the code.
        /// </summary>
        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                limpa_txt();
                // Mode 1 is set before the code is filled, so leaving txtestcod looks the typed
                // code up instead of returning at once.
                altera = 1;
                desativar_botoes();
                // The suggested code can be overwritten; if the typed code already exists,
                // txtestcod_Leave loads that product and switches to mode 2.
                txtestcod.Text = objEmpresa.emp_prxite.ToString();
                txtestcod.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The loaded product becomes a new one: insert mode with the next item number, the other
        /// fields kept.
        /// </summary>
        private void btnDuplicar_Click(object sender, EventArgs e)
        {
            // An empty name is taken as no product loaded.
            if (txtnome.Text.Trim() == "")
            {
                MessageBox.Show("Carregue o produto a duplicar", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            altera = 1;
            // The copy starts without the source's situation and marketplace flag; ultpreco is
            // kept, so a copy whose price 1 is unchanged does not count as a price change.
            estsituac = "";
            ativonoMKT = "N";
            desativar_botoes();
            // If this number belongs to an existing product, leaving txtestcod loads that product
            // over the copied fields.
            txtestcod.Text = objEmpresa.emp_prxite.ToString();
            txtestcod.Focus();
        }

        /// <summary>
        /// Abandons the edit: mode 0, blank record, browse state.
        /// </summary>
        private void btnAbandona_Click(object sender, EventArgs e)
        {
            // With mode 0, txtestcod_Leave returns at once until a new mode is chosen.
            altera = 0;
            limpa_txt();
            ativar_botoes();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter acts as Tab and Shift+Enter as Shift+Tab: focus moves forward when Shift is up,
        /// only to tab stops, into nested controls and wrapping at the ends. Suppressing the key
        /// keeps the Enter from reaching the focused control.
        /// </summary>
        private void Cad_produtos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Looks up the typed code: an existing product is loaded and edited (mode 2), or kept for
        /// deletion in mode 3; an unknown code stays a new product in mode 1.
        /// </summary>
        private void txtestcod_Leave(object sender, EventArgs e)
        {
            try
            {
                // Browse mode and empty codes skip the lookup.
                if (altera == 0 || txtestcod.Text.Trim() == "")
                    return;
                CL_Est objEst = new NG_Est().buscaProd(txtestcod.Text.Trim(), con);
                if (objEst != null)
                {
                    setDados(objEst);
                    // Mode 3 stays 3, so a lookup for deletion is not turned into an edit; modes 1
                    // and 2 become 2. Example: in insert mode the user types 15, product 15
                    // exists, it is loaded and the mode becomes 2.
                    altera = altera == 3 ? 3 : 2;
                }
                else if (altera == 3)
                {
                    // In mode 3 an unknown code is only reported; the mode and the boxes stay as
                    // they are.
                    MessageBox.Show("Produto não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Not found in mode 1 or 2 means insert. Boxes filled from an earlier load are
                    // not cleared, so they go with the new code.
                    altera = 1;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the form from a product, the reverse of what btnCofirma_Click reads.
        /// </summary>
        private void setDados(CL_Est objEst)
        {
            txtanp.Text = objEst.est_anp;
            txtbloq.Text = objEst.est_bloq;
            txtcampo.Text = objEst.est_campo.ToString();
            txtcdpesq.Text = objEst.est_cdPesq;
            txtcfisc.Text = objEst.est_cfisc;
            txtcodant.Text = objEst.est_codant;
            txtestcod.Text = objEst.est_cod;
            txtcodgen.Text = objEst.est_codgen;
            txtcodser.Text = objEst.est_codser;
            txtcomis.Text = objEst.est_comis.ToString();
            txtcompr.Text = objEst.est_compr.ToString();
            txtctacre.Text = objEst.est_ctaCre;
            txtctadeb.Text = objEst.est_ctaDeb;
            txtdimens.Text = objEst.est_dimens;
            txtdivis.Text = objEst.est_divis.ToString();
            // DateTime.MinValue stands for no date and shows as an empty box; the other dates
            // below follow the same rule.
            txtdtped.Text = objEst.est_dtped == DateTime.MinValue ? "" : objEst.est_dtped.ToString("dd/MM/yyyy");
            txtean.Text = objEst.est_ean;
            txteantri.Text = objEst.est_eanTri;
            txtelbairro.Text = objEst.est_elbai;
            txtelcida.Text = objEst.est_elcid;
            txtelende.Text = objEst.est_elend;
            txtelnr.Text = objEst.est_elnr;
            txtCodFamilia.Text = objEst.est_famil.ToString();
            txtapp.Text = objEst.est_app;
            txtfornec.Text = objEst.est_fornec.ToString();
            txtgrupo.Text = objEst.est_grupo;
            txtinicio.Text = objEst.est_inicio.ToString();
            txtipivlr.Text = objEst.est_ipivlr.ToString();
            txtlocal.Text = objEst.est_local;
            txtlocbairro.Text = objEst.est_locbai;
            txtloccida.Text = objEst.est_loccid;
            txtlocdep.Text = objEst.est_locdep;
            txtlocende.Text = objEst.est_locend;
            txtlocnr.Text = objEst.est_locnr;
            txtlote.Text = objEst.est_lote;
            txtlucro.Text = objEst.est_lucro.ToString();
            txtmaximo.Text = objEst.est_maximo.ToString();
            txtmedio.Text = objEst.est_medio.ToString();
            txtmedioi.Text = objEst.est_medioi.ToString();
            txtminimo.Text = objEst.est_minimo.ToString();
            txtngrupo.Text = objEst.est_ngrupo.ToString();
            txtnome.Text = objEst.est_nome;
            txtnome2.Text = objEst.est_nome2;
            txtnome3.Text = objEst.est_nome3;
            txtnome4.Text = objEst.est_nome4;
            txtnsgrup.Text = objEst.est_nsgrup.ToString();
            txtobs.Text = objEst.est_obs;
            txtofic.Text = objEst.est_oficin.ToString();
            txtorigem.Text = objEst.est_origem;
            txtpcfixo.Text = objEst.est_pcfixo;
            txtpcven.Text = objEst.est_pcven.ToString();
            txtpcven2.Text = objEst.est_pcven2.ToString();
            txtpcven3.Text = objEst.est_pcven3.ToString();
            txtpcven4.Text = objEst.est_pcven4.ToString();
            txtpcven5.Text = objEst.est_pcven5.ToString();
            txtpcven6.Text = objEst.est_pcven6.ToString();
            txtpendped.Text = objEst.est_penden.ToString();
            txtpeso.Text = objEst.est_peso.ToString();
            txtprateleira.Text = objEst.est_pratel.ToString();
            txtqfraci.Text = objEst.est_qfraci;
            txtqtde.Text = objEst.est_qtde.ToString();
            txtqtdped.Text = objEst.est_qtdped.ToString();
            txtqtsegur.Text = objEst.est_qtseg.ToString();
            txtIndust.Text = objEst.est_indust.ToString();
            txtsgrupo.Text = objEst.est_sgrupo;
            txtstrib.Text = objEst.est_strib;
            txtsubtri.Text = objEst.est_subtri;
            txttanque.Text = objEst.est_tanque.ToString();
            txttipi.Text = objEst.est_tipi;
            txttpite.Text = objEst.est_tipitem.ToString();
            txttpprod.Text = objEst.est_tpprod;
            txttrbent.Text = objEst.est_trbent.ToString();
            txttribut.Text = objEst.est_tribut.ToString();
            txtulten.Text = objEst.est_ulten == DateTime.MinValue ? "" : objEst.est_ulten.ToString("dd/MM/yyyy");
            txtunest.Text = objEst.est_unest;
            txtunid.Text = objEst.est_unid;
            txtunmov.Text = objEst.est_unmov.ToString();
            txtvdanet.Text = objEst.est_vdanet.ToString();
            txtvlqtde.Text = objEst.est_vlqtd.ToString();
            txtvulten.Text = objEst.est_vulten.ToString();
            txtLargura.Text = objEst.est_largura.ToString();
            txtAltura.Text = objEst.est_altura.ToString();
            txtProfund.Text = objEst.est_profund.ToString();
            txtCodTributMun.Text = objEst.est_trimun.ToString();
            txtBaseSt.Text = objEst.est_basest.ToString();
            txtUltEst.Text = objEst.est_ultest.ToString();
            txtTicmST.Text = objEst.est_ticmst.ToString();
            txtBCst.Text = objEst.est_bcst.ToString();
            txtMVA.Text = objEst.est_mva.ToString();
            txtAliqST.Text = objEst.est_aliqst.ToString();
            txtDtUest.Text = objEst.est_dtuest;
            txtIcmsST.Text = objEst.est_icmsst.ToString();
            txtRdst.Text = objEst.est_rdst.ToString();
            txtOnu.Text = objEst.est_onu;
            txtOrdem.Text = objEst.est_ordem.ToString();
            txtRecompra.Text = objEst.est_reccpa.ToString();
            txtTributDevCompra.Text = objEst.est_trbdevc.ToString();
            txtTributDevVenda.Text = objEst.est_trbdevv.ToString();
            txtFrete.Text = objEst.est_frete.ToString();
            txtCfiscImp.Text = objEst.est_cfopimp;
            txtcfiscuf.Text = objEst.est_cfopimpout;
            txtFoto.Text = objEst.est_foto;
            txtCodFab.Text = objEst.est_codfab;
            txtCObsFisc.Text = objEst.est_cobs.ToString();
            txtRoyalty.Text = objEst.est_royalt.ToString();
            txttributcf.Text = objEst.est_tribcf.ToString();
            txtBaseSTPauta.Text = objEst.est_basestpauta.ToString();
            txtMultiplo.Text = objEst.est_multiplo.ToString();
            txtCest.Text = objEst.est_cest;
            txtDesconto.Text = objEst.est_desconto.ToString();
            // The discount period dates keep the time of day, unlike the other dates.
            txtDtDescI.Text = objEst.est_dtdesci == DateTime.MinValue ? "" : objEst.est_dtdesci.ToString("dd/MM/yyyy HH:mm");
            txtDtDescF.Text = objEst.est_dtdescf == DateTime.MinValue ? "" : objEst.est_dtdescf.ToString("dd/MM/yyyy HH:mm");
            txtFornecHomol.Text = objEst.est_forhomol.ToString();
            cmbCategoria.SelectedValue = objEst.est_categoria;
            txtQtdeTrib.Text = objEst.est_qtrib.ToString();
            txtcodsimilar.Text = objEst.est_codsim;
            txtcodsubstituto.Text = objEst.est_codsub;
            txtcodop1.Text = objEst.est_codop1;
            txtcodop2.Text = objEst.est_codop2;
            txtCusInv.Text = objEst.est_cusinv.ToString();
            txtCodMarca.Text = objEst.est_marca.ToString();
            txtCodModelo.Text = objEst.est_modelo.ToString();
            txtComPrValor.Text = objEst.est_comprovlr.ToString();
            txtTributTransf.Text = objEst.est_tribtransf.ToString();
            txtCor.Text = objEst.est_cor.ToString();
            txtTamanho.Text = objEst.est_tamanho.ToString();
            txtVoltagem.Text = objEst.est_voltagem.ToString();
            txtSabor.Text = objEst.est_sabor.ToString();
            txtIdPotencia.Text = objEst.est_idpotencia.ToString();
            txtPlugCategoria.Text = objEst.est_plugcateg;
            txtPrecoMkt.Text = objEst.est_pcmkt.ToString();
            txtQtdeMkt.Text = objEst.est_qtdmkt.ToString();
            txtQtdVendMkt.Text = objEst.est_qtdvmkt.ToString();
            txtMktEnvio.Text = objEst.est_mktenvio.ToString();
            txtMktGarantia.Text = objEst.est_mktgarantia.ToString();
            txtFoto1.Text = objEst.est_foto1;
            txtFoto2.Text = objEst.est_foto2;
            txtFoto3.Text = objEst.est_foto3;
            txtFoto4.Text = objEst.est_foto4;
            txtFoto5.Text = objEst.est_foto5;
            txtFoto6.Text = objEst.est_foto6;
            txtFoto7.Text = objEst.est_foto7;
            txtFoto8.Text = objEst.est_foto8;
            txtFoto9.Text = objEst.est_foto9;
            txtFoto10.Text = objEst.est_foto10;
            txtFoto1.Text = objEst.est_foto1;
            txtFoto2.Text = objEst.est_foto2;
            txtFoto3.Text = objEst.est_foto3;
            txtFoto4.Text = objEst.est_foto4;
            txtFoto5.Text = objEst.est_foto5;
            txtFoto6.Text = objEst.est_foto6;
            txtFoto7.Text = objEst.est_foto7;
            txtFoto8.Text = objEst.est_foto8;
            txtFoto9.Text = objEst.est_foto9;
            txtFoto10.Text = objEst.est_foto10;
            txtMotor.Text = objEst.est_motor;
            txtPotencia.Text = objEst.est_potencia;
            txtTensao.Text = objEst.est_tensao;
            // Any gender other than "F" or "M", null included, shows as unisex.
            rbGenFem.Checked = objEst.est_genero == "F";
            rbGenMasc.Checked = objEst.est_genero == "M";
            rbGenUnisex.Checked = objEst.est_genero != "F" && objEst.est_genero != "M";
            // Only "S" counts as active on the marketplace; any other value shows as inactive.
            rdbAtivo.Checked = objEst.est_ativomkt == "S";
            rdbInativo.Checked = objEst.est_ativomkt != "S";
            // Balance from the stored values, for example 10 sent and 3 sold shows 7;
            // tabAbas_SelectedIndexChanged later recomputes it from the boxes.
            txtSaldoMkt.Text = (objEst.est_qtdmkt - objEst.est_qtdvmkt).ToString();
            txtMktCadastro.Text = objEst.est_mktcadast == DateTime.MinValue ? "" : objEst.est_mktcadast.ToString("dd/MM/yyyy");
            lbCodigoProd.Text = objEst.est_cod + " - " + objEst.est_nome;
            // Kept for confirm: the situation and marketplace flag as loaded, and price 1 to tell
            // whether the price changed.
            estsituac = objEst.est_situac;
            ativonoMKT = objEst.est_ativomkt;
            ultpreco = objEst.est_pcven;
            // The names of the coded fields come from their own tables.
            txtCodMarca_Leave(null, null);
            // Brand, model and family lookups write 0 back for an unknown code through mostraNome,
            // so loading a product can change those code boxes.
            txtCodModelo_Leave(null, null);
            txtCodFamilia_Leave(null, null);
            txttribut_Leave(null, null);
            txttrbent_Leave(null, null);
            txtTributDevCompra_Leave(null, null);
            txtTributDevVenda_Leave(null, null);
            txtCfiscImp_Leave(null, null);
            txtcfiscuf_Leave(null, null);
            txtfornec_Leave(null, null);
        }

        /// <summary>
        /// Stock balances and costs are kept by the stock movements: once a product exists (mode 2
        /// or 3) focus skips these boxes; a new product may type its opening values.
        /// </summary>
        private void txtcampo_Enter(object sender, EventArgs e)
        {
            // Focus moves on from the sender to the next tab stop, so in modes 0, 2 and 3 these
            // boxes cannot take focus, even when entered with Shift+Tab.
            if (altera != 1)
                SelectNextControl((Control)sender, true, true, true, true);
        }

        /// <summary>
        /// Last-entry date and value: same rule as txtcampo_Enter.
        /// </summary>
        private void txtcampo_Parametro_Enter(object sender, EventArgs e)
        {
            // Shares the handler, so the last-entry boxes follow the mode rule of the stock boxes.
            txtcampo_Enter(sender, e);
        }

        /// <summary>
        /// Runs on each tab switch, so edits to the sent or sold quantities show in the balance; if
        /// either box does not parse as a number, the balance is left as it was.
        /// </summary>
        private void tabAbas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The marketplace balance is what was sent minus what was sold there.
            double enviado, vendido;
            if (double.TryParse(txtQtdeMkt.Text, out enviado) && double.TryParse(txtQtdVendMkt.Text, out vendido))
                txtSaldoMkt.Text = (enviado - vendido).ToString();
        }

        /// <summary>
        /// Shows the name of the tax rule whose code is in codigo. An empty code, "0" or a code not
        /// found empties nome without touching codigo. Dots are removed before Convert.ToInt32, so
        /// "1.005" looks up 1005; any other non-digit throws, and the error is logged and shown.
        /// </summary>
        private void mostraTribut(TextBox codigo, TextBox nome)
        {
            try
            {
                CL_Tribut objTribut = codigo.Text.Trim() == "" || codigo.Text == "0" ? null : new NG_Tribut().buscaTribut(Convert.ToInt32(codigo.Text.Replace(".", "")), con);
                nome.Text = objTribut != null ? objTribut.tri_nome : "";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtTributDevCompra_Leave(object sender, EventArgs e) { mostraTribut(txtTributDevCompra, txtNomeTributDevCompra); }
        private void txtTributDevVenda_Leave(object sender, EventArgs e) { mostraTribut(txtTributDevVenda, txtNomeTributDevVenda); }

        /// <summary>
        /// Shows the name of the CFOP typed in codigo (NG_Grupo) in nome.
        /// </summary>
        private void mostraCfop(TextBoxBase codigo, TextBox nome)
        {
            try
            {
                // Without its dots, the code only decides whether to look it up; the lookup itself
                // receives the trimmed code with its dots.
                string cfop = codigo.Text.Replace(".", "").Trim();
                CL_Grupo objGrupo = cfop == "" ? null : new NG_Grupo().buscaGrupo(codigo.Text.Trim(), con);
                nome.Text = objGrupo != null ? objGrupo.gru_nome : "";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCfiscImp_Leave(object sender, EventArgs e) { mostraCfop(txtCfiscImp, txtncfisc); }
        private void txtcfiscuf_Leave(object sender, EventArgs e) { mostraCfop(txtcfiscuf, txtncfiscuf); }

        /// <summary>
        /// An NCM the database lacks can be registered on the spot; its CEST fills an empty CEST.
        /// </summary>
        private void txtcfisc_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtcfisc.Text.Trim() == "")
                    return;
                CL_Clasite objClasite = new NG_Clasite().buscaClasite(txtcfisc.Text.Trim(), con);
                // The question is asked only when the NCM is missing. After the register form
                // returns "OK" the NCM is read again, so its CEST can still be used below.
                if (objClasite == null && MessageBox.Show("NCM não cadastrado. Deseja cadastrar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cad_NCM frm = new Cad_NCM(con, null);
                    frm.ShowDialog(txtcfisc.Text.Trim(), con);
                    if (frm.retorno == "OK")
                        objClasite = new NG_Clasite().buscaClasite(txtcfisc.Text.Trim(), con);
                }
                // CEST is copied only into a box that is empty once dots are ignored, so a CEST
                // typed by hand is kept.
                if (objClasite != null && txtCest.Text.Replace(".", "").Trim() == "")
                    txtCest.Text = objClasite.cf_cest;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A service code must exist in the service-code table; an unknown one is cleared.
        /// </summary>
        private void txtcodser_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty code is allowed and not looked up.
                if (txtcodser.Text.Trim() != "" && new NG_CodServ().buscaCodServ(txtcodser.Text.Trim(), con) == null)
                {
                    MessageBox.Show("Código de serviço não cadastrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtcodser.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Brand, model and family codes show their names; 0 or an unknown code clears it.
        /// </summary>
        private void txtCodMarca_Leave(object sender, EventArgs e)
        {
            try
            {
                // Dots are removed before the check and the lookup, so "1.2" searches for "12";
                // the model and family handlers below do the same.
                string c = txtCodMarca.Text.Replace(".", "").Trim();
                string n = null;
                if (c != "" && c != "0")
                {
                    CL_ComlMarca m = new NG_ComlMarca().buscaMarca(c, 1, con);
                    if (m != null)
                        n = m.ma_nome;
                }
                // n stays null for an empty code, "0" or a code not found, and mostraNome then
                // writes "0" back into the code box.
                mostraNome(txtCodMarca, txtNomeMarca, n);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCodModelo_Leave(object sender, EventArgs e)
        {
            try
            {
                string c = txtCodModelo.Text.Replace(".", "").Trim();
                string n = null;
                if (c != "" && c != "0")
                {
                    CL_ComlModelo m = new NG_ComlModelo().buscaModelo(c, 1, con);
                    if (m != null)
                        n = m.mo_nome;
                }
                mostraNome(txtCodModelo, txtNomeModelo, n);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCodFamilia_Leave(object sender, EventArgs e)
        {
            try
            {
                string c = txtCodFamilia.Text.Replace(".", "").Trim();
                string n = null;
                if (c != "" && c != "0")
                {
                    CL_FamiliaProdutos f = new NG_FamiliaProdutos().buscaFamilia(c, 1, con);
                    if (f != null)
                        n = f.f_nome;
                }
                mostraNome(txtCodFamilia, txtNomeFamilia, n);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the name found for the code (n); without one the code goes back to 0.
        /// </summary>
        private void mostraNome(TextBox codigo, TextBox nome, string n)
        {
            // An empty name still counts as found: only null resets the code. Example: n = ""
            // leaves the code as typed and empties the name.
            nome.Text = n ?? "";
            if (n == null)
                codigo.Text = "0";
        }

        private void btnMarca_Click(object sender, EventArgs e)
        {
            // With no selection both boxes keep their values; a selection sets code and name
            // directly, without the Leave lookup.
            var frm = new Frm_PesqLista<CL_ComlMarca>("Pesquisa de Marcas", listaMarcas, "Código", "ma_codigo", "Nome", "ma_nome");
            frm.ShowDialog();
            if (frm.selecionado != null)
            {
                txtCodMarca.Text = frm.selecionado.ma_codigo.ToString();
                txtNomeMarca.Text = frm.selecionado.ma_nome;
            }
        }

        private void btnModelo_Click(object sender, EventArgs e)
        {
            // The model picker adds a brand-name column and works like the brand picker.
            var frm = new Frm_PesqLista<CL_ComlModelo>("Pesquisa de Modelos", listaModelos, "Código", "mo_codigo", "Nome", "mo_nome", "Marca", "mo_marcaNome");
            frm.ShowDialog();
            if (frm.selecionado != null)
            {
                txtCodModelo.Text = frm.selecionado.mo_codigo.ToString();
                txtNomeModelo.Text = frm.selecionado.mo_nome;
            }
        }

        private void btnFamilia_Click(object sender, EventArgs e)
        {
            var frm = new Frm_PesqLista<CL_FamiliaProdutos>("Pesquisa de Famílias", listaFamilias, "Código", "f_id", "Nome", "f_nome");
            frm.ShowDialog();
            if (frm.selecionado != null)
            {
                txtCodFamilia.Text = frm.selecionado.f_id.ToString();
                txtNomeFamilia.Text = frm.selecionado.f_nome;
            }
        }

        /// <summary>
        /// Search functions for the pickers: each passes the typed text to the list method of its
        /// table.
        /// </summary>
        private List<CL_ComlMarca> listaMarcas(string texto)
        {
            return new NG_ComlMarca().listar(texto, con);
        }

        private List<CL_ComlModelo> listaModelos(string texto)
        {
            // The model list also takes an empty second filter along with the typed text.
            return new NG_ComlModelo().listar(texto, "", con);
        }

        private List<CL_FamiliaProdutos> listaFamilias(string texto)
        {
            return new NG_FamiliaProdutos().listar(texto, con);
        }

        /// <summary>
        /// Picks the fiscal observation by tax rule: the chosen rule's code becomes the product's
        /// observation code.
        /// </summary>
        private void btnBuscaObs_Click(object sender, EventArgs e)
        {
            PESQUISAS.Frm_PesqTribut frm = new PESQUISAS.Frm_PesqTribut();
            frm.ShowDialog(con);
            // Cancelling leaves the observation code as it was.
            if (frm.tribut != null)
                txtCObsFisc.Text = frm.tribut.tri_cod.ToString();
        }

        /// <summary>
        /// Shows the sale tax rule of the product: CST, CFOPs inside and outside the state.
        /// </summary>
        private void btnRegraFiscal_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike mostraTribut, "0" is looked up too; an empty box or a code not found
                // shows the warning. A code with non-digits other than dots throws, and the error
                // is logged and shown.
                CL_Tribut objTribut = txttribut.Text.Trim() == "" ? null : new NG_Tribut().buscaTribut(Convert.ToInt32(txttribut.Text.Replace(".", "")), con);
                if (objTribut == null)
                {
                    MessageBox.Show("Tributação de venda não encontrada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // One line each for the rule, its CST, the CFOP inside the state and the CFOP
                // outside it.
                MessageBox.Show("Tributação: " + objTribut.tri_cod + " - " + objTribut.tri_nome + "\nCST: " + objTribut.tri_strib
                    + "\nCFOP no estado: " + objTribut.tri_cfisc + "\nCFOP fora do estado: " + objTribut.tri_cfouf, "Regra fiscal", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// True when the company's folder exists on the FTP server, creating it when missing.
        /// </summary>
        private bool checkFileExistsFTP(string url, string usuario, string senha, string empresa)
        {
            try
            {
                // Lists the url directory over FTP with SSL first; the company folder counts as
                // present when its name appears anywhere in the listing text.
                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(new Uri(url));
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                ftpRequest.Credentials = new NetworkCredential(usuario, senha);
                ftpRequest.EnableSsl = true;
                using (WebResponse response = ftpRequest.GetResponse())
                using (StreamReader ftpReader = new StreamReader(response.GetResponseStream()))
                {
                    if (ftpReader.ReadToEnd().Contains(empresa))
                        return true;
                }
                // Otherwise asks the server to create url + empresa, so url must end with a
                // separator; the result is true only when the server answers that the path was
                // created.
                ftpRequest = (FtpWebRequest)WebRequest.Create(url + empresa);
                ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
                ftpRequest.Credentials = new NetworkCredential(usuario, senha);
                ftpRequest.EnableSsl = true;
                using (FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpRequest.GetResponse())
                    return ftpWebResponse.StatusCode == FtpStatusCode.PathnameCreated;
            }
            catch (WebException)
            {
                // A WebException from the listing or the creation gives false; other exceptions
                // are not caught here.
                return false;
            }
        }

        /// <summary>
        /// Sends the photo in txtFoto as produto_CODE_ORDER.jpg to the company's folder; on
        /// success the box holds the photo's web address, on failure it keeps the local path.
        /// </summary>
        private void EnviarArquivoFTP(string url, string usuario, string senha, string empresa, TextBox txtFoto, string ordem)
        {
            try
            {
                string destino = url + empresa + "/produto_" + txtestcod.Text.Trim() + "_" + ordem + ".jpg";
                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(destino);
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                ftpRequest.Credentials = new NetworkCredential(usuario, senha);
                ftpRequest.EnableSsl = true;
                // The whole file is read into memory and its length is sent as ContentLength
                // before the upload stream opens; a bad or missing path throws here, and the box
                // keeps the local path.
                byte[] arquivo = File.ReadAllBytes(txtFoto.Text.Trim());
                ftpRequest.ContentLength = arquivo.Length;
                using (Stream s = ftpRequest.GetRequestStream())
                {
                    s.Write(arquivo, 0, arquivo.Length);
                }
                txtFoto.Text = "https://www." + destino.Replace("ftp://", "").Replace("/www", "");
            }
            catch (Exception ex)
            {
                // Upload errors are only shown; unlike the other handlers, they are not logged
                // with gravaErro.
                MessageBox.Show("Não foi possível realizar o upload da imagem. Erro: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
