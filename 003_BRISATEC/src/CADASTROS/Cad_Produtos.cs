/*
 * Runs the product form's field lookups, confirm step and searches. Leave handlers fill a name box
 * beside a code box through the business classes, and the tax code boxes open a search dialog when
 * left empty. The confirm button copies every field into a CL_Est and then inserts, updates or
 * deletes it according to the shared altera mode (btnExclusao sets 3). After a successful save it
 * may notify an integration and copy the product into branch databases. State shared across these
 * methods includes altera, objEmpresa (whose emp_prxite counter supplies new codes) and con, which
 * every data call receives. Any exception is logged with NG_Funcoes.gravaErro and shown to the
 * user.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using FontAwesome.Sharp;
using BarcodeLib;
using BRISATEC.PESQUISAS;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Produtos : Form
    {
        /// <summary>
        /// When the output tax code box loses focus, fills txtNtribut with the matching tax rule
        /// name. An empty box opens the tax search dialog instead, a "0" clears the name, and any
        /// other text is looked up as a number.
        /// </summary>
        private void txttribut_Leave(object sender, EventArgs e)
        {
            try
            {
                // Empty text is the cue to search rather than to look up, so the user can tab
                // through the box to pick a rule.
                if (txttribut.Text != "")
                {
                    // Code 0 stands for no rule here, so no lookup is made and the name box is
                    // cleared.
                    if (txttribut.Text != "0")
                    {
                        // Dots are stripped before conversion, so a formatted "1.234" is looked up
                        // as 1234; text that is not numeric makes Convert.ToInt32 throw and ends
                        // up in the catch below.
                        CL_Tribut objTribut = new NG_Tribut().buscaTribut(Convert.ToInt32(txttribut.Text.Replace(".", "")), con);
                        // An unknown code leaves the typed code in place but blanks the name.
                        if (objTribut != null)
                        {
                            txtNtribut.Text = objTribut.tri_nome.ToString();
                        }
                        else
                        {
                            txtNtribut.Text = "";
                        }
                    }
                    else
                    {
                        txtNtribut.Text = "";
                    }
                }
                else
                {
                    // The object created here is replaced by whatever the dialog exposes in its
                    // tribut property.
                    CL_Tribut objTribut = new CL_Tribut();
                    PESQUISAS.Frm_PesqTribut frm = new PESQUISAS.Frm_PesqTribut();
                    frm.ShowDialog(con);
                    objTribut = frm.tribut;
                    // A null result means the dialog was closed without a choice.
                    if (objTribut != null)
                    {
                        txttribut.Text = objTribut.tri_cod.ToString();
                        txtNtribut.Text = objTribut.tri_nome.ToString();
                    }
                    else
                    {
                        // With no choice the box is set to "0", so leaving it again takes the "0"
                        // branch and does not reopen the dialog.
                        txttribut.Text = "0";
                        txtNtribut.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is both logged and shown; the form stays open with the
                // values it had before the failure.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same flow as txttribut_Leave, applied to the input tax code box txttrbent and its name
        /// box txtNtrbent.
        /// </summary>
        private void txttrbent_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txttrbent.Text != "")
                {
                    if (txttrbent.Text != "0")
                    {
                        // The code is stripped of dots and converted exactly as in the output tax
                        // handler.
                        CL_Tribut objTribut = new NG_Tribut().buscaTribut(Convert.ToInt32(txttrbent.Text.Replace(".", "")), con);
                        if (objTribut != null)
                        {
                            txtNtrbent.Text = objTribut.tri_nome.ToString();
                        }
                        else
                        {
                            txtNtrbent.Text = "";
                        }
                    }
                    else
                    {
                        txtNtrbent.Text = "";
                    }
                }
                else
                {
                    CL_Tribut objTribut = new CL_Tribut();
                    PESQUISAS.Frm_PesqTribut frm = new PESQUISAS.Frm_PesqTribut();
                    // A null choice below resets the box to "0", which stops the dialog from
                    // reopening on the next leave.
                    frm.ShowDialog(con);
                    objTribut = frm.tribut;
                    if (objTribut != null)
                    {
                        txttrbent.Text = objTribut.tri_cod.ToString();
                        txtNtrbent.Text = objTribut.tri_nome.ToString();
                    }
                    else
                    {
                        txttrbent.Text = "0";
                        txtNtrbent.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills the supplier name from the participant lookup when the supplier box loses focus.
        /// Unlike the tax handlers it never opens a search dialog.
        /// </summary>
        private void txtfornec_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only "0" skips the lookup; an empty box is not "0", so an empty string is still
                // sent to buscaParticip.
                if (txtfornec.Text != "0")
                {
                    // The supplier code is passed as text with its dots removed, not converted to
                    // a number as the tax codes are.
                    CL_Particip objPart = new NG_Particip().buscaParticip(txtfornec.Text.Replace(".", ""), con);
                    if (objPart != null)
                    {
                        txtnomefornec.Text = objPart.p_nome.ToString();
                    }
                    else
                    {
                        txtnomefornec.Text = "";
                    }
                }
                else
                {
                    txtnomefornec.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_pesqfornec_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Builds a CL_Est from every field on the form and saves it in the mode held by altera: 1
        /// inserts, 2 updates, and any other value deletes. After a successful save it may call the
        /// integration and, for one company, copy the product to each branch. On success the form
        /// is cleared and returned to mode 0.
        /// </summary>
        private void btnCofirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Est objEst = new CL_Est();
                objEst.est_anp = txtanp.Text;
                // A blank blocked flag is stored as "S".
                objEst.est_bloq = txtbloq.Text == "" ? "S" : txtbloq.Text;
                // A new record gets the current time as its registration date and starts with
                // situation "I".
                if (altera == 1)
                {
                    objEst.est_cadast = DateTime.Now;
                    objEst.est_situac = "I";
                }
                else if (altera == 2)
                {
                    // On update, estsituac "S" is saved as "A" and "I" stays "I"; with any other
                    // estsituac value est_situac is not set here.
                    if (estsituac == "S")
                    {
                        objEst.est_situac = "A";
                    }
                    else if (estsituac == "I")
                    {
                        objEst.est_situac = "I";
                    }
                }
                // Most numeric boxes follow this pattern: an empty box becomes 0, and any other
                // text must parse as a number or the whole save stops in the catch before anything
                // is written.
                objEst.est_campo = txtcampo.Text == "" ? 0.00 : Convert.ToDouble(txtcampo.Text);
                objEst.est_cdPesq = txtcdpesq.Text.Trim();
                objEst.est_cfisc = txtcfisc.Text.Trim();
                objEst.est_codant = txtcodant.Text.Trim();
                objEst.est_cod = txtestcod.Text.Trim();
                objEst.est_codgen = txtcodgen.Text.Trim();
                objEst.est_codser = txtcodser.Text.Trim() == "" ? null : txtcodser.Text.Trim();
                objEst.est_comis = txtcomis.Text == "" ? 0.00 : Convert.ToDouble(txtcomis.Text);
                objEst.est_compr = txtcompr.Text == "" ? 0.00 : Convert.ToDouble(txtcompr.Text);
                objEst.est_ctaCre = txtctacre.Text.Trim();
                objEst.est_ctaDeb = txtctadeb.Text.Trim();
                objEst.est_dimens = txtdimens.Text.Trim();
                // Integer boxes drop dots before converting, so "1.500" is stored as 1500.
                objEst.est_divis = txtdivis.Text == "" ? 0 : Convert.ToInt32(txtdivis.Text.Replace(".", ""));
                // Slashes are removed only to test for emptiness, so an unfilled date mask counts
                // as blank and becomes the 01/01/0001 placeholder date; otherwise the original
                // text is parsed.
                objEst.est_dtped = txtdtped.Text.Replace("/", "").Trim() == "" ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(txtdtped.Text);
                objEst.est_ean = txtean.Text.Trim();
                objEst.est_eanTri = txteantri.Text.Trim();
                objEst.est_elbai = txtelbairro.Text.Trim();
                objEst.est_elcid = txtelcida.Text.Trim();
                objEst.est_elend = txtelende.Text.Trim();
                objEst.est_elnr = txtelnr.Text.Trim();
                // This conversion has no empty check, so the family code box must hold a number;
                // the same holds for every line below that converts without a ternary.
                objEst.est_famil = Convert.ToInt32(txtCodFamilia.Text.Replace(".", ""));
                objEst.est_app = txtapp.Text.Trim();
                objEst.est_fornec = txtfornec.Text == "" ? 0 : Convert.ToInt32(txtfornec.Text.Replace(".", ""));
                objEst.est_grupo = txtgrupo.Text;
                objEst.est_inicio = txtinicio.Text == "" ? 0.00 : Convert.ToDouble(txtinicio.Text);
                objEst.est_ipivlr = txtipivlr.Text == "" ? 0.00 : Convert.ToDouble(txtipivlr.Text);
                objEst.est_local = txtlocal.Text;
                objEst.est_locbai = txtlocbairro.Text;
                objEst.est_loccid = txtloccida.Text;
                objEst.est_locdep = txtlocdep.Text;
                objEst.est_locend = txtlocende.Text;
                objEst.est_locnr = txtlocnr.Text;
                objEst.est_lote = txtlote.Text;
                objEst.est_lucro = txtlucro.Text == "" ? 0.00 : Convert.ToDouble(txtlucro.Text);
                objEst.est_maximo = txtmaximo.Text == "" ? 0.00 : Convert.ToDouble(txtmaximo.Text);
                objEst.est_medio = txtmedio.Text == "" ? 0.00 : Convert.ToDouble(txtmedio.Text);
                objEst.est_medioi = txtmedioi.Text == "" ? 0.00 : Convert.ToDouble(txtmedioi.Text);
                objEst.est_minimo = txtminimo.Text == "" ? 0.00 : Convert.ToDouble(txtminimo.Text);
                // Group and subgroup numbers are required here, and they are also the key used to
                // find or create the group in each branch further down.
                objEst.est_ngrupo = Convert.ToInt32(txtngrupo.Text.Replace(".", ""));
                objEst.est_nome = txtnome.Text;
                objEst.est_nome2 = txtnome2.Text;
                objEst.est_nome3 = txtnome3.Text;
                objEst.est_nome4 = txtnome4.Text;
                objEst.est_nsgrup = Convert.ToInt32(txtnsgrup.Text.Replace(".", ""));
                objEst.est_obs = txtobs.Text;
                objEst.est_oficin = txtofic.Text == "" ? 0.00 : Convert.ToDouble(txtofic.Text);
                // An empty origin is saved as "0", and an empty fractional-quantity flag below is
                // saved as "N".
                objEst.est_origem = txtorigem.Text == "" ? "0" : txtorigem.Text;
                objEst.est_pcfixo = txtpcfixo.Text;
                objEst.est_pcven = txtpcven.Text == "" ? 0.00 : Convert.ToDouble(txtpcven.Text);
                objEst.est_pcven2 = txtpcven2.Text == "" ? 0.00 : Convert.ToDouble(txtpcven2.Text);
                objEst.est_pcven3 = txtpcven3.Text == "" ? 0.00 : Convert.ToDouble(txtpcven3.Text);
                objEst.est_pcven4 = txtpcven4.Text == "" ? 0.00 : Convert.ToDouble(txtpcven4.Text);
                objEst.est_pcven5 = txtpcven5.Text == "" ? 0.00 : Convert.ToDouble(txtpcven5.Text);
                objEst.est_pcven6 = txtpcven6.Text == "" ? 0.00 : Convert.ToDouble(txtpcven6.Text);
                objEst.est_penden = txtpendped.Text == "" ? 0.00 : Convert.ToDouble(txtpendped.Text);
                objEst.est_peso = txtpeso.Text == "" ? 0.00 : Convert.ToDouble(txtpeso.Text);
                objEst.est_pratel = txtprateleira.Text == "" ? 0.00 : Convert.ToDouble(txtprateleira.Text);
                objEst.est_qfraci = txtqfraci.Text == "" ? "N" : txtqfraci.Text;
                objEst.est_qtde = txtqtde.Text == "" ? 0.00 : Convert.ToDouble(txtqtde.Text);
                objEst.est_qtdped = txtqtdped.Text == "" ? 0.00 : Convert.ToDouble(txtqtdped.Text);
                objEst.est_qtseg = txtqtsegur.Text == "" ? 0.00 : Convert.ToDouble(txtqtsegur.Text);
                objEst.est_indust = txtIndust.Text == "" ? 0.00 : Convert.ToDouble(txtIndust.Text);
                objEst.est_sgrupo = txtsgrupo.Text;
                objEst.est_strib = txtstrib.Text;
                objEst.est_subtri = txtsubtri.Text;
                objEst.est_tanque = txttanque.Text == "" ? 0 : Convert.ToInt32(txttanque.Text.Replace(".", ""));
                objEst.est_tipi = txttipi.Text;
                objEst.est_tipitem = txttpite.Text == "" ? 0 : Convert.ToInt32(txttpite.Text.Replace(".", ""));
                // Blank service and product type codes are stored as null rather than as empty
                // strings.
                objEst.est_tpprod = txttpprod.Text.Trim() == "" ? null : txttpprod.Text.Trim();
                objEst.est_trbent = txttrbent.Text == "" ? 0 : Convert.ToInt32(txttrbent.Text.Replace(".", ""));
                objEst.est_tribut = txttribut.Text == "" ? 0 : Convert.ToInt32(txttribut.Text.Replace(".", ""));
                objEst.est_ulten = txtulten.Text.Replace("/", "").Trim() == "" ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(txtulten.Text);
                objEst.est_unest = txtunest.Text;
                objEst.est_unid = txtunid.Text;
                objEst.est_unmov = txtunmov.Text == "" ? 0.00 : Convert.ToDouble(txtunmov.Text);
                objEst.est_vdanet = txtvdanet.Text == "" ? 0.00 : Convert.ToDouble(txtvdanet.Text);
                objEst.est_vlqtd = txtvlqtde.Text == "" ? 0.00 : Convert.ToDouble(txtvlqtde.Text);
                objEst.est_vulten = txtvulten.Text == "" ? 0.00 : Convert.ToDouble(txtvulten.Text);
                objEst.est_dalbetor = usuario;
                objEst.est_movdig = DateTime.Now;
                // Width, height and depth, and the tax figures that follow, are converted without
                // an empty check, so these boxes must never be blank when confirming.
                objEst.est_largura = Convert.ToDouble(txtLargura.Text);
                objEst.est_altura = Convert.ToDouble(txtAltura.Text);
                objEst.est_profund = Convert.ToDouble(txtProfund.Text);
                // The municipal tax code is trimmed before the empty test, so a box holding only
                // spaces counts as empty and becomes 0.
                objEst.est_trimun = txtCodTributMun.Text.Trim() == "" ? 0 : Convert.ToInt32(txtCodTributMun.Text.Trim());
                objEst.est_basest = Convert.ToDouble(txtBaseSt.Text);
                objEst.est_ultest = Convert.ToDouble(txtUltEst.Text);
                objEst.est_ticmst = Convert.ToDouble(txtTicmST.Text);
                objEst.est_bcst = Convert.ToDouble(txtBCst.Text);
                objEst.est_mva = Convert.ToDouble(txtMVA.Text);
                objEst.est_aliqst = Convert.ToDouble(txtAliqST.Text);
                // This date is kept as text and only when it is exactly 10 characters long, a full
                // dd/mm/yyyy value; anything shorter is stored as null.
                objEst.est_dtuest = txtDtUest.Text.Trim().Length == 10 ? txtDtUest.Text.Trim() : null;
                objEst.est_icmsst = Convert.ToDouble(txtIcmsST.Text);
                objEst.est_rdst = Convert.ToDouble(txtRdst.Text);
                objEst.est_onu = txtOnu.Text.Trim();
                objEst.est_ordem = Convert.ToInt32(txtOrdem.Text.Replace(".", ""));
                objEst.est_reccpa = Convert.ToInt32(txtRecompra.Text.Replace(".", ""));
                objEst.est_trbdevc = Convert.ToInt32(txtTributDevCompra.Text);
                objEst.est_trbdevv = Convert.ToInt32(txtTributDevVenda.Text);
                objEst.est_frete = Convert.ToDouble(txtFrete.Text);
                objEst.est_cfopimp = txtCfiscImp.Text.Trim();
                objEst.est_cfopimpout = txtcfiscuf.Text.Trim();
                objEst.est_foto = txtFoto.Text.Trim();
                objEst.est_codfab = txtCodFab.Text.Trim();
                objEst.est_cobs = Convert.ToInt32(txtCObsFisc.Text.Replace(".", ""));
                objEst.est_royalt = Convert.ToDouble(txtRoyalty.Text);
                objEst.est_tribcf = txttributcf.Text == "" ? 0 : Convert.ToInt32(txttributcf.Text.Replace(".", ""));
                objEst.est_basestpauta = Convert.ToDouble(txtBaseSTPauta.Text);
                objEst.est_multiplo = Convert.ToInt32(txtMultiplo.Text.Replace(".", ""));
                // The dots are removed only to test for content; a box holding only the mask's
                // dots is stored as "", while real content keeps its dots.
                objEst.est_cest = txtCest.Text.Replace(".", "").Trim() != "" ? txtCest.Text.Trim() : "";
                objEst.est_desconto = Convert.ToDouble(txtDesconto.Text);
                // The discount start and end take 16 characters, a date plus hours and minutes;
                // any other length stores the 01/01/0001 placeholder.
                objEst.est_dtdesci = txtDtDescI.Text.Trim().Length == 16 ? Convert.ToDateTime(txtDtDescI.Text) : Convert.ToDateTime("01/01/0001");
                objEst.est_dtdescf = txtDtDescF.Text.Trim().Length == 16 ? Convert.ToDateTime(txtDtDescF.Text) : Convert.ToDateTime("01/01/0001");
                objEst.est_forhomol = Convert.ToInt32(txtFornecHomol.Text.Replace(".", ""));
                // The selected category value is converted directly, so a combo with no selection
                // gives a null SelectedValue, which Convert.ToInt32 turns into 0.
                objEst.est_categoria = Convert.ToInt32(cmbCategoria.SelectedValue);
                objEst.est_qtrib = Convert.ToDouble(txtQtdeTrib.Text);
                objEst.est_codsim = txtcodsimilar.Text.Trim();
                objEst.est_codsub = txtcodsubstituto.Text.Trim();
                objEst.est_codop1 = txtcodop1.Text.Trim();
                objEst.est_codop2 = txtcodop2.Text.Trim();
                objEst.est_cusinv = Convert.ToDouble(txtCusInv.Text);
                objEst.est_marca = Convert.ToInt32(txtCodMarca.Text.Replace(".", ""));
                objEst.est_modelo = Convert.ToInt32(txtCodModelo.Text.Replace(".", ""));
                objEst.est_comprovlr = Convert.ToDouble(txtComPrValor.Text);
                objEst.est_tribtransf = Convert.ToInt32(txtTributTransf.Text.Replace(".", ""));
                objEst.est_cor = Convert.ToInt32(txtCor.Text.Replace(".", ""));
                objEst.est_tamanho = Convert.ToInt32(txtTamanho.Text.Replace(".", ""));
                objEst.est_voltagem = Convert.ToInt32(txtVoltagem.Text.Replace(".", ""));
                objEst.est_sabor = Convert.ToInt32(txtSabor.Text.Replace(".", ""));
                objEst.est_idpotencia = Convert.ToInt32(txtIdPotencia.Text.Replace(".", ""));
                objEst.est_plugcateg = txtPlugCategoria.Text.Trim();
                objEst.est_pcmkt = Convert.ToDouble(txtPrecoMkt.Text);
                objEst.est_qtdmkt = Convert.ToDouble(txtQtdeMkt.Text);
                objEst.est_qtdvmkt = Convert.ToDouble(txtQtdVendMkt.Text);
                objEst.est_mktenvio = Convert.ToInt32(txtMktEnvio.Text);
                objEst.est_mktgarantia = Convert.ToInt32(txtMktGarantia.Text);
                objEst.est_foto1 = txtFoto1.Text.Trim();
                objEst.est_foto2 = txtFoto2.Text.Trim();
                objEst.est_foto3 = txtFoto3.Text.Trim();
                objEst.est_foto4 = txtFoto4.Text.Trim();
                objEst.est_foto5 = txtFoto5.Text.Trim();
                objEst.est_foto6 = txtFoto6.Text.Trim();
                objEst.est_foto7 = txtFoto7.Text.Trim();
                objEst.est_foto8 = txtFoto8.Text.Trim();
                objEst.est_foto9 = txtFoto9.Text.Trim();
                objEst.est_foto10 = txtFoto10.Text.Trim();
                // The product is marked active for the marketplace if the ativonoMKT field already
                // says "S" or if the marketplace quantity is above zero; for example, flag "N"
                // with quantity 3 gives "S", while flag "N" with quantity 0 gives "N".
                if (ativonoMKT == "S")
                {
                    objEst.est_ativomkt = "S";
                }
                else if (Convert.ToDouble(txtQtdeMkt.Text) > 0)
                {
                    objEst.est_ativomkt = "S";
                }
                else
                {
                    objEst.est_ativomkt = "N";
                }
                objEst.est_motor = txtMotor.Text.Trim();
                objEst.est_potencia = txtPotencia.Text.Trim();
                objEst.est_tensao = txtTensao.Text.Trim();
                // Female takes precedence over male when reading the radio buttons, and neither
                // checked stores "U".
                objEst.est_genero = rbGenFem.Checked ? "F" : rbGenMasc.Checked ? "M" : "U";
                // The price-change date is stamped only when price 1 differs from ultpreco; when
                // they are equal est_dtupreco is left at the value the new CL_Est holds.
                if (ultpreco != objEst.est_pcven)
                {
                    objEst.est_dtupreco = DateTime.Now;
                }
                // Only for new records and when emp_emissor equals "EXCLUSIVE", confereProduto
                // replaces the code with one not yet used in the database before the insert.
                if (objEmpresa.emp_emissor == "EXCLUSIVE" && altera == 1)
                {
                    objEst = confereProduto(objEst);
                }
                string auxnext = "";
                // This comparison runs after confereProduto, so a code taken from the counter
                // matches it here and the insert is sent together with an UPDATE that advances
                // emp_prxite in the database; the in-memory counter is advanced too, keeping the
                // two aligned. A code typed by hand that differs sends an empty auxnext.
                if (objEst.est_cod == objEmpresa.emp_prxite.ToString().Trim())
                {
                    auxnext = "UPDATE empresa SET emp_prxite=emp_prxite + 1";
                    objEmpresa.emp_prxite += 1;
                }
                string msg = "";
                if (altera == 1)
                {
                    msg = NG_Est.cadEst(objEst, auxnext, con);  //CADASTRA O PRODUTO NO DB
                }
                else if (altera == 2)
                {
                    msg = NG_Est.alteraEst(objEst, con);       //ALTERA O PRODUTO NO DB
                }
                else
                {
                    msg = NG_Est.excluiEst(objEst, con);       //EXCLUI O PRODUTO NO DB
                }
                // Every step below runs only if the main save returned exactly "OK"; any other
                // text is shown as the error.
                if (msg == "OK")
                {
                    // The integration call runs only when emp_android is "M" and a token is set;
                    // its result overwrites msg, which is also the text later shown in the branch
                    // messages.
                    if (objEmpresa.emp_android == "M" && objEmpresa.emp_token != "")
                    {
                        // The boolean is true for insert or update and false for delete, since
                        // this branch is also reached when altera is 3.
                        if (altera == 1 || altera == 2)
                        {
                            msg = NG_Umov.confereProduto(objEst.est_cod, 0, objEmpresa.emp_token, true, con); //se estiver ativada a integracao MOVAPP, cadastra o produto no ECS
                        }
                        else
                        {
                            msg = NG_Umov.confereProduto(objEst.est_cod, 0, objEmpresa.emp_token, false, con);
                        }
                    }
                    // Branch copying happens only when emp_cgc equals this fixed value, and only
                    // for inserts and updates.
                    if (objEmpresa.emp_cgc == "35.112.680/0001-10")
                    {
                        if (altera == 1 ||altera == 2)
                        {
                            // Each branch in objListFilial is handled in turn; a break further
                            // down stops the loop, so branches after a failing one are not
                            // processed.
                            foreach (CL_Filial item in objListFilial)
                            {
                                // The branch's host, port, user, database password and database
                                // name are joined with "*" in that order, and the result of
                                // MD5Crypt.Criptografar on that string is the connection argument
                                // for every call made against this branch.
                                string auxcon = "";
                                auxcon = item.f_host.ToString().Trim();
                                auxcon += "*" + item.f_porta.ToString().Trim();
                                auxcon += "*" + item.f_user.ToString().Trim();
                                auxcon += "*" + item.f_senhadb.ToString().Trim();
                                auxcon += "*" + item.f_bd.ToString().Trim();
                                auxcon = MD5Crypt.Criptografar(auxcon);
                                // A null company means the branch could not be read through that
                                // connection, and the user is told without stopping the loop.
                                CL_Empresa objEmp = new NG_Empresa().buscaEmpresa(auxcon);
                                if (objEmp != null)
                                {
                                    // The product is inserted only where its code is not present;
                                    // an existing product there is reported and left untouched.
                                    CL_Est objEstf = new NG_Est().buscaProd(objEst.est_cod, auxcon);
                                    if (objEstf == null)
                                    {
                                        string passou = "S";
                                        // The main tax rule is saved here because the fallback
                                        // below may overwrite objEst.est_tribut while the branch
                                        // is handled.
                                        int auxtrib = objEst.est_tribut;
                                       
                                        // The group and subgroup pair must exist in the branch
                                        // before the product is added; if missing, it is created
                                        // from the group numbers and names on objEst.
                                        CL_Composic objComp = new NG_Composic().buscaComposicf(objEst.est_ngrupo, objEst.est_nsgrup, auxcon);
                                        if (objComp == null)
                                        {
                                            objComp = new CL_Composic();
                                            objComp.com_cod = objEst.est_ngrupo;
                                            objComp.com_nome = objEst.est_grupo;
                                            objComp.com_codf = objEst.est_nsgrup;
                                            objComp.com_famil = objEst.est_sgrupo;
                                            msg = NG_Composic.cadComposic(objComp, auxcon);
                                            // A failure here marks passou as "N" and breaks out,
                                            // ending the copy for this and every later branch.
                                            if (msg != "OK")
                                            {
                                                MessageBox.Show("Não foi possível cadastrar o grupo na filial: " + item.f_nome + "\nErro: " + msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                passou = "N";
                                                break;
                                            }
                                        }
                                        if (passou == "S")
                                        {
                                            // The fiscal classification code must also exist in
                                            // the branch; when missing, a record holding only the
                                            // code is saved with 0 as the second argument.
                                            CL_Clasite objClasite = new NG_Clasite().buscaClasite(objEst.est_cfisc, auxcon);
                                            if (objClasite == null)
                                            {
                                                objClasite = new CL_Clasite();
                                                objClasite.cf_codigo = objEst.est_cfisc;
                                                msg = NG_Clasite.gravaClasite(objClasite, 0, auxcon);
                                                if (msg != "OK")
                                                {
                                                    MessageBox.Show("Não foi possível cadastrar a ncm na filial: " + item.f_nome + "\nErro: " + msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    passou = "N";
                                                    break;
                                                }
                                            }
                                        }
                                        if (passou == "S")
                                        {
                                            // If the branch lacks the product's tax rule, tax rule
                                            // 1 is used instead. The product's own rule is put
                                            // back after the insert.
                                            CL_Tribut objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, auxcon);
                                            if (objTribut == null)
                                            {
                                                objEst.est_tribut = 1;
                                            }
                                        }
                                        // The copy starts with supplier, stock quantity and cost
                                        // fields zeroed; these fields are not put back afterwards,
                                        // so they stay zero on objEst for the rest of the loop.
                                        if (passou == "S")
                                        {
                                            objEst.est_fornec = 0;
                                            objEst.est_campo = 0;
                                            objEst.est_inicio = 0;
                                            objEst.est_medio = 0;
                                            objEst.est_medioi = 0;
                                            objEst.est_pratel = 0;
                                            objEst.est_qtde = 0;
                                            // Prices 1 to 4, IPI and freight are copied to locals
                                            // before the branch-specific price rules change them,
                                            // so they can be written back after the insert.
                                            double auxpc1 = 0, auxpc2 = 0, auxpc3 = 0, auxpc4 = 0, auxipi = 0, auxfrete = 0;
                                            auxpc1 = objEst.est_pcven;
                                            auxpc2 = objEst.est_pcven2;
                                            auxpc3 = objEst.est_pcven3;
                                            auxpc4 = objEst.est_pcven4;
                                            auxipi = objEst.est_ipivlr;
                                            auxfrete = objEst.est_frete;
                                            if (objEmp.emp_tpest == "G")
                                            {
                                                //filial grande comprador: mantem so o preco 1
                                                objEst.est_pcven2 = 0; objEst.est_pcven3 = 0; objEst.est_pcven4 = 0;
                                            }
                                            else
                                            {
                                                //filial pequeno comprador: usa o preco 2 como preco 1, deixando o ipi e o frete zerados
                                                objEst.est_pcven = objEst.est_pcven2;
                                                objEst.est_pcven2 = 0; objEst.est_pcven3 = 0; objEst.est_pcven4 = 0;
                                                objEst.est_ipivlr = 0; objEst.est_frete = 0;
                                            }
                                            //cadastra o produto na filial
                                            msg = NG_Est.cadEst(objEst, "", auxcon);
                                            // On a failed insert the message names the branch and
                                            // the loop ends without reaching the write-back below.
                                            if (msg != "OK")
                                            {
                                                MessageBox.Show("Não foi possível cadastrar o produto na filial: " + item.f_nome + "\nErro: " + msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                break;
                                            }
                                            // The saved values are written back onto objEst so the
                                            // next branch starts from the main record's prices and
                                            // tax rule.
                                            objEst.est_pcven = auxpc1;
                                            objEst.est_pcven2 = auxpc2;
                                            objEst.est_pcven3 = auxpc2;
                                            objEst.est_pcven4 = auxpc4;
                                            objEst.est_ipivlr = auxipi;
                                            objEst.est_frete = auxfrete;
                                            objEst.est_tribut = auxtrib;
                                        }

                                    }
                                    else
                                    {
                                        // msg here holds the result of the last save, not an error
                                        // from this branch.
                                        MessageBox.Show("Produto já cadastrado na filial: " + item.f_nome + "\nErro: " + msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível identificar a modalidade da empresa: " + item.f_nome + "\nErro: " + msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    // Clearing the fields and setting altera to 0 returns the form to its idle
                    // state, ready for the next mode button.
                    tabAbas.SelectedIndex = 0;
                    limpa_txt();    //limpa os campos
                    altera = 0;     //volta a variavel de controle ao estado inicial
                    ativar_botoes();
                }
                else
                {
                    MessageBox.Show("Não foi possível gravar / alterar o produto - ERRO: " + msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Finds a product code not yet in the database, starting from the code on objEst, or from
        /// emp_prxite when that is null. Each code found in use advances emp_prxite and clears the
        /// code so the next pass tries the counter. Example: code "100" is taken and emp_prxite is
        /// 57, so the counter becomes 58 and "58" is tried next, continuing upward until buscaProd
        /// returns null.
        /// </summary>
        private CL_Est confereProduto(CL_Est objEst)
        {
            try
            {
                bool passou = false;
                // The loop ends only when a lookup finds no product; an exception from buscaProd
                // leaves it through the catch.
                while (!passou)
                {
                    string auxcod = objEst.est_cod == null ? objEmpresa.emp_prxite.ToString() : objEst.est_cod;
                    CL_Est objProd = new NG_Est().buscaProd(auxcod, con);
                    if (objProd != null)
                    {
                        // Only the in-memory counter moves here; the database counter is advanced
                        // by the UPDATE that btnCofirma adds when the chosen code equals the
                        // counter.
                        objEmpresa.emp_prxite += 1;
                        objEst.est_cod = null;
                    }
                    else
                    {
                        objEst.est_cod = auxcod;
                        passou = true;
                    }
                }
                return objEst;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On error the object is returned as it stood, possibly with a null code if the
                // failure came after a clash.
                return objEst;
            }
        }

        /// <summary>
        /// Puts the form in delete mode (altera 3), so the next confirm takes the delete branch;
        /// the fields are cleared and focus moves to the code box for the product to be entered.
        /// </summary>
        private void btnExclusao_Click(object sender, EventArgs e)
        {
            altera = 3;
            desativar_botoes();
            limpa_txt();
            txtestcod.Focus();
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            pesquisar();
        }

        /// <summary>
        /// Opens the product search dialog on a cleared form; a chosen product's code goes into
        /// txtestcod and focus is placed there, while cancelling moves focus to btnAbandona.
        /// </summary>
        private void pesquisar()
        {
            try
            {
                // Fields are cleared before the dialog opens, so cancelling also leaves the form
                // empty.
                limpa_txt();
                CL_Est objEst = new CL_Est();
                PESQUISAS.Frm_PesqProdutos frm = new PESQUISAS.Frm_PesqProdutos();
                frm.ShowDialog(con);
                objEst = frm.est;
                // A null est means the dialog returned no product.
                if (objEst != null)
                {
                    txtestcod.Text = objEst.est_cod.ToString();
                    txtestcod.Focus();
                }
                else
                {
                    btnAbandona.Focus();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the CONTABILIDADE.Frm_Produtos form as a modal dialog.
        /// </summary>
        private void btnRelatorio_Click(object sender, EventArgs e)
        {
            BRISATEC.CONTABILIDADE.Frm_Produtos frm = new CONTABILIDADE.Frm_Produtos();
            frm.ShowDialog(con);
        }

        /// <summary>
        /// Copies the item type code into txttpite as the first two characters of the selected
        /// combo item.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Taking two characters assumes each item starts with a two-character code; a
                // shorter item or no selection throws, and the error is logged and shown.
                txttpite.Text = comboBox1.SelectedItem.ToString().Substring(0, 2);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
