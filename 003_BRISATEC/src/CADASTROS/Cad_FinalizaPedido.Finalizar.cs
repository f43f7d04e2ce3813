/*
 * Validates and saves the order being closed on this form. When the instalment group is visible,
 * the click handler first checks that the instalment values on screen add up to totalPedido. It
 * then calls getDados to copy every screen field onto objPedido. The order goes to
 * encerraPedidoNinfa when objEmpresa.emp_emissor is "NINFA" and is otherwise written through
 * NG_Pedido.gravaPedido with con. The form sets finalizar and closes only after that step returns
 * without error; any failure shows a message and leaves the form open. inteiro and numero turn
 * blank text into zero for getDados and for the instalment check.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Closes the order: with instalments shown they must add up to the order total; the screen
        /// is copied back onto the order, which is saved (NINFA closes it with its receivables
        /// through encerraPedidoNinfa), and finaliza tells the caller "FINALIZAR".
        /// </summary>
        private void btnFinalizarPedido_Click(object sender, EventArgs e)
        {
            // Any exception from the instalment check, from the copy or from the save lands in the
            // catch below, so finalizar is not set and the form stays open.
            try
            {
                if (gbPrazo.Visible)
                {
                    double parcelas = 0;
                    // gbPrazo.Controls lists only the group's direct children, so a txtValor box
                    // nested inside another container within the group is not summed.
                    foreach (Control campo in gbPrazo.Controls)
                    {
                        if (campo.Name.StartsWith("txtValor"))
                            parcelas += numero(campo);
                    }
                    // Both sides are rounded to cents before comparing, so a double sum that lands
                    // a tiny fraction away from 100.00 still matches a total of 100. The check
                    // uses totalPedido alone, while getDados later stores totalPedido plus the
                    // entry value as p_total.
                    if (Math.Round(parcelas, 2) != Math.Round(totalPedido, 2))
                    {
                        MessageBox.Show("A soma das parcelas (" + parcelas.ToString("N2") + ") difere do total do pedido (" + totalPedido.ToString("N2") + ")", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Returning here skips getDados, so objPedido is left as it was and
                        // nothing is saved.
                        return;
                    }
                }
                // getDados must run before either save path, because both work from objPedido. A
                // conversion error inside it reaches the catch before anything is written.
                getDados();
                if (objEmpresa.emp_emissor == "NINFA")
                {
                    // No result is checked on this path. Only an exception stops the order from
                    // being marked as finalized.
                    encerraPedidoNinfa();
                }
                else
                {
                    // gravaPedido reports success by returning the text "OK". Any other string is
                    // shown to the user as the error text.
                    string gravou = NG_Pedido.gravaPedido(objPedido, null, "", con);
                    if (gravou != "OK")
                    {
                        MessageBox.Show("Não foi possível gravar o pedido. Erro: " + gravou, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // This is set only after the save has gone through. Every early return and the
                // catch leave it untouched.
                finalizar = "FINALIZAR";
                Close();
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack, is logged through con before the
                // same text is shown in the message box.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static int inteiro(Control campo)
        {
            // Blank or whitespace-only text gives 0. Otherwise every dot is removed before
            // Convert.ToInt32, so "1.234" becomes 1234, and any other non-numeric text throws into
            // the caller's catch.
            return campo.Text.Trim() == "" ? 0 : Convert.ToInt32(campo.Text.Replace(".", ""));
        }

        private static double numero(Control campo)
        {
            return campo.Text.Trim() == "" ? 0 : Convert.ToDouble(campo.Text);
        }

        /// <summary>
        /// Copies the screen onto the order, the reverse of setDados.
        /// </summary>
        private void getDados()
        {
            // Text fields are stored trimmed, and numeric ones go through inteiro or numero, so a
            // blank numeric box is stored as 0 instead of failing.
            objPedido.p_codtrans = inteiro(txtCodTransp);
            objPedido.p_transp = txtTransp.Text.Trim();
            objPedido.p_trcida = txtCida.Text.Trim();
            objPedido.p_ufveic = txtUfPlaca.Text.Trim();
            objPedido.p_trauf = txtUfTransp.Text.Trim();
            objPedido.p_placa1 = txtPlaca.Text.Trim();
            // Convert.ToInt32 on a null SelectedValue yields 0, so a combo with no selection
            // stores 0.
            objPedido.p_tpfret = Convert.ToInt32(cmbTipoFrete.SelectedValue);
            objPedido.p_entrad = numero(txtValorEntrada);
            objPedido.p_freteop = numero(txtFreteOp);
            objPedido.p_espec = txtEspecie.Text.Trim();
            objPedido.p_frete = numero(txtValorFrete);
            objPedido.p_seguro = numero(txtValorSeguro);
            objPedido.p_marca = txtMarca.Text.Trim();
            objPedido.p_desesp = numero(txtPDespAce);
            objPedido.p_desace = numero(txtValorDesp);
            objPedido.p_peso = numero(txtPesoBruto);
            objPedido.p_pesolq = numero(txtPesoLiq);
            objPedido.p_qtdvol = numero(txtQtdVol);
            objPedido.p_voltag = txtVoltagem.Text.Trim();
            // Dates and the departure time are kept as the trimmed text on screen. No date parsing
            // happens here.
            objPedido.p_dtsai = txtDataSaida.Text.Trim();
            objPedido.p_dtinst = txtDtInst.Text.Trim();
            objPedido.p_dtentr = txtDtEntrega.Text.Trim();
            objPedido.p_hora = txtHoraSaida.Text.Trim();
            objPedido.p_obped1 = txtObsPed1.Text.Trim();
            objPedido.p_obped2 = txtObsPed2.Text.Trim();
            objPedido.p_obsfn1 = txtObsFin1.Text.Trim();
            objPedido.p_obsfn2 = txtObsFin2.Text.Trim();
            objPedido.p_obs1 = txtObs1.Text.Trim();
            objPedido.p_obs2 = txtObs2.Text.Trim();
            objPedido.p_obs3 = txtObs3.Text.Trim();
            objPedido.p_obs4 = txtObs4.Text.Trim();
            objPedido.p_obs5 = txtObs5.Text.Trim();
            objPedido.p_redesp = inteiro(txtCodRedespacho);
            objPedido.p_rota = inteiro(txtrota);
            objPedido.p_idstatus = Convert.ToInt32(cmbStatus.SelectedValue);
            objPedido.p_lacre = txtLacre.Text.Trim();
            // The 24 instalment slots are copied in three parallel runs for prazo, value and date,
            // and index N in each run belongs to the same instalment.
            objPedido.p_pz1 = inteiro(txtPrazo1);
            objPedido.p_pz2 = inteiro(txtPrazo2);
            objPedido.p_pz3 = inteiro(txtPrazo3);
            objPedido.p_pz4 = inteiro(txtPrazo4);
            objPedido.p_pz5 = inteiro(txtPrazo5);
            objPedido.p_pz6 = inteiro(txtPrazo6);
            objPedido.p_pz7 = inteiro(txtPrazo7);
            objPedido.p_pz8 = inteiro(txtPrazo8);
            objPedido.p_pz9 = inteiro(txtPrazo9);
            objPedido.p_pz10 = inteiro(txtPrazo10);
            objPedido.p_pz11 = inteiro(txtPrazo11);
            objPedido.p_pz12 = inteiro(txtPrazo12);
            objPedido.p_pz13 = inteiro(txtPrazo13);
            objPedido.p_pz14 = inteiro(txtPrazo14);
            objPedido.p_pz15 = inteiro(txtPrazo15);
            objPedido.p_pz16 = inteiro(txtPrazo16);
            objPedido.p_pz17 = inteiro(txtPrazo17);
            objPedido.p_pz18 = inteiro(txtPrazo18);
            objPedido.p_pz19 = inteiro(txtPrazo19);
            objPedido.p_pz20 = inteiro(txtPrazo20);
            objPedido.p_pz21 = inteiro(txtPrazo21);
            objPedido.p_pz22 = inteiro(txtPrazo22);
            objPedido.p_pz23 = inteiro(txtPrazo23);
            objPedido.p_pz24 = inteiro(txtPrazo24);
            objPedido.p_vlr1 = numero(txtValor1);
            objPedido.p_vlr2 = numero(txtValor2);
            objPedido.p_vlr3 = numero(txtValor3);
            objPedido.p_vlr4 = numero(txtValor4);
            objPedido.p_vlr5 = numero(txtValor5);
            objPedido.p_vlr6 = numero(txtValor6);
            objPedido.p_vlr7 = numero(txtValor7);
            objPedido.p_vlr8 = numero(txtValor8);
            objPedido.p_vlr9 = numero(txtValor9);
            objPedido.p_vlr10 = numero(txtValor10);
            objPedido.p_vlr11 = numero(txtValor11);
            objPedido.p_vlr12 = numero(txtValor12);
            objPedido.p_vlr13 = numero(txtValor13);
            objPedido.p_vlr14 = numero(txtValor14);
            objPedido.p_vlr15 = numero(txtValor15);
            objPedido.p_vlr16 = numero(txtValor16);
            objPedido.p_vlr17 = numero(txtValor17);
            objPedido.p_vlr18 = numero(txtValor18);
            objPedido.p_vlr19 = numero(txtValor19);
            objPedido.p_vlr20 = numero(txtValor20);
            objPedido.p_vlr21 = numero(txtValor21);
            objPedido.p_vlr22 = numero(txtValor22);
            objPedido.p_vlr23 = numero(txtValor23);
            objPedido.p_vlr24 = numero(txtValor24);
            objPedido.p_dt1 = txtDt1.Text.Trim();
            objPedido.p_dt2 = txtDt2.Text.Trim();
            objPedido.p_dt3 = txtDt3.Text.Trim();
            objPedido.p_dt4 = txtDt4.Text.Trim();
            objPedido.p_dt5 = txtDt5.Text.Trim();
            objPedido.p_dt6 = txtDt6.Text.Trim();
            objPedido.p_dt7 = txtDt7.Text.Trim();
            objPedido.p_dt8 = txtDt8.Text.Trim();
            objPedido.p_dt9 = txtDt9.Text.Trim();
            objPedido.p_dt10 = txtDt10.Text.Trim();
            objPedido.p_dt11 = txtDt11.Text.Trim();
            objPedido.p_dt12 = txtDt12.Text.Trim();
            objPedido.p_dt13 = txtDt13.Text.Trim();
            objPedido.p_dt14 = txtDt14.Text.Trim();
            objPedido.p_dt15 = txtDt15.Text.Trim();
            objPedido.p_dt16 = txtDt16.Text.Trim();
            objPedido.p_dt17 = txtDt17.Text.Trim();
            objPedido.p_dt18 = txtDt18.Text.Trim();
            objPedido.p_dt19 = txtDt19.Text.Trim();
            objPedido.p_dt20 = txtDt20.Text.Trim();
            objPedido.p_dt21 = txtDt21.Text.Trim();
            objPedido.p_dt22 = txtDt22.Text.Trim();
            objPedido.p_dt23 = txtDt23.Text.Trim();
            objPedido.p_dt24 = txtDt24.Text.Trim();
            objPedido.p_codmot = inteiro(txtCodMotorista);
            objPedido.p_placa2 = txtPlacaMotorista.Text.Trim();
            objPedido.p_nomeop = txtOperacao.Text.Trim();
            objPedido.p_precofil = txtPrecoIntegra.Text.Trim();
            objPedido.p_acres1 = numero(txtAcres1);
            objPedido.p_acres2 = numero(txtAcres2);
            objPedido.p_acres3 = numero(txtAcres3);
            objPedido.p_acres4 = numero(txtAcres4);
            objPedido.p_desc1 = numero(txtDesc1);
            objPedido.p_desc2 = numero(txtDesc2);
            objPedido.p_desc3 = numero(txtDesc3);
            objPedido.p_desc4 = numero(txtDesc4);
            // Check boxes are stored as the strings "S" or "N".
            objPedido.p_bonif = ckbBonificacao.Checked ? "S" : "N";
            objPedido.p_promo = ckbPromocao.Checked ? "S" : "N";
            objPedido.p_showroom = ckbShowroom.Checked ? "S" : "N";
            // With nothing selected, the line is stored as an empty string and ToString is never
            // called on null.
            objPedido.p_lin1 = cmbEsclarecimentos.SelectedItem == null ? "" : cmbEsclarecimentos.SelectedItem.ToString();
            objPedido.p_clicpf = txtCgc.Text.Trim();
            objPedido.p_forhomol = inteiro(txtFornecHomol);
            objPedido.p_pedint = inteiro(txtPedInter);
            objPedido.p_vlrop = numero(txtVlrOp);
            // p_total adds the entry value back onto totalPedido: a totalPedido of 900 with an
            // entry of 100 gives a p_total of 1000. This line reads p_entrad, so it must stay
            // after the assignment that sets it.
            objPedido.p_total = totalPedido + objPedido.p_entrad;
        }
    }
}
