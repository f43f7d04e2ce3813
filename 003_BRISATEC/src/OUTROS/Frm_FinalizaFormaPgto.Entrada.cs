/*
 * Handles the down payment when a sale's payment is finalized, plus a service-status query.
 * Leaving the amount box shows or hides the method combo. Picking a method appends an entry to the
 * shared objListPgto, rebinds the grid and recomputes balance, total paid and change from
 * totalVenda and the discount and surcharge boxes. The emit button is enabled once payments cover
 * the total, and verificaTotal runs last. The status button writes a consStatServ XML and copies
 * it into an outgoing folder, then shows the reply that NG_Movnf returns.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace BRISATEC.OUTROS
{
    public partial class Frm_FinalizaFormaPgto : Form
    {
        #region EVENTOS
        private void txtEntrada_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(txtEntrada.Text) > 0)
                {
                    cmbEntrada.Visible = true;
                }
                else
                {
                    cmbEntrada.Visible = false;
                    // Resetting to 0 may raise SelectedIndexChanged, but its guard needs a visible
                    // combo and a non-zero value, so no entry is added.
                    cmbEntrada.SelectedValue = 0;
                }
            }
            catch (Exception erp)
            {
                NG_Funcoes.gravaErro(erp.ToString(), con);
                MessageBox.Show("ERRO: " + erp.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbEntrada_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // All three conditions must hold, so a hidden combo, a zero selection or a zero
                // entry amount changes nothing.
                if (Convert.ToInt32(cmbEntrada.SelectedValue) != 0 && cmbEntrada.Visible == true && Convert.ToDouble(txtEntrada.Text) > 0)
                {
                    double vlrDesconto = Convert.ToDouble(txtVlrDesc.Text);
                    double vlrAcrescimo = Convert.ToDouble(txtVlrAcres.Text);

                    double vlrTotalVenda = 0;
                    double totalForma = 0;

                    var objForma = new CL_FormaPgto();
                    var forma = new CL_FormaPgto();
                    // This assumes the combo items are in the same order as objListFormasPgto,
                    // because the selected index is used as a list position.
                    forma = objListFormasPgto.ElementAt(cmbEntrada.SelectedIndex);

                    objForma.f_vlrtot = Convert.ToDouble(txtEntrada.Text);

                    objForma.f_codigo = forma.f_codigo;
                    objForma.f_descri = forma.f_descri;
                    objForma.f_tipo = forma.f_tipo;
                    objForma.f_codsefaz = forma.f_codsefaz;
                    objForma.f_idfech = objFechamento != null ? objFechamento.f_id : 0;
                    objForma.f_ccusto = Convert.ToInt32(cmbCentro.SelectedValue);
                    objForma.f_cnpjpgto = forma.f_cnpjpgto;
                    objForma.f_tef = forma.f_tef;

                    // Code 90 is stored with zero value, and below it enables emission however
                    // much has been paid.
                    if (objForma.f_codigo == 90)
                    {
                        objForma.f_vlrtot = 0;
                    }
                    else if (objForma.f_codsefaz == 99)
                    {
                        // For SEFAZ code 99 a free-text description is kept, and blank text falls
                        // back to the fixed default.
                        if (txtDescricaoOutras.Text.Trim() == "")
                        {
                            objForma.f_cforma = "OUTRAS FORMAS DE PAGAMENTO";
                        }
                        else
                        {
                            objForma.f_cforma = txtDescricaoOutras.Text.Trim();
                        }
                    }
                    // Each selection appends a new entry rather than replacing one, and every
                    // entry counts in totalForma.
                    objListPgto.Add(objForma);

                    // Clearing DataSource first makes the grid rebind to the same list instance
                    // and show the new entry.
                    gvPgto.DataSource = null;
                    gvPgto.DataSource = objListPgto;

                    btn_confirma.Enabled = false;
                    gbPgto.Enabled = true;

                    foreach (CL_FormaPgto objPgto in objListPgto)
                    {
                        totalForma = totalForma + objPgto.f_vlrtot;
                    }

                    // For example, totalVenda 100 with surcharge 5 and discount 10 gives 95.
                    // Payments of 50 leave a balance of 45, while payments of 120 give balance 0
                    // and change 25.
                    vlrTotalVenda = Math.Round((totalVenda + vlrAcrescimo) - vlrDesconto, 2);

                    // The balance is clamped so it never shows a negative value.
                    if ((vlrTotalVenda - totalForma) >= 0)
                    {
                        if (vlrTotalVenda > 0)
                        {
                            txtSaldo.Text = (vlrTotalVenda - totalForma).ToString();
                        }
                        else
                        {
                            txtSaldo.Text = "0";
                        }
                    }
                    else
                    {
                        txtSaldo.Text = "0";
                    }

                    txtTotPgto.Text = totalForma.ToString();
                    if (objForma.f_codigo == 90 || totalForma >= vlrTotalVenda)
                    {
                        // Change is written only when payment exceeds the total, so otherwise the
                        // box keeps its earlier text.
                        if (totalForma > vlrTotalVenda)
                        {
                            txtTroco.Text = (totalForma - vlrTotalVenda).ToString();
                        }

                        btn_emite.Enabled = true;
                        btn_emite.Focus();
                    }

                    #region VALIDACAO AIRSOFT
                    // This runs after the enabling above, so for this emitter emission stays
                    // disabled even when payment is complete.
                    if (objEmpresa.emp_emissor == "AIRSOFT")
                    {
                        btn_emite.Enabled = false;
                    }
                    #endregion

                    verificaTotal();
                }
            }
            catch (Exception erp)
            {
                NG_Funcoes.gravaErro(erp.ToString(), con);
                MessageBox.Show("ERRO: " + erp.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtDuplicata_Leave(object sender, EventArgs e)
        {
            // Focus goes to the first term field for this emitter, and straight to emission
            // otherwise.
            if (objEmpresa.emp_emissor == "PEZINHO")
            {
                txtPrazo1.Focus();
            }
            else
            {
                btn_emite.Focus();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                txtValidando.Visible = true;
                txtValidar.Visible = true;
                pgbValidando.Visible = true;

                string strLocalXML = "";
                string strChave;

                txtValidar.Text = "Gerando XML";
                // The bar gains 10 per step, 30 in all, so it must start low enough not to pass
                // the bar's Maximum.
                pgbValidando.Value = pgbValidando.Value + 10;

                txtValidar.Text = "Realizando Consulta";
                pgbValidando.Value = pgbValidando.Value + 10;

                strLocalXML = objEmpresa.emp_pstnfe;
                // The "s" format gives a sortable timestamp, and stripping ':' and '-' leaves a
                // yyyyMMddTHHmmss string that names both files.
                strChave = String.Format("{0:s}", DateTime.Now);
                strChave = strChave.Replace(":", "").Replace("-", "");

                // With a null encoding the writer uses UTF-8, and the file goes into the "teste"
                // subfolder of emp_pstnfe.
                System.Xml.XmlTextWriter textWritter = new System.Xml.XmlTextWriter(strLocalXML + @"\teste\" + strChave + "-ped-sta.xml", null);
                textWritter.WriteStartDocument();
                textWritter.WriteStartElement("consStatServ");
                textWritter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                textWritter.WriteAttributeString("versao", "4.00");
                // In NF-e, tpAmb 1 is production and 2 is homologation, so "P" selects production.
                if (objEmpresa.emp_tipnfe == "P")
                {
                    textWritter.WriteElementString("tpAmb", "1");
                }
                else
                {
                    textWritter.WriteElementString("tpAmb", "2");
                }
                // The first two digits of the IBGE municipality code are the state code, and
                // Substring throws if emp_ibge is shorter than two characters.
                textWritter.WriteElementString("cUF", objEmpresa.emp_ibge.Substring(0, 2));
                textWritter.WriteElementString("xServ", "STATUS");
                textWritter.WriteEndElement();
                textWritter.Close();

                txtValidando.Text = "Aguardando Status";
                pgbValidando.Value = pgbValidando.Value + 10;

                // Copying into "envio" with overwrite hands the request on, and the same key is
                // then used to look up the reply.
                File.Copy(strLocalXML + @"\teste\" + strChave + "-ped-sta.xml", strLocalXML + @"\envio\" + strChave + "-ped-sta.xml", true);

                string buscaRetorno = NG_Movnf.buscaRetornoStatusServico(strLocalXML, strChave, objEmpresa.parametros.p_tempoesp, 0, con);

                MessageBox.Show(buscaRetorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Resetting to 0 lets the next click start the progress from zero again.
                pgbValidando.Value = 0;
                txtValidando.Visible = false;
                txtValidar.Visible = false;
                pgbValidando.Visible = false;
                pgbValidando.Visible = false;
            }
            catch (Exception erp)
            {
                NG_Funcoes.gravaErro(erp.ToString(), con);
                MessageBox.Show("ERRO: " + erp.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
