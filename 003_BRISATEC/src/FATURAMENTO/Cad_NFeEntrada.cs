/*
 * Lets a user key in an incoming purchase invoice: header data, a supplier, then item lines that
 * are costed one by one and collected in a grid before the whole note is saved. Header fields and
 * the supplier lookup are checked against the access key and against notes already on file. Each
 * product line is priced by calculaCusto from the quantity, unit price, taxes and a share of the
 * header freight and expenses, then btnConfirma_Click turns it into a CL_Movest kept in
 * objListMovest. btnFinalizar_Click sums that list into a CL_Movnf, builds stock cost updates,
 * collects payable instalments in a dialog and hands everything to NG_Movnf.gravaNF. The fields
 * objParticip, objEst, objEmpresa and objListMovest carry state between these event handlers, so
 * the supplier and product must be resolved before a line is confirmed.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class Cad_NFeEntrada : Form
    {

        /// <summary>
        /// Takes the connection string passed to every data call and the logged-in user object,
        /// whose u_email and u_codigo are stamped on saved rows. Any exception here is logged and
        /// shown, and the form is still returned to the caller.
        /// </summary>
        public Cad_NFeEntrada(String con, CL_Dalbetor objDalbetor)
        {
            try
            {
                this.con = con;

                this.objDalbetor = objDalbetor;

                // InitializeComponent must run before any control is touched, since it creates
                // them all; the fields assigned above do not depend on it.
                InitializeComponent();

                // Only the five designer columns bound by DataPropertyName are shown, not one
                // column per CL_Movest property.
                gvMovest.AutoGenerateColumns = false;

                // The company record decides several branches later on (emitter value, state,
                // stock type), so most handlers read objEmpresa without checking it again.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if(objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Close is deferred to the Load event because the form is not shown yet; the
                    // rest of the constructor still runs, and the window closes as soon as it is
                    // opened.
                    this.Load += (s, ev) => this.Close();
                }
                else
                {
                    // For this emitter value the total cost box and the purchase tax code field
                    // become visible; calculaCusto uses that code only for this same emitter.
                    if (objEmpresa.emp_emissor == "SAFARI")
                    {
                        lbTotCusto.Visible = true;
                        lbTributCompra.Visible = true;
                        txtTotCusto.Visible = true;
                        txtTributCompra.Visible = true;
                    }

                    // The ST field accepts two characters when emp_tpest is "G" and three
                    // otherwise, so the length the user can type follows the company setting.
                    if (objEmpresa.emp_tpest == "G")
                    {
                        txtSt.MaxLength = 2;
                    }
                    else
                    {
                        txtSt.MaxLength = 3;
                    }
                }

                // Binding this list sets DataSource, which can already raise SelectedValueChanged
                // and run verificaChaveNFe before a supplier exists.
                List<CL_TiposDDL> listModel = new List<CL_TiposDDL>();
                listModel = CL_TiposDDL.carregarTiposDocumento();

                if (listModel != null)
                {
                    cmbModdoc.DataSource = listModel;
                    // The combo starts on "01"; verificaChaveNFe only checks the key for "55",
                    // "65" and "57", so this default skips key checks until the model changes.
                    cmbModdoc.SelectedValue = "01";
                }
                else
                {
                    MessageBox.Show("Erro ao criar a lista de modelos de documento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // objListMovest holds the confirmed lines in grid order, and
                // gvMovest_CellDoubleClick relies on row index matching list index.
                objListMovest = new List<CL_Movest>();

            }
            catch (Exception erro)
            {
                // The same pattern appears in every handler: log the full exception text through
                // NG_Funcoes.gravaErro, then show it, leaving the form open.
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview is turned on in the designer, so this handler sees Enter before the focused
        /// control does and turns it into field navigation.
        /// </summary>
        private void Cad_NFeEntrada_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Shift+Enter moves backwards; the arguments ask for tab-stop controls only,
                // nested containers included, wrapping at the end of the tab order.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
        /// <summary>
        /// Resolves the supplier typed in txtParticip and then, if one was accepted, checks the
        /// access key and whether the note already exists. On success the box shows p_codNome;
        /// txtParticip_Enter swaps in the numeric code so a second leave looks up the same record.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticip.Text != "")
                {
                    // An exact match from buscaParticip wins; the list searches below run only
                    // when it returns null.
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, con);

                    if (objParticip != null)
                    {
                        txtParticip.Text = objParticip.p_codNome;
                    }
                    else
                    {
                        // The list search is tried with option "2"; for one emitter value an empty
                        // result triggers a second search with option "3" before giving up.
                        List<CL_Particip> lista = new NG_Particip().listar(txtParticip.Text, con, "2",0,0);

                        if (lista != null && lista.Count == 0)
                        {
                            // The nested branches repeat the outer handling: zero results clear
                            // the box and warn, one result is taken directly, and several open a
                            // picker.
                            if (objEmpresa.emp_emissor == "SAFRA")
                            {
                                lista = new NG_Particip().listar(txtParticip.Text, con, "3",0,0);

                                if (lista != null && lista.Count == 0)
                                {
                                    objParticip = null;
                                    MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    txtParticip.Text = "";
                                    txtParticip.Focus();
                                }
                                else if (lista != null && lista.Count == 1)
                                {
                                    objParticip = new CL_Particip();

                                    objParticip = lista.ElementAt(0);

                                    txtParticip.Text = objParticip.p_codNome;
                                }
                                else if (lista != null && lista.Count > 1)
                                {
                                    // The picker returns null when nothing is chosen, and
                                    // objParticip then stays null while the typed text is kept.
                                    PESQUISAS.Frm_SelectPesqParticip selecionaPesq = new PESQUISAS.Frm_SelectPesqParticip();

                                    objParticip = new CL_Particip();

                                    selecionaPesq.ShowDialog(lista, con);

                                    objParticip = selecionaPesq.particip;

                                    if (objParticip != null)
                                    {
                                        txtParticip.Text = objParticip.p_codNome;
                                    }
                                    else
                                    {
                                        objParticip = null;
                                    }
                                }
                                else
                                {
                                    objParticip = null;
                                    txtParticip.Text = "";
                                    MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                objParticip = null;
                                MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtParticip.Text = "";
                                txtParticip.Focus();
                            }
                        }
                        else if (lista != null && lista.Count == 1)
                        {
                            objParticip = new CL_Particip();

                            objParticip = lista.ElementAt(0);

                            txtParticip.Text = objParticip.p_codNome;
                        }
                        else if (lista != null && lista.Count > 1)
                        {
                            PESQUISAS.Frm_SelectPesqParticip selecionaPesq = new PESQUISAS.Frm_SelectPesqParticip();

                            objParticip = new CL_Particip();

                            selecionaPesq.ShowDialog(lista, con);

                            objParticip = selecionaPesq.particip;

                            if (objParticip != null)
                            {
                                txtParticip.Text = objParticip.p_codNome;
                            }
                            else
                            {
                                objParticip = null;
                            }
                        }
                        else
                        {
                            objParticip = null;
                            txtParticip.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    objParticip = null;
                }

                // A participant whose p_fornec is anything other than "S" is rejected and cleared,
                // and the access key is checked only for an accepted supplier.
                if (objParticip != null)
                {
                    if (objParticip.p_fornec != "S")
                    {
                        MessageBox.Show("Participante não identificado como fornecedor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        objParticip = null;

                        txtParticip.Text = "";
                    }
                    else
                    {
                        verificaChaveNFe();
                    }
                }

                // Runs even when no supplier was accepted; verificaNfe then sees a participant
                // code of 0 and skips the lookup.
                verificaNfe();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Compares the digits of the access key with the emission date, the supplier's CNPJ, the
        /// model, the series and the note number, warning on the first mismatch. Beyond the
        /// warnings it only changes cmbModdoc and, for a key already saved, clears txtChave.
        /// </summary>
        private void verificaChaveNFe()
        {
            try
            {
                string codMod = cmbModdoc.SelectedValue.ToString();

                // Strips the mask separators so only the digits remain; a fully filled mask leaves
                // 44 characters.
                string chave = txtChave.Text.Replace(".", "").Replace(",", "").Replace("/", "").Replace("-", "").Trim();

                // Key checks run only for these three model codes; any other selection, the
                // default "01" included, skips them.
                if (codMod == "55" || codMod == "65" || codMod == "57")
                {
                    if (chave.Length == 44)
                    {
                        DateTime dataEmis = Convert.ToDateTime(txtEmis.Text);

                        // Year.ToString() of a four-digit year keeps its last two digits here and
                        // the month is zero-padded, so year 2031 with month 7 gives "3107".
                        string anoMesChave = dataEmis.Year.ToString().Substring(2, 2) + dataEmis.Month.ToString("00");

                        // The supplier CNPJ is reduced to digits to compare with the 14 characters
                        // starting at index 6 of the key.
                        string cnpjPart = objParticip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim();

                        // The two characters at index 20 are read as the model, and a recognised
                        // value is pushed into the combo box.
                        string modChave = chave.Substring(20, 2);

                        // Setting SelectedValue raises cmbModdoc_SelectedValueChanged and so
                        // re-enters this method; on the second pass the value is already equal and
                        // the event does not fire again.
                        if (modChave == "01" || modChave == "55" || modChave == "65" || modChave == "01" ||
                            modChave == "04" || modChave == "2D" || modChave == "57" || modChave == "06" ||
                            modChave == "21" || modChave == "22" || modChave == "29")
                        {
                            cmbModdoc.SelectedValue = modChave;
                        }
                        else
                        {
                            // "0" is outside the model list; btnConfirma_Click refuses lines while
                            // the model value is "0".
                            cmbModdoc.SelectedValue = "0";
                        }

                        // Series and number are zero-padded to the widths in the key: series "1"
                        // becomes "001", and note "1.234" becomes 1234 and then "000001234".
                        string serieChave = Convert.ToInt32(txtSerie.Text.Trim()).ToString("000");

                        string nfChave = Convert.ToInt32(txtNf.Text.Replace(".", "")).ToString("000000000");

                        // Checks run from the outside in, so only the first failing field is
                        // reported; a full match goes on to look the key up with buscaCte.
                        if (chave.Substring(2, 4) == anoMesChave)//ANO E MES
                        {
                            if (chave.Substring(6, 14) == cnpjPart || modChave == "890")//CNPJ OU MODELO
                            {
                                if (chave.Substring(20, 2) == modChave)
                                {
                                    if (chave.Substring(22, 3) == serieChave)//SERIE CHAVE DOC
                                    {
                                        if (chave.Substring(25, 9) != nfChave)//NUMERO NF CHAVE DOC
                                        {
                                            MessageBox.Show("Número do NF é diferente do número digitado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        else
                                        {
                                            // A saved note with this key clears txtChave and puts
                                            // focus back there so another key can be typed.
                                            CL_Movnf nfPesq = new NG_Movnf().buscaCte(chave, con);
                                            if(nfPesq != null)
                                            {
                                                MessageBox.Show("NFe já cadastrada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                                txtChave.Text = "";
                                                txtChave.Focus();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Série da chave é diferente da série digitado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Modelo da NFe diferente de 55. Conferir a Chave", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("CNPJ da chave é diferente do CNPJ do participante selecionado. Conferir chave e cadastro do participante", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Ano/Mês da chave é diferente do ano/mês da data de emissão. Conferir a Chave e data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Chave da NF-e diferente de 44 caracteres", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Warns when a note with the same number, series and supplier code is already stored;
        /// nothing is blocked here, the message is only shown.
        /// </summary>
        private void verificaNfe()
        {
            try
            {
                string serie = txtSerie.Text.Trim();
                // Dots are removed because the numeric box shows thousands separators, so "1.234"
                // parses as 1234.
                Int64 nf = Convert.ToInt64(txtNf.Text.Replace(".", ""));
                int part = objParticip != null ? objParticip.p_clicod : 0;

                // The lookup needs all three parts; an empty series, a zero number or no supplier
                // skips it quietly.
                if (serie != "" && nf > 0 && part > 0)
                {
                    // The filter is raw SQL text passed to buscaNf; the number and supplier code
                    // are numeric, and single quotes in the series are doubled so it stays one
                    // string literal.
                    string filtro = " WHERE nf_nota=" + nf + " AND nf_clicod=" + part + " AND nf_serie='" + serie.Replace("'", "''") + "'";

                    CL_Movnf objMov = new NG_Movnf().buscaNf(filtro, con);

                    if (objMov != null)
                    {
                        MessageBox.Show("Nota já cadastrada", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the product code into objEst and shows its name and purchase tax code. Leaving
        /// the field empty ends item entry by clearing objEst and moving focus to Finalizar.
        /// </summary>
        private void txtEstCod_Leave(object sender, EventArgs e)
        {
            try
            {
                // Quantity, price, ST, ICMS and IPI rates are reset first, so values from the
                // previous product are never carried into a new one.
                txtQtde.Text = "0";
                txtVlrUnit.Text = "0";
                txtSt.Text = "";
                txtIcms.Text = "0";
                txtIpi.Text = "0";

                if (txtEstCod.Text != "")
                {
                    double volume = 0;

                    // RALVENIA: a 13-character code splits into a 5-digit product code (positions
                    // 1-5) and a weight, with the whole part from 7-8 and the fraction from 9-11.
                    // "2012340012345" gives code 01234 and weight 01,234.
                    if(objEmpresa.emp_emissor == "RALVENIA" && txtEstCod.Text.Trim().Length == 13)
                    {
                        string codBarraInt = txtEstCod.Text.Trim();
                        string codInt = "";
                        string volumeInt = "";

                        codInt = codBarraInt.Substring(1, 5);

                        double pesoInt = Convert.ToDouble(codBarraInt.Substring(7, 2));
                        double centPesoInt = Convert.ToDouble(codBarraInt.Substring(9, 3));

                        volumeInt = pesoInt.ToString("00") + "," + centPesoInt.ToString("000");
                        
                        if(volumeInt == "00,001")
                        {
                            volumeInt = "1";
                        }

                        volume = Convert.ToDouble(volumeInt);

                        txtEstCod.Text = codInt.ToString();
                    }

                    // The lookup uses the code as it now stands, which for the barcode case above
                    // is the five-digit product code.
                    objEst = new NG_Est().buscaProd(txtEstCod.Text.Trim(), con);

                    if (objEst == null)
                    {
                        // MARINA and TELRIDEX fall back to a list search with a picker when the
                        // exact code is not found. Other companies clear the field.
                        if(objEmpresa.emp_emissor == "MARINA" || objEmpresa.emp_emissor == "TELRIDEX")
                        {
                            List<CL_Est> lista = new NG_Est().listar(txtEstCod.Text.Trim(), "1", "T", 0, 0,"est_cod","N", con);

                            if (lista != null && lista.Count > 0)
                            {
                                objEst = new CL_Est();

                                PESQUISAS.Frm_SelectPesqProdutos selecionaPesq = new PESQUISAS.Frm_SelectPesqProdutos(lista, txtEstCod.Text, objDalbetor, objEmpresa, con);

                                selecionaPesq.ShowDialog();

                                objEst = selecionaPesq.est;

                                // The picker sets est to null when nothing is chosen, leaving
                                // objEst null and the name field unchanged.
                                if (objEst != null)
                                {
                                    if (objEst.est_bloq == "I")
                                    {
                                        MessageBox.Show("Produto com movimentação bloqueada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        txtEstCod.Text = "";
                                    }
                                    else
                                    {
                                        txtEstNome.Text = objEst.est_nome;
                                        txtTributCompra.Text = objEst.est_trbent.ToString();
                                    }
                                }
                            }
                            else if (lista != null && lista.Count == 0)
                            {
                                MessageBox.Show("Não há códigos cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Erro ao listar os produtos", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        else
                        {
                            MessageBox.Show("Código não cadastrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtEstCod.Text = "";
                        }
                        

                    }
                    else if(objEst.est_bloq == "I")
                    {
                        MessageBox.Show("Produto com movimentação bloqueada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtEstCod.Text = "";
                        objEst = null;
                    }
                    else
                    {
                        txtEstNome.Text = objEst.est_nome;
                        txtTributCompra.Text = objEst.est_trbent.ToString();
                    }
                }
                else
                {
                    // Clearing objEst makes btnConfirma_Click refuse a line until a product is
                    // chosen again.
                    objEst = null;
                    txtEstCod.Text = "";
                    btnFinalizar.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the product search and copies the chosen code into txtEstCod, leaving the full
        /// load to txtEstCod_Leave.
        /// </summary>
        private void btnPesqProd_Click(object sender, EventArgs e)
        {
            try
            {
                PESQUISAS.Frm_PesqProdutos pesqProd = new PESQUISAS.Frm_PesqProdutos();

                pesqProd.ShowDialog(con);

                objEst = pesqProd.est;

                if (objEst != null)
                {
                    txtEstCod.Text = objEst.est_cod.ToString();
                    txtEstCod.Focus();
                    // objEst is cleared on purpose so the product is resolved and its block flag
                    // checked again when focus leaves txtEstCod.
                    objEst = null;
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks that a positive quantity is whole when the product forbids fractions, then moves
        /// on to the unit price. Zero, negatives or no product loaded skip the check.
        /// </summary>
        private void txtQtde_Leave(object sender, EventArgs e)
        {
            try
            {
                double qtde = Convert.ToDouble(txtQtde.Text);

                if (qtde > 0)
                {
                    double qtde1 = Convert.ToDouble(txtQtde.Text);
                    // Convert.ToInt32 rounds to the nearest integer, so the difference is zero
                    // only for whole numbers: 3 passes, 2,5 rounds to 2 and is rejected.
                    int qtde2 = Convert.ToInt32(qtde1);

                    if (objEst != null)
                    {
                        // Fractions are allowed when est_qfraci is "S", empty or null; only "N"
                        // enforces whole quantities.
                        if ((objEst.est_qfraci == "N" && qtde2 - qtde1 == 0)  || objEst.est_qfraci == "S" ||
                            objEst.est_qfraci == "" || objEst.est_qfraci == null)
                        {
                            txtVlrUnit.Focus();
                        }
                        else
                        {
                            MessageBox.Show("Produto não pode ser vendido fracionado", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            txtQtde.Text = "0";
                            txtQtde.Focus();
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the ICMS value from the typed base and rate, then re-costs the line.
        /// </summary>
        private void txtIcms_Leave(object sender, EventArgs e)
        {
            try
            {
                double baseIcms = Convert.ToDouble(txtBaseIcm.Text);
                double icms = Convert.ToDouble(txtIcms.Text) / 100;

                // The rate is a percentage: base 200 with rate 18 gives 200 × 0,18 = 36.
                txtVlrIcms.Text = ( baseIcms * icms ).ToString();
                
                calculaCusto();

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the ICMS handler, for IPI: base 150 with rate 10 gives 15, and the line is then
        /// re-costed.
        /// </summary>
        private void txtIpi_Leave(object sender, EventArgs e)
        {
            try
            {
                double baseIpi = Convert.ToDouble(txtBaseIpi.Text);
                double ipi = Convert.ToDouble(txtIpi.Text) / 100;


                txtValorIpi.Text = ( baseIpi * ipi ) .ToString();

                calculaCusto();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Price changes re-cost the line at once so the unit cost shown stays in step with the
        /// inputs.
        /// </summary>
        private void txtVlrUnit_Leave(object sender, EventArgs e)
        {
            calculaCusto();
        }
        /// <summary>
        /// Works out the unit cost of the current line and how much of the header freight and other
        /// expenses it carries, writing them to txtCusto, txtFreteItem and txtDesp. Every handler
        /// that changes a price, tax or discount calls it, and btnConfirma_Click later copies those
        /// three boxes into the line.
        /// </summary>
        private void calculaCusto()
        {
            try
            {
                // All values are parsed with the current culture, which matches the comma decimals
                // the fields start with.
                double qtde = Convert.ToDouble(txtQtde.Text);
                double vlrUnit = Convert.ToDouble(txtVlrUnit.Text);
                double ipi = Convert.ToDouble(txtValorIpi.Text);
                double st = Convert.ToDouble(txtValorST.Text);
                double frete = Convert.ToDouble(txtFrete.Text);
                double outrasDesp = Convert.ToDouble(txtOutrasDesp.Text);
                double vlDesc = Convert.ToDouble(txtVlDesc.Text);
                double totalNfe = Convert.ToDouble(txtTotalNfe.Text);
                double totItem = Convert.ToDouble(txtTotItem.Text);

                // Freight and other expenses are split in proportion to the line's gross value
                // within the header product total: freight 20 on a line of 10 × 5 = 50 in a total
                // of 200 gives 20 × 50 / 200 = 5. A zero total gives no share.
                double freteItem = totItem > 0 ? (frete * (qtde * vlrUnit)) / totItem : 0;
                double despItem = totItem > 0 ? (outrasDesp * (qtde * vlrUnit)) / totItem : 0;

                double icms = Convert.ToDouble(txtIcms.Text);
                
                // Continuing the example with other expenses 8 (share 2), discount 3, IPI value 4
                // and ST 0: 50 − 3 + 4 + 0 + 5 + 2 = 58 for the whole line.
                double custo = (qtde * vlrUnit) - vlDesc + ipi + st + freteItem + despItem;
                
                // For this emitter a tax parameter is looked up from the purchase tax code, the
                // company state and the supplier state; a missing parameter only shows a message
                // and the cost below is still written.
                if (objEmpresa.emp_emissor == "SAFARI")
                {
                    int trib =  Convert.ToInt32(txtTributCompra.Text.Replace(".", ""));

                    if(trib > 0 && icms > 0)
                    {
                        CL_Stribest objStrib = new NG_Stribest().buscaStribest(trib, objEmpresa.emp_est, objParticip.p_est, con);

                        if(objStrib != null)
                        {
                            double debCred1 = (objStrib.s_aliq - icms) * ((vlrUnit + (ipi / qtde)) / 100) + (vlrUnit + (ipi / qtde)) + (freteItem / qtde);
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar o parâmetro do ICMS", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }

                // The line total is divided by the quantity, so 58 over 10 units shows 5,8; a
                // quantity of 0 gives a non-numeric double result instead of an exception.
                txtCusto.Text = (custo / qtde).ToString();
                txtFreteItem.Text = freteItem.ToString();
                txtDesp.Text = despItem.ToString();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ST and IPI value edits re-cost the line the same way as price changes.
        /// </summary>
        private void txtValorST_Leave(object sender, EventArgs e)
        {
            calculaCusto();
        }

        private void txtValorIpi_Leave(object sender, EventArgs e)
        {
            calculaCusto();
        }

        private void txtVlDesc_Leave(object sender, EventArgs e)
        {
            calculaCusto();
        }

        /// <summary>
        /// Builds one CL_Movest from the supplier, the loaded product and the line fields,
        /// validates it, appends it to objListMovest and adds its amounts to the running totals.
        /// Every failed check shows its own message, so several can appear for one click, and
        /// nothing is added unless all pass.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                if (objParticip != null)
                {
                    if (objEst != null)
                    {
                        // passou collects the result of all the checks below so every problem is
                        // reported before the line is refused.
                        bool passou = true;

                        CL_Movest objMov = new CL_Movest();

                        objMov.est = objEst;
                        objMov.est_cod = objEst.est_cod;
                        objMov.est_codant = objMov.est_codant;
                        objMov.est_ngrupo = objEst.est_ngrupo;
                        objMov.est_nome = objEst.est_nome;
                        objMov.est_nome2 = objEst.est_nome2;
                        objMov.est_nome3 = objEst.est_nome3;
                        objMov.est_nome4 = objEst.est_nome4;
                        objMov.est_nsgrup = objEst.est_nsgrup;
                        objMov.est_tpprod = objEst.est_tpprod;
                        objMov.est_unid = objEst.est_unid;
                        objMov.mov_alicm = Convert.ToDouble(txtIcms.Text);
                        objMov.mov_alipi = Convert.ToDouble(txtIpi.Text);
                        // The general rate field is set to the same value as the ICMS rate.
                        objMov.mov_aliq = objMov.mov_alicm;
                        objMov.mov_base = Convert.ToDouble(txtBaseIcm.Text);
                        objMov.mov_basest = Convert.ToDouble(txtBaseST.Text);
                        objMov.mov_cfisc = objEst.est_cfisc;
                        objMov.mov_cgc = objParticip.p_cgc;
                        objMov.mov_cida = objParticip.p_cida;
                        objMov.mov_clnome = objParticip.p_nome;
                        objMov.mov_data = Convert.ToDateTime(txtDtEntrada.Text);
                        // Two timestamps are kept: mov_dthora as text in the current culture
                        // format and mov_movdig as a DateTime.
                        objMov.mov_dthora = DateTime.Now.ToString();
                        objMov.mov_ean = objEst.est_ean;
                        objMov.mov_eantri = objEst.est_eanTri;
                        objMov.mov_ende = objParticip.p_ende;
                        objMov.mov_fornec = objParticip.p_clicod;
                        objMov.mov_icmsub = Convert.ToDouble(txtValorST.Text);
                        objMov.mov_iest = objParticip.p_iest;
                        objMov.mov_imp = Convert.ToDouble(txtVlrIcms.Text);
                        objMov.mov_ipi = Convert.ToDouble(txtValorIpi.Text);
                        objMov.mov_moddoc = cmbModdoc.SelectedValue.ToString().Trim();
                        objMov.mov_movdig = DateTime.Now;
                        objMov.mov_mvesto = "S";
                        objMov.mov_nfisc = Convert.ToInt64(txtNf.Text.Replace(".", ""));
                        objMov.mov_ntoper = txtCfop.Text.Trim();
                        objMov.mov_origem = "0";
                        objMov.mov_qtdade = Convert.ToDouble(txtQtde.Text);
                        objMov.mov_serie = txtSerie.Text.Trim();
                        objMov.mov_strib = txtSt.Text.Trim();
                        objMov.mov_tipo = 1;
                        objMov.mov_dalbetor = objDalbetor.u_email;
                        objMov.mov_vldesc = Convert.ToDouble(txtVlDesc.Text);
                        objMov.mov_vbruto = Convert.ToDouble(txtVlrUnit.Text);
                        // Net unit value spreads the line discount over the quantity: price 5 with
                        // discount 3 on 10 units gives 5 − 0,3 = 4,7, rounded to four places.
                        objMov.mov_valor = Math.Round(objMov.mov_vbruto - (objMov.mov_vldesc / objMov.mov_qtdade), 4);
                        objMov.mov_acesso = Convert.ToDouble(txtDesp.Text);
                        objMov.mov_frete = Convert.ToDouble(txtFreteItem.Text);
                        // The cost from calculaCusto becomes the unit cost, and the line total
                        // below is quantity times that cost: 10 × 5,8 = 58.
                        objMov.mov_vcussd = Convert.ToDouble(txtCusto.Text);
                        objMov.mov_valor1 = Math.Round(objMov.mov_qtdade * objMov.mov_vcussd, 4);
                        // The part of the line total outside the ICMS base: 58 with base 50 gives
                        // 8.
                        objMov.mov_outra = Math.Round(objMov.mov_valor1 - objMov.mov_base, 4);

                        //INSERIR PIS E COFINS NO MOVIMENTO PELO CFISC
                        CL_Clasite objCl = new NG_Clasite().buscaClasite(objEst.est_cfisc, con);

                        // PIS and COFINS come from the fiscal class of the product; without that
                        // record the line is refused.
                        if(objCl != null)
                        {
                            objMov.mov_stpis = objCl.cf_cstpise;
                            objMov.mov_stcof = objCl.cf_cstpise;
                            objMov.mov_alpis = objCl.cf_aliqpis;
                            objMov.mov_alcof = objCl.cf_aliqcof;

                            // Both bases are the line total and each value is base × rate / 100:
                            // 58 at 1,65 gives 0,957. A zero PIS rate leaves all four at their
                            // defaults.
                            if(objMov.mov_alpis > 0)
                            {
                                objMov.mov_bcpis = objMov.mov_valor1;
                                objMov.mov_bccof = objMov.mov_valor1;
                                objMov.mov_vlcof = objMov.mov_bccof * (objMov.mov_alcof / 100);
                                objMov.mov_vlpis = objMov.mov_bcpis * (objMov.mov_alpis / 100);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar os dados da NCM", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            passou = false;
                        }

                        // The CFOP must be present and must not start with 5 or 6; Substring(0, 1)
                        // is safe because the empty case is handled first.
                        if (objMov.mov_ntoper == "")
                        {
                            MessageBox.Show("Preencher CFOP", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            passou = false;
                        }
                        else if (objMov.mov_ntoper.Substring(0, 1) == "5" || objMov.mov_ntoper.Substring(0, 1) == "6")
                        {
                            MessageBox.Show("Preenchido CFOP de saída", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            passou = false;
                        }
                        if (objMov.mov_strib == "")
                        {
                            MessageBox.Show("Preencher ST", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            passou = false;
                        }
                        if (objMov.mov_serie == "")
                        {
                            MessageBox.Show("Preencher Série", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            passou = false;
                        }
                        // "0" is what verificaChaveNFe sets for a key model it does not list.
                        if (objMov.mov_moddoc == "0")
                        {
                            MessageBox.Show("Preencher Modelo Documento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            passou = false;
                        }
                        if (objMov.mov_serie == "")
                        {
                            MessageBox.Show("Preencher Série do Documento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            passou = false;
                        }

                        // Only now is the line kept, so a refused line leaves the list, grid and
                        // totals untouched.
                        if (passou)
                        {
                            objListMovest.Add(objMov);

                            // The grid is unbound and rebound because a plain List does not notify
                            // it of additions.
                            gvMovest.DataSource = null;

                            gvMovest.DataSource = objListMovest;

                            // Line fields are reset for the next product; header fields and the
                            // supplier stay as they are.
                            objEst = null;
                            txtBaseIcm.Text = "0";
                            txtBaseIpi.Text = "0";
                            txtBaseST.Text = "0";
                            txtCfop.Text = "";
                            txtCusto.Text = "0";
                            txtDesp.Text = "0";
                            txtEstCod.Text = "";
                            txtEstNome.Text = "";
                            txtFreteItem.Text = "0";
                            txtIcms.Text = "0";
                            txtIpi.Text = "0";
                            txtQtde.Text = "0";
                            txtSt.Text = "";
                            txtTributCompra.Text = "0";
                            txtValorIpi.Text = "0";
                            txtValorST.Text = "0";
                            txtVlDesc.Text = "0";
                            txtVlrIcms.Text = "0";
                            txtVlrUnit.Text = "0";


                            txtEstCod.Focus();

                            // The running totals are read back from their boxes and written again
                            // as text, so each one is the sum of every confirmed line.
                            txtTotProd.Text = (Convert.ToDouble(txtTotProd.Text) + (objMov.mov_vbruto * objMov.mov_qtdade))
                                .ToString();

                            txtTotBaseIcm.Text = (Convert.ToDouble(txtTotBaseIcm.Text) + objMov.mov_base)
                                .ToString();

                            txtTotIcms.Text = (Convert.ToDouble(txtTotIcms.Text) + objMov.mov_imp)
                                .ToString();

                            txtTotIpi.Text = (Convert.ToDouble(txtTotIpi.Text) + objMov.mov_ipi)
                                .ToString();

                            txtTotIcmsst.Text = (Convert.ToDouble(txtTotIcmsst.Text) + objMov.mov_subtri)
                                .ToString();

                            txtTotDesc.Text = (Convert.ToDouble(txtTotDesc.Text) + objMov.mov_vldesc)
                                .ToString();

                            // Note total adds gross value minus discount plus freight, ST, IPI and
                            // expenses: 50 − 3 + 5 + 0 + 4 + 2 = 58 for the example line.
                            txtTotNota.Text = (Convert.ToDouble(txtTotNota.Text) + (objMov.mov_qtdade * objMov.mov_vbruto) -
                                objMov.mov_vldesc + objMov.mov_frete + objMov.mov_icmsub + objMov.mov_ipi + objMov.mov_acesso)
                                .ToString();

                            txtTotCusto.Text = (Convert.ToDouble(txtTotCusto.Text) + objMov.mov_valor1)
                                .ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Preencher Produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Preencher Fornecedor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtFreteItem_Leave(object sender, EventArgs e)
        {
            
        }

        private void txtDesp_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds up the confirmed lines into the note header, fills header and supplier data, builds
        /// stock cost updates, asks for the payable instalments and saves everything through
        /// NG_Movnf.gravaNF. The form closes only when the save returns "OK"; otherwise it stays
        /// open with the same lines.
        /// </summary>
        private void btnFinalizar_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Movnf objMovnf = new CL_Movnf();

                // With no lines nothing is built and only a warning is shown.
                if (objListMovest.Count > 0)
                {
                    foreach (CL_Movest x in objListMovest)
                    {
                        // Lines marked as ISSQN service go to the service base and service total,
                        // the others to the item total; each line's PIS and COFINS are rounded to
                        // two places before being added.
                        objMovnf.nf_baseicm = objMovnf.nf_baseicm + x.mov_base;
                        objMovnf.nf_baseiss = objMovnf.nf_baseiss + (x.mov_issqn == "S" ? x.mov_valor1 : 0);
                        // The gross weight is the product weight from the est object stored in the
                        // line times its quantity.
                        objMovnf.nf_bruto = objMovnf.nf_bruto + (x.est.est_peso * x.mov_qtdade);
                        objMovnf.nf_icmsub = objMovnf.nf_icmsub + (x.est.est_subtri == "S" ? x.mov_icmsub : 0);
                        objMovnf.nf_subtri = objMovnf.nf_subtri + x.mov_subtri;
                        objMovnf.nf_toticm = objMovnf.nf_toticm + x.mov_imp;
                        objMovnf.nf_totipi = objMovnf.nf_totipi + x.mov_ipi;
                        objMovnf.nf_totiten = objMovnf.nf_totiten + (x.mov_issqn == "S" ? 0 : x.mov_vbruto * x.mov_qtdade);
                        objMovnf.nf_totserv = objMovnf.nf_totserv + (x.mov_issqn == "S" ? x.mov_vbruto * x.mov_qtdade : 0);
                        // The note total is the sum of the cost-based line totals mov_valor1, not
                        // the value in txtTotNota.
                        objMovnf.nf_totnota = objMovnf.nf_totnota + x.mov_valor1;
                        objMovnf.nf_totpis = objMovnf.nf_totpis + Math.Round(x.mov_vlpis, 2);
                        objMovnf.nf_totcof = objMovnf.nf_totcof + Math.Round(x.mov_vlcof, 2);
                        objMovnf.nf_totdesc = objMovnf.nf_totdesc + x.mov_vldesc;
                        objMovnf.nf_totcom = objMovnf.nf_totcom + x.mov_comis;
                        objMovnf.nf_frete = objMovnf.nf_frete + x.mov_frete;
                        objMovnf.nf_acesso = objMovnf.nf_acesso + x.mov_acesso;
                    }

                    // Reads objParticip without a null check, so a supplier accepted earlier is
                    // needed here.
                    objMovnf.nf_cgc = objParticip.p_cgc;
                    objMovnf.nf_clicida = objParticip.p_cida;
                    objMovnf.nf_clicod = objParticip.p_clicod;
                    objMovnf.nf_clnome = objParticip.p_nome;
                    objMovnf.nf_data = Convert.ToDateTime(txtDtEntrada.Text);
                    objMovnf.nf_emissao = Convert.ToDateTime(txtEmis.Text);
                    objMovnf.nf_grupo = txtCfopNf.Text.Trim();
                    objMovnf.nf_iest = objParticip.p_iest;
                    objMovnf.nf_moddoc = cmbModdoc.SelectedValue.ToString();
                    objMovnf.nf_nota = Convert.ToInt64(txtNf.Text.Replace(".", ""));
                    objMovnf.nf_serie = txtSerie.Text.Trim();
                    objMovnf.nf_tipo = 1;
                    objMovnf.nf_usuario = objDalbetor.u_codigo;
                    objMovnf.nf_dalbetor = objDalbetor.u_email;
                    objMovnf.particip = objParticip;
                    // The key is saved as digits only, stripped the same way as in
                    // verificaChaveNFe.
                    objMovnf.nf_chavenf = txtChave.Text.Replace(".","").Replace(",", "").Replace("/", "").Replace("-", "").Trim();

                    // For this emitter a further dialog asks for a value stored in nf_guia before
                    // saving.
                    if (objEmpresa.emp_emissor == "SAFARI")
                    {
                        OUTROS.Frm_Guia guia = new OUTROS.Frm_Guia();

                        guia.ShowDialog();

                        objMovnf.nf_guia = guia.guia;
                    }

                    List<CL_Duppag> listDup = new List<CL_Duppag>();
                    string sqlCreEst = "";

                    bool passou = true;

                    // nf_tipo was set to 1 just above, so in this handler cost updates and the
                    // instalment dialog always run.
                    if (objMovnf.nf_tipo == 1)
                    {
                        // Keyed by product code, each entry holds {running stock, running average
                        // cost}, so several lines of one product build on each other.
                        Dictionary<string, double[]> saldos = new Dictionary<string, double[]>();

                        foreach(CL_Movest x in objListMovest)
                        {
                            // Stock and average are read fresh from the database, then carried
                            // between lines of the same product, not taken from the item. A
                            // product no longer found gets no cost update. This local hides the
                            // objEst field.
                            CL_Est objEst = new NG_Est().buscaProd(x.est_cod, con);

                            if(objEst != null)
                            {
                                double[] saldo;
                                if (!saldos.TryGetValue(x.est_cod ?? "", out saldo))
                                {
                                    saldo = new double[] { objEst.est_qtde, objEst.est_medio };
                                    saldos.Add(x.est_cod ?? "", saldo);
                                }

                                // Weighted average: stock 20 at 4 plus a line of 10 at 5,8 gives
                                // (58 + 80) / 30 = 4,6; a second line of 5 at 6 then gives (30 +
                                // 138) / 35 = 4,8.
                                double qtde = saldo[0] + x.mov_qtdade;
                                double custo = 0;

                                // When the new stock is exactly zero there is nothing to weigh, so
                                // the line's own unit cost becomes the average.
                                if(qtde != 0)
                                {
                                    custo = ((x.mov_qtdade * x.mov_vcussd) + (saldo[0] * saldo[1])) / qtde;
                                }
                                else
                                {
                                    custo = x.mov_vcussd;
                                }

                                saldo[0] = qtde;
                                saldo[1] = custo;

                                // One UPDATE per line is appended to a single batch; commas in the
                                // doubles are turned into dots for the SQL literal, quotes in the
                                // code are doubled, and the date is written in its default string
                                // form.
                                sqlCreEst = sqlCreEst + "UPDATE est SET est_ulten='" + x.mov_data + "', est_vulten=" + x.mov_vcussd.ToString().Replace(",", ".") +
                                    ", est_medio=" + custo.ToString().Replace(",", ".") + " WHERE est_cod='" + (x.est_cod ?? "").Replace("'", "''") + "' AND est_ngrupo=" + x.est_ngrupo + " AND est_nsgrup=" + x.est_nsgrup + ";";
                            }
                        }

                        // The instalment dialog receives the built header and returns the list of
                        // payables in its duplicatas property.
                        CADASTROS.IMPORTACAO.Cad_DuplPagar frmDup = new CADASTROS.IMPORTACAO.Cad_DuplPagar(objMovnf, null, objDalbetor, con);

                        frmDup.ShowDialog();

                        listDup = frmDup.duplicatas;

                        // A null list stops the save; the form stays open with all lines kept.
                        if (listDup == null)
                        {
                            MessageBox.Show("Não foi possível obter os dados das duplicatas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            passou = false;
                        }


                    }

                    if (passou)
                    {
                        // nf_locemis records which screen produced the note.
                        objMovnf.nf_locemis = "Cad_NFeEntrada";

                        // Header, lines, instalments and the stock UPDATE batch are passed
                        // together; any result other than "OK" is the error text shown below.
                        string msg = NG_Movnf.gravaNF(objMovnf, objListMovest, null, listDup, null, sqlCreEst, null, null, null, con);

                        if (msg == "OK")
                        {
                            Close();
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível gravar a nota, ERRO: " + msg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    

                }
                else
                {
                    MessageBox.Show("Não foram inseridos produtos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Double-clicking a row removes that line: its amounts are taken off every running total
        /// and the grid is rebound. Header rows (index −1) are ignored.
        /// </summary>
        private void gvMovest_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if(e.RowIndex >= 0)
                {
                    CL_Movest objMov = new CL_Movest();

                    // Grid row index and list index match because the grid is always bound
                    // straight to objListMovest.
                    objMov = objListMovest.ElementAt(e.RowIndex);

                    // Totals are reduced with the same formulas btnConfirma_Click used to raise
                    // them, here rounded to two places.
                    txtTotProd.Text = Math.Round(Convert.ToDouble(txtTotProd.Text) - (objMov.mov_vbruto * objMov.mov_qtdade), 2)
                                .ToString();

                    txtTotBaseIcm.Text = Math.Round(Convert.ToDouble(txtTotBaseIcm.Text) - objMov.mov_base, 2)
                        .ToString();

                    txtTotIcms.Text = Math.Round(Convert.ToDouble(txtTotIcms.Text) - objMov.mov_imp, 2)
                        .ToString();

                    txtTotIpi.Text = Math.Round(Convert.ToDouble(txtTotIpi.Text) - objMov.mov_ipi, 2)
                        .ToString();

                    txtTotIcmsst.Text = Math.Round(Convert.ToDouble(txtTotIcmsst.Text) - objMov.mov_subtri, 2)
                        .ToString();

                    txtTotDesc.Text = Math.Round(Convert.ToDouble(txtTotDesc.Text) - objMov.mov_vldesc, 2)
                        .ToString();

                    // The note total is reversed term by term: gross value out, discount back in,
                    // freight, ST, IPI and expenses out.
                    txtTotNota.Text = Math.Round(Convert.ToDouble(txtTotNota.Text) - (objMov.mov_qtdade * objMov.mov_vbruto) +
                        objMov.mov_vldesc - objMov.mov_frete - objMov.mov_icmsub - objMov.mov_ipi - objMov.mov_acesso, 2)
                        .ToString();

                    txtTotCusto.Text = Math.Round(Convert.ToDouble(txtTotCusto.Text) - objMov.mov_valor1, 2)
                        .ToString();


                    // The line leaves the list only after the totals are adjusted, since they read
                    // its amounts.
                    objListMovest.RemoveAt(e.RowIndex);

                    // Unbinding first makes the grid reload from the list, which does not notify
                    // it of removals.
                    gvMovest.DataSource = null;

                    gvMovest.DataSource = objListMovest;
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);

                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Re-checks the access key whenever the model changes, including changes made by
        /// verificaChaveNFe itself.
        /// </summary>
        private void cmbModdoc_SelectedValueChanged(object sender, EventArgs e)
        {
            verificaChaveNFe();
        }

        /// <summary>
        /// Shows the supplier's numeric code while editing so leaving without changes finds the
        /// same record by exact match.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            if (objParticip != null)
            {
                txtParticip.Text = objParticip.p_clicod.ToString();
            }
        }

        #region DADOS       

        /// <summary>
        /// The accepted supplier; null until txtParticip_Leave accepts one with p_fornec "S", and
        /// required by confirm and finalize.
        /// </summary>
        private CL_Particip objParticip;
        /// <summary>
        /// Company settings loaded once in the constructor; many handlers read it without a null
        /// check.
        /// </summary>
        private CL_Empresa objEmpresa;
        /// <summary>
        /// The product of the line being typed; set by txtEstCod_Leave and cleared after each
        /// confirmed line.
        /// </summary>
        private CL_Est objEst;
        /// <summary>
        /// The logged-in user passed to the constructor, whose u_email and u_codigo are written on
        /// saved lines and the note.
        /// </summary>
        private CL_Dalbetor objDalbetor;
        /// <summary>
        /// Confirmed lines in grid order; totals, removal and finalize all read it.
        /// </summary>
        private List<CL_Movest> objListMovest;
        /// <summary>
        /// Connection string passed unchanged to every data and logging call.
        /// </summary>
        private String con;

        #endregion
    }
}
