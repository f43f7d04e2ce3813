/*
 * Validates the receivable installments and the invoice number typed on the order-grouping invoice
 * form, then hands both to the invoicing step. verificaDadosNota reads up to 24 date/value text
 * box pairs and checks that their sum matches the order total. It asks the user to correct the
 * values or to authorize the difference through a password dialog. It then asks
 * NG_Movnf.liberaEmissao whether the invoice number may be used and builds the CL_Duprec list when
 * the payment condition generates installments. Only if every check leaves the release flag at "S"
 * does it call faturaPedido. It reads shared form state (objParticip, objCondic, objEmpresa,
 * objListPedido, objDalbetor, con) and does not modify it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using BRISATEC.OUTROS;
using ZXing.Aztec;
using NEGOCIO;
using CLASSE;
using BANCO;
using System.Net.Sockets;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Entry check before invoicing: the six parameters are passed unchanged to faturaPedido,
        /// except nota, which may be incremented by one. The method has three outcomes: it calls
        /// faturaPedido, it returns leaving the form open for correction, or it closes the form
        /// when the number cannot be released.
        /// </summary>
        private void verificaDadosNota(string modemissao, string moddoc, string consfinal, string notaEmpresa, int nota, string serie)
        {
            // Any exception is logged and shown by the catch below, including a FormatException
            // when a value box holds non-numeric text. No invoicing happens after an exception.
            try
            {
                // liberado decides whether faturaPedido runs at the end and starts out allowed.
                // libera gates the number check and the installment building. Whenever libera
                // stays "N", liberado has already been set to "N", so no invoice is issued in that
                // case.
                string liberado = "S";
                string libera = "N";
                double valorTotal = 0;
                // Stays null when no installments are built, for example when the payment
                // condition does not produce them. faturaPedido then receives null.
                List<CL_Duprec> listaDup = null;

                // Only the first two date boxes decide whether the sum check runs. Removing the
                // "/" separators means an empty masked field like "  /  /" counts as blank.
                if (txtDt1.Text.Replace("/", "").Trim() != "" || txtDt2.Text.Replace("/", "").Trim() != "")
                {
                    // All 24 value boxes are converted whenever the check runs, even for rows
                    // whose date is blank. Every box must therefore hold parseable numeric text,
                    // or the conversion throws into the catch.
                    valorTotal = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                    valorTotal += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                    valorTotal += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                    valorTotal += Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                    valorTotal += Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);
                    valorTotal += Convert.ToDouble(txtValor21.Text) + Convert.ToDouble(txtValor22.Text) + Convert.ToDouble(txtValor23.Text) + Convert.ToDouble(txtValor24.Text);

                    // Both sides are rounded to two decimals before the comparison, so tiny
                    // floating-point drift does not trigger the prompt. Example: 60 + 30 with
                    // zeros elsewhere gives 90 against a total of 100, which differs and prompts.
                    // 50 + 50 against 100 matches and sets libera to "S".
                    if (Math.Round(valorTotal, 2) != Math.Round(Convert.ToDouble(txtTotal.Text), 2))
                    {
                        DialogResult result = MessageBox.Show("Valor total das duplicatas é diferente do total da nota. Total Pedido: " + Convert.ToDouble(txtTotal.Text) + " - Total das duplicatas: " + Math.Round(valorTotal, 2) + "\nDeseja corrigir os valores?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            // Answering Yes puts focus back on the first value so the user can
                            // edit it. Both flags stay blocked, so nothing is issued on this call.
                            txtValor1.Focus();
                            liberado = "N";
                        }
                        else
                        {
                            // Answering No lets the difference through only after the password
                            // dialog succeeds. The dialog is modal, so its senha field is read
                            // only after it closes.
                            Frm_Senha obj = new Frm_Senha(con, "S", "N", "N", "S", "N");
                            obj.ShowDialog();

                            bool senha = obj.senha;

                            if (!senha)
                            {
                                System.Windows.Forms.MessageBox.Show("Não foi possível liberar as duplicatas", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                liberado = "N";
                            }
                            else
                            {
                                // With authorization, libera is opened and liberado keeps its
                                // initial "S", so the mismatched installments go through as typed.
                                libera = "S";
                            }

                        }

                    }
                    else
                    {
                        // The sum matches the order total, so the process continues.
                        libera = "S";
                    }
                }
                else
                {
                    // With neither of the first two dates filled, no sum check is done and the
                    // process goes straight to the number check.
                    libera = "S";
                }

                if (libera == "S")
                {
                    // Any answer other than the exact string "OK" is treated as a refusal, and its
                    // text is shown to the user as the reason.
                    String resultado = NG_Movnf.liberaEmissao(nota, serie, objParticip.p_clicod, 2, con);

                    if (resultado != "OK")
                    {
                        //Perguntar se deseja criar uma nova numeração
                        DialogResult result = MessageBox.Show(resultado + ".\nDeseja avançar um número de nota?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            // Only the local copy is advanced. The new number is used for the
                            // installments below and for faturaPedido, and a single step is
                            // offered.
                            nota++;

                            // The incremented number goes through the same check once more. A
                            // second refusal closes the form without issuing anything.
                            resultado = NG_Movnf.liberaEmissao(nota, serie, objParticip.p_clicod, 2, con);

                            if (resultado == "OK")
                            {
                                liberado = "S";
                            }
                            else
                            {
                                MessageBox.Show(resultado + ".\nAcertar númeração de notas antes de emitir novamente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.Close();
                                return;
                            }
                        }
                        else
                        {
                            // Declining to advance the number closes the form. The return makes
                            // sure nothing below runs on a closed form.
                            this.Close();
                            return;
                        }
                    }

                    // Installments are built only when the payment condition's c_dupl flag is "S".
                    // Otherwise listaDup stays null.
                    if (objCondic.c_dupl == "S")
                    {
                        long codRec = 0;
                        int ped = 0;
                        // The order total goes to every installment. Each installment's own amount
                        // comes from its value box.
                        double valorPedido = Convert.ToDouble(txtTotal.Text);

                        // The receivable code comes from emp_dupl when emp_tpdupl is "T".
                        // Otherwise it is the invoice number, including the +1 when the number was
                        // advanced above.
                        if (objEmpresa.emp_tpdupl == "T")
                        {
                            codRec = objEmpresa.emp_dupl;
                        }
                        else
                        {
                            codRec = nota;
                        }

                        // Takes the code of the first order in objListPedido and stops. If the
                        // list is empty, ped stays 0.
                        foreach (CL_Pedido item in objListPedido)
                        {
                            ped = item.p_cod;
                            break;
                        }

                        // The two observation fields are joined with one space. Example: "abc" and
                        // "def" give "abc def", then padded with spaces to 245 characters.
                        // PadRight does not shorten text that is already longer.
                        string obsDuprec = txtObs1.Text.Trim() + " " + txtObs2.Text.Trim();

                        obsDuprec = obsDuprec.PadRight(245, ' ');

                        // Salesperson and cost center come from the combo boxes' SelectedValue. A
                        // null selection converts to 0 rather than throwing.
                        int cod_vend = Convert.ToInt32(cmbVend.SelectedValue);

                        // Starts an empty list. Each criaDuprec call receives it and its return
                        // value replaces it, so installments accumulate across the 24 rows.
                        listaDup = new List<CL_Duprec>();

                        // Each row is added only when its date box is non-blank. The row's
                        // position (1 to 24) is passed as the installment number, so the numbers
                        // can skip when middle rows are left empty. Today's short date string is
                        // passed on every row.
                        if (txtDt1.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt1.Text, Convert.ToDouble(txtValor1.Text), codRec, nota, 1, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                                   cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt2.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt2.Text, Convert.ToDouble(txtValor2.Text), codRec, nota, 2, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt3.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt3.Text, Convert.ToDouble(txtValor3.Text), codRec, nota, 3, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt4.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt4.Text, Convert.ToDouble(txtValor4.Text), codRec, nota, 4, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt5.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt5.Text, Convert.ToDouble(txtValor5.Text), codRec, nota, 5, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt6.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt6.Text, Convert.ToDouble(txtValor6.Text), codRec, nota, 6, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt7.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt7.Text, Convert.ToDouble(txtValor7.Text), codRec, nota, 7, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt8.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt8.Text, Convert.ToDouble(txtValor8.Text), codRec, nota, 8, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt9.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt9.Text, Convert.ToDouble(txtValor9.Text), codRec, nota, 9, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt10.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt10.Text, Convert.ToDouble(txtValor10.Text), codRec, nota, 10, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt11.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt11.Text, Convert.ToDouble(txtValor11.Text), codRec, nota, 11, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt12.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt12.Text, Convert.ToDouble(txtValor12.Text), codRec, nota, 12, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt13.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt13.Text, Convert.ToDouble(txtValor13.Text), codRec, nota, 13, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt14.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt14.Text, Convert.ToDouble(txtValor14.Text), codRec, nota, 14, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt15.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt15.Text, Convert.ToDouble(txtValor15.Text), codRec, nota, 15, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt16.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt16.Text, Convert.ToDouble(txtValor16.Text), codRec, nota, 16, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt17.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt17.Text, Convert.ToDouble(txtValor17.Text), codRec, nota, 17, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt18.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt18.Text, Convert.ToDouble(txtValor18.Text), codRec, nota, 18, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt19.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt19.Text, Convert.ToDouble(txtValor19.Text), codRec, nota, 19, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt20.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt20.Text, Convert.ToDouble(txtValor20.Text), codRec, nota, 20, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt21.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt21.Text, Convert.ToDouble(txtValor21.Text), codRec, nota, 21, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt22.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt22.Text, Convert.ToDouble(txtValor22.Text), codRec, nota, 22, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt23.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt23.Text, Convert.ToDouble(txtValor23.Text), codRec, nota, 23, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        if (txtDt24.Text.Replace("/", "").Trim() != "")
                        {
                            listaDup = CL_Duprec.criaDuprec(listaDup, txtDt24.Text, Convert.ToDouble(txtValor24.Text), codRec, nota, 24, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, ped,
                                    cod_vend, valorPedido, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obsDuprec);
                        }

                        // For companies whose emp_cgc equals one of these four literal values,
                        // installments require a cost center. A 0 selection blocks issuing, but
                        // the list already built is simply not used.
                        if (objEmpresa.emp_cgc == "20.928.092/0001-81" || objEmpresa.emp_cgc == "20.928.092/0002-62" || objEmpresa.emp_cgc == "41.849.477/0001-23" || objEmpresa.emp_cgc == "48.223.991/0001-06")
                        {
                            if (Convert.ToInt32(cmbCentro.SelectedValue) == 0)
                            {
                                MessageBox.Show("Preencher centro de custo para notas com duplicatas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                liberado = "N";
                            }
                        }
                    }
                }

                // The same four emp_cgc values require an order status. This check runs whether or
                // not installments were built or the number check ran.
                if (objEmpresa.emp_cgc == "20.928.092/0001-81" || objEmpresa.emp_cgc == "20.928.092/0002-62" || objEmpresa.emp_cgc == "41.849.477/0001-23" || objEmpresa.emp_cgc == "48.223.991/0001-06")
                {
                    if (Convert.ToInt32(cmbStatus.SelectedValue) == 0)
                    {
                        MessageBox.Show("Preencher Status do Pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        liberado = "N";
                    }
                }

                // Reached with "S" only when no prompt, authorization, number, cost center or
                // status check blocked issuing.
                if (liberado == "S")
                {
                    // listaDup may be null here, and nota may be one higher than the value
                    // received.
                    faturaPedido(listaDup, moddoc, nota, serie, modemissao, consfinal, notaEmpresa);
                }

            }
            catch (Exception er)
            {
                // The full exception text is stored through the connection and also shown to the
                // user. The form stays open.
                NG_Funcoes.gravaErro(er.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + er.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
