/*
 * Event handlers of the transport invoice form that keep the installment fields, freight totals
 * and carrier data consistent as the user leaves each field. Leaving installment field 5 through
 * 10 recomputes the invoice balance and spreads what is left over the following installment
 * fields. The buttons refresh objMovnf from the screen through getDadosMovnf before validaNfe
 * runs. Leaving freight, insurance or accessory expenses reruns verificaDuplicata. Every handler
 * shares the form state objMovnf, objListMovest and con, and any exception is logged through
 * NG_Funcoes.gravaErro and shown to the user.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeTransp : Form
    {
        /// <summary>
        /// After installment 5 is left, spreads the unpaid balance over installments 6 to 12, using
        /// how many of 7 to 12 already hold a positive value.
        /// </summary>
        private void txtValor5_Leave(object sender, EventArgs e)
        {
            try
            {
                double vlrFrete = Convert.ToDouble(txtVlrFrete.Text);
                // The amount to be split is the note total plus freight, insurance and accessory
                // expenses, minus the down payment in txtEntrada.
                double vlrTotal = objMovnf.nf_totnota + vlrFrete + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text) - Convert.ToDouble(txtEntrada.Text);

                // Only installments 1 to 5 count as fixed here; whatever 6 to 12 hold now is
                // ignored and may be overwritten below.
                double val = Convert.ToDouble(txtValor1.Text);
                val += Convert.ToDouble(txtValor2.Text);
                val += Convert.ToDouble(txtValor3.Text);
                val += Convert.ToDouble(txtValor4.Text);
                val += Convert.ToDouble(txtValor5.Text);

                // The balance is rounded to cents before the sign test, so a leftover such as
                // 0.004 from double arithmetic counts as zero and changes nothing.
                vlrTotal = Math.Round(vlrTotal - val, 2);

                // With a zero or negative balance no field is touched, so installments 6 to 12
                // keep their old values even if they no longer add up.
                if (vlrTotal > 0)
                {
                    // With no later installment filled, the whole balance goes into installment 6
                    // alone.
                    txtValor6.Text = vlrTotal.ToString();

                    // Each block k checks a field that no earlier block has written, so it sees
                    // that field's value from before this handler ran. A later block overwrites
                    // what an earlier one wrote, so the highest positive field among 7 to 12 sets
                    // the divisor. Example: balance 100.00 with only installment 9 positive skips
                    // the blocks for 7 and 8, then gives 25 to each of 6, 7, 8 and 9, filling 7
                    // and 8 even though they were zero.
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor6.Text = (vlrTotal / 2).ToString();
                        txtValor7.Text = (vlrTotal / 2).ToString();
                        // somaCents receives the index and box of the last field in the split. The
                        // equal shares are written through plain ToString, so 100/3 appears as
                        // 33.333… in every field before that call.
                        somaCents(7, txtValor7);
                    }

                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor6.Text = (vlrTotal / 3).ToString();
                        txtValor7.Text = (vlrTotal / 3).ToString();
                        txtValor8.Text = (vlrTotal / 3).ToString();
                        somaCents(8, txtValor8);
                    }

                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor6.Text = (vlrTotal / 4).ToString();
                        txtValor7.Text = (vlrTotal / 4).ToString();
                        txtValor8.Text = (vlrTotal / 4).ToString();
                        txtValor9.Text = (vlrTotal / 4).ToString();
                        somaCents(9, txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor6.Text = (vlrTotal / 5).ToString();
                        txtValor7.Text = (vlrTotal / 5).ToString();
                        txtValor8.Text = (vlrTotal / 5).ToString();
                        txtValor9.Text = (vlrTotal / 5).ToString();
                        txtValor10.Text = (vlrTotal / 5).ToString();
                        somaCents(10, txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor6.Text = (vlrTotal / 6).ToString();
                        txtValor7.Text = (vlrTotal / 6).ToString();
                        txtValor8.Text = (vlrTotal / 6).ToString();
                        txtValor9.Text = (vlrTotal / 6).ToString();
                        txtValor10.Text = (vlrTotal / 6).ToString();
                        txtValor11.Text = (vlrTotal / 6).ToString();
                        somaCents(11, txtValor11);
                    }

                    // The widest case divides the balance across all seven fields from 6 to 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor6.Text = (vlrTotal / 7).ToString();
                        txtValor7.Text = (vlrTotal / 7).ToString();
                        txtValor8.Text = (vlrTotal / 7).ToString();
                        txtValor9.Text = (vlrTotal / 7).ToString();
                        txtValor10.Text = (vlrTotal / 7).ToString();
                        txtValor11.Text = (vlrTotal / 7).ToString();
                        txtValor12.Text = (vlrTotal / 7).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception erro)
            {
                // The error is written through the form's connection before the message box, so it
                // is recorded even if the user just closes the dialog.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same scheme shifted by one: installments 1 to 6 are fixed and the balance is spread over
        /// 7 to 12, with the highest positive field among 8 to 12 setting the divisor.
        /// </summary>
        private void txtValor6_Leave(object sender, EventArgs e)
        {
            try
            {
                double vlrFrete = Convert.ToDouble(txtVlrFrete.Text);
                double vlrTotal = objMovnf.nf_totnota + vlrFrete + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text) - Convert.ToDouble(txtEntrada.Text);

                double val = Convert.ToDouble(txtValor1.Text);
                val += Convert.ToDouble(txtValor2.Text);
                val += Convert.ToDouble(txtValor3.Text);
                val += Convert.ToDouble(txtValor4.Text);
                val += Convert.ToDouble(txtValor5.Text);
                // Including installment 6 in the sum is what makes the value just typed there
                // count as fixed.
                val += Convert.ToDouble(txtValor6.Text);
                vlrTotal = Math.Round(vlrTotal - val, 2);

                if (vlrTotal > 0)
                {
                    // Example: total 1000.00 with installments 1 to 6 summing 700.00 leaves
                    // 300.00, which goes to installment 7 when 8 to 12 are all zero.
                    txtValor7.Text = vlrTotal.ToString();

                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor7.Text = (vlrTotal / 2).ToString();
                        txtValor8.Text = (vlrTotal / 2).ToString();
                        somaCents(8, txtValor8);
                    }

                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor7.Text = (vlrTotal / 3).ToString();
                        txtValor8.Text = (vlrTotal / 3).ToString();
                        txtValor9.Text = (vlrTotal / 3).ToString();
                        somaCents(9, txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor7.Text = (vlrTotal / 4).ToString();
                        txtValor8.Text = (vlrTotal / 4).ToString();
                        txtValor9.Text = (vlrTotal / 4).ToString();
                        txtValor10.Text = (vlrTotal / 4).ToString();
                        somaCents(10, txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor7.Text = (vlrTotal / 5).ToString();
                        txtValor8.Text = (vlrTotal / 5).ToString();
                        txtValor9.Text = (vlrTotal / 5).ToString();
                        txtValor10.Text = (vlrTotal / 5).ToString();
                        txtValor11.Text = (vlrTotal / 5).ToString();
                        somaCents(11, txtValor11);
                    }

                    // If installment 12 is positive, the balance is divided by six over 7 to 12 no
                    // matter which fields in between were filled.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor7.Text = (vlrTotal / 6).ToString();
                        txtValor8.Text = (vlrTotal / 6).ToString();
                        txtValor9.Text = (vlrTotal / 6).ToString();
                        txtValor10.Text = (vlrTotal / 6).ToString();
                        txtValor11.Text = (vlrTotal / 6).ToString();
                        txtValor12.Text = (vlrTotal / 6).ToString();
                        somaCents(12, txtValor12);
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
        /// Installments 1 to 7 are fixed and the balance is spread over 8 to 12; the divisor runs
        /// from 2 to 5 depending on the highest positive field among 9 to 12.
        /// </summary>
        private void txtValor7_Leave(object sender, EventArgs e)
        {
            try
            {
                double vlrFrete = Convert.ToDouble(txtVlrFrete.Text);
                double vlrTotal = objMovnf.nf_totnota + vlrFrete + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text) - Convert.ToDouble(txtEntrada.Text);

                double val = Convert.ToDouble(txtValor1.Text);
                val += Convert.ToDouble(txtValor2.Text);
                val += Convert.ToDouble(txtValor3.Text);
                val += Convert.ToDouble(txtValor4.Text);
                val += Convert.ToDouble(txtValor5.Text);
                val += Convert.ToDouble(txtValor6.Text);
                val += Convert.ToDouble(txtValor7.Text);
                vlrTotal = Math.Round(vlrTotal - val, 2);

                if (vlrTotal > 0)
                {
                    // With 9 to 12 at zero, installment 8 takes the full rounded balance.
                    txtValor8.Text = vlrTotal.ToString();

                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor8.Text = (vlrTotal / 2).ToString();
                        txtValor9.Text = (vlrTotal / 2).ToString();
                        somaCents(9, txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor8.Text = (vlrTotal / 3).ToString();
                        txtValor9.Text = (vlrTotal / 3).ToString();
                        txtValor10.Text = (vlrTotal / 3).ToString();
                        somaCents(10, txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor8.Text = (vlrTotal / 4).ToString();
                        txtValor9.Text = (vlrTotal / 4).ToString();
                        txtValor10.Text = (vlrTotal / 4).ToString();
                        txtValor11.Text = (vlrTotal / 4).ToString();
                        somaCents(11, txtValor11);
                    }

                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor8.Text = (vlrTotal / 5).ToString();
                        txtValor9.Text = (vlrTotal / 5).ToString();
                        txtValor10.Text = (vlrTotal / 5).ToString();
                        txtValor11.Text = (vlrTotal / 5).ToString();
                        txtValor12.Text = (vlrTotal / 5).ToString();
                        somaCents(12, txtValor12);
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
        /// Installments 1 to 8 are fixed and the balance is spread over 9 to 12, split by 2, 3 or 4
        /// when installment 10, 11 or 12 is the highest positive one.
        /// </summary>
        private void txtValor8_Leave(object sender, EventArgs e)
        {
            try
            {
                double vlrFrete = Convert.ToDouble(txtVlrFrete.Text);
                double vlrTotal = objMovnf.nf_totnota + vlrFrete + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text) - Convert.ToDouble(txtEntrada.Text);

                double val = Convert.ToDouble(txtValor1.Text);
                val += Convert.ToDouble(txtValor2.Text);
                val += Convert.ToDouble(txtValor3.Text);
                val += Convert.ToDouble(txtValor4.Text);
                val += Convert.ToDouble(txtValor5.Text);
                val += Convert.ToDouble(txtValor6.Text);
                val += Convert.ToDouble(txtValor7.Text);
                val += Convert.ToDouble(txtValor8.Text);
                vlrTotal = Math.Round(vlrTotal - val, 2);

                if (vlrTotal > 0)
                {
                    txtValor9.Text = vlrTotal.ToString();

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor9.Text = (vlrTotal / 2).ToString();
                        txtValor10.Text = (vlrTotal / 2).ToString();
                        somaCents(10, txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor9.Text = (vlrTotal / 3).ToString();
                        txtValor10.Text = (vlrTotal / 3).ToString();
                        txtValor11.Text = (vlrTotal / 3).ToString();
                        somaCents(11, txtValor11);
                    }

                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor9.Text = (vlrTotal / 4).ToString();
                        txtValor10.Text = (vlrTotal / 4).ToString();
                        txtValor11.Text = (vlrTotal / 4).ToString();
                        txtValor12.Text = (vlrTotal / 4).ToString();
                        somaCents(12, txtValor12);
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
        /// Installments 1 to 9 are fixed and the balance goes to 10, or is shared with 11 or 12
        /// when one of them already holds a positive value.
        /// </summary>
        private void txtValor9_Leave(object sender, EventArgs e)
        {
            try
            {
                double vlrFrete = Convert.ToDouble(txtVlrFrete.Text);
                double vlrTotal = objMovnf.nf_totnota + vlrFrete + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text) - Convert.ToDouble(txtEntrada.Text);

                double val = Convert.ToDouble(txtValor1.Text);
                val += Convert.ToDouble(txtValor2.Text);
                val += Convert.ToDouble(txtValor3.Text);
                val += Convert.ToDouble(txtValor4.Text);
                val += Convert.ToDouble(txtValor5.Text);
                val += Convert.ToDouble(txtValor6.Text);
                val += Convert.ToDouble(txtValor7.Text);
                val += Convert.ToDouble(txtValor8.Text);
                val += Convert.ToDouble(txtValor9.Text);
                vlrTotal = Math.Round(vlrTotal - val, 2);

                if (vlrTotal > 0)
                {
                    txtValor10.Text = vlrTotal.ToString();

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor10.Text = (vlrTotal / 2).ToString();
                        txtValor11.Text = (vlrTotal / 2).ToString();
                        somaCents(11, txtValor11);
                    }

                    // A positive installment 12 alone is enough to split three ways over 10, 11
                    // and 12, even when installment 11 was zero.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor10.Text = (vlrTotal / 3).ToString();
                        txtValor11.Text = (vlrTotal / 3).ToString();
                        txtValor12.Text = (vlrTotal / 3).ToString();
                        somaCents(12, txtValor12);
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
        /// Installments 1 to 10 are fixed and the balance goes to 11, or is halved between 11 and
        /// 12 when 12 already holds a positive value.
        /// </summary>
        private void txtValor10_Leave(object sender, EventArgs e)
        {
            try
            {
                double vlrFrete = Convert.ToDouble(txtVlrFrete.Text);
                double vlrTotal = objMovnf.nf_totnota + vlrFrete + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text) - Convert.ToDouble(txtEntrada.Text);

                double val = Convert.ToDouble(txtValor1.Text);
                val += Convert.ToDouble(txtValor2.Text);
                val += Convert.ToDouble(txtValor3.Text);
                val += Convert.ToDouble(txtValor4.Text);
                val += Convert.ToDouble(txtValor5.Text);
                val += Convert.ToDouble(txtValor6.Text);
                val += Convert.ToDouble(txtValor7.Text);
                val += Convert.ToDouble(txtValor8.Text);
                val += Convert.ToDouble(txtValor9.Text);
                val += Convert.ToDouble(txtValor10.Text);
                vlrTotal = Math.Round(vlrTotal - val, 2);

                if (vlrTotal > 0)
                {
                    txtValor11.Text = vlrTotal.ToString();

                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor11.Text = (vlrTotal / 2).ToString();
                        txtValor12.Text = (vlrTotal / 2).ToString();
                        // Example: balance 50.01 halves to 25.005 in both fields before somaCents
                        // runs on installment 12.
                        somaCents(12, txtValor12);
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
        /// Lets the user edit the note totals in a modal dialog and carries the result back into
        /// the form's note object. getDadosMovnf runs first so the dialog starts from what is on
        /// screen, and validaNfe runs last on the edited note. The `tela.movnf` object replaces
        /// objMovnf after the dialog closes, whatever button closed it. When c_modxml is "TI" or
        /// "DS", the new tax bases, rates and totals are copied onto the first item of
        /// objListMovest only. The break leaves the loop after one pass, and an empty list is left
        /// as it is.
        /// </summary>
        private void btnAlteraTotais_Click(object sender, EventArgs e)
        {
            try
            {
                getDadosMovnf();

                OUTROS.Frm_AlteraTotais tela = new OUTROS.Frm_AlteraTotais(con, objMovnf);
                tela.ShowDialog();
                objMovnf = tela.movnf;

                if(objMovnf.condic.c_modxml == "TI" || objMovnf.condic.c_modxml == "DS")
                {
                    foreach(CL_Movest objMovest in objListMovest)
                    {
                        objMovest.mov_acesso = objMovnf.nf_acesso;
                        objMovest.mov_alicm = objMovnf.nf_aliq;
                        objMovest.mov_base = objMovnf.nf_baseicm;
                        objMovest.mov_aliq = objMovnf.nf_aliq;
                        objMovest.mov_imp = objMovnf.nf_toticm;
                        objMovest.mov_icmsub = objMovnf.nf_icmsub;
                        objMovest.mov_subtri = objMovnf.nf_subtri;

                        objMovest.mov_ipi = objMovnf.nf_totipi;
                        objMovest.mov_valor1 = objMovnf.nf_totnota;
                        break;
                    }
                }
                validaNfe();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes objMovnf from the screen and validates the note, with no other step between
        /// the two calls.
        /// </summary>
        private void btnNfse_Click(object sender, EventArgs e)
        {
            try
            {
                getDadosMovnf();
                validaNfe();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A filled plate is checked against the states of the company and the participant. When
        /// they differ, the user only gets a warning and the plate is kept. When they match, focus
        /// moves to the plate's state field so txtUfVeic_Leave can enforce that field.
        /// </summary>
        private void txtPlaca1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPlaca1.Text.Trim() != "")
                {
                    if(objEmpresa.emp_est != objMovnf.particip.p_est)
                    {
                        MessageBox.Show("Participante fora do estado. Não deve ser preenchido dados da placa da transportadora", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        txtUfVeic.Focus();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNfce_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Asks whether a positive freight is taxable and stores the answer in freteTributado as
        /// "S" or "N". Each time the field is left with a positive value, the question is asked
        /// again and a new history row is written. A zero or negative freight skips the question
        /// and keeps the earlier answer.
        /// </summary>
        private void txtVlrFrete_Leave(object sender, EventArgs e)
        {
            try
            {
                double valor = Convert.ToDouble(txtVlrFrete.Text);
                if (valor > 0)
                {
                    DialogResult trib = MessageBox.Show("Frete tributável?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if(trib == DialogResult.Yes)
                    {
                        freteTributado = "S";
                    }
                    else
                    {
                        freteTributado = "N";
                    }

                    // The history row holds the short date, the user's e-mail and the chosen
                    // letter. Single quotes in the e-mail are doubled so the literal stays closed,
                    // and a null e-mail becomes an empty string.
                    string sql = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'NFeTransp, frete', '@h_usuario', 'Usuário clicou em " + freteTributado + "')";
                    sql = sql.Replace("@h_data", DateTime.Now.ToShortDateString());
                    sql = sql.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));
                    NG_Funcoes.att(sql, con);
                }
                // verificaDuplicata also runs when the freight is zero. It is skipped only when
                // the freight text fails to parse, because the exception jumps to the catch.
                verificaDuplicata();
            }
            catch(Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Insurance takes part in the balance that the installment handlers split, so leaving it
        /// reruns the same duplicate check as freight. Unlike freight, it has no try/catch of its
        /// own.
        /// </summary>
        private void txtVlrSeguro_Leave(object sender, EventArgs e)
        {
            verificaDuplicata();
        }

        private void txtDespAces_Leave(object sender, EventArgs e)
        {
            verificaDuplicata();
        }

        /// <summary>
        /// Validates the carrier's CPF or CNPJ and rewrites it in its punctuated form. Dots, dashes
        /// and slashes are removed first, so formatted and bare input are handled the same way.
        /// </summary>
        private void txtCgcTransp_Leave(object sender, EventArgs e)
        {
            try
            {
                string cgc = txtCgcTransp.Text.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                if (cgc != "")
                {
                    // An 11-digit value is treated as a CPF and a 14-digit value as a CNPJ. Any
                    // other length gets a warning but keeps focus where the user sent it, unlike
                    // the two invalid cases that pull focus back.
                    if (cgc.Length == 11)
                    {
                        if (NG_Funcoes.validaCPF(cgc))
                        {
                            // The value is formatted as an integer with a zero-padded mask, so
                            // leading zeros come back. Example: "01234567890" parses to 1234567890
                            // and is shown as "012.345.678-90".
                            txtCgcTransp.Text = Convert.ToUInt64(cgc).ToString(@"000\.000\.000\-00");
                        }
                        else
                        {
                            MessageBox.Show("Verifique o CPF", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtCgcTransp.Focus();
                        }
                    }
                    else if (cgc.Length == 14)
                    {
                        if (NG_Funcoes.validaCNPJ(cgc))
                        {
                            // Example: "11222333000181" is shown as "11.222.333/0001-81". A letter
                            // or space inside the digits makes ToUInt64 throw, and the catch
                            // reports it.
                            txtCgcTransp.Text = Convert.ToUInt64(cgc).ToString(@"00\.000\.000\/0000\-00");
                        }
                        else
                        {
                            MessageBox.Show("Verifique o CNPJ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtCgcTransp.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Verifique o CGC", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
        /// When a plate is filled but its state field was left empty, the user only gets a warning.
        /// Focus is not moved back and nothing is cleared.
        /// </summary>
        private void txtUfVeic_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPlaca1.Text.Trim() != "" && txtUfVeic.Text.Trim() == "")
                {
                    MessageBox.Show("Placa preenchida. Obrigatório informar a UF da placa", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
