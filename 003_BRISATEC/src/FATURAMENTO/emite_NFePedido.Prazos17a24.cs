/*
 * Fills in due dates and keeps installment amounts in step for installment rows 17 to 24 of the
 * invoice-issue form, and recomputes the order total after a grid edit. Each Leave handler derives
 * its row's due date from txtData plus the typed term in days. It calls recalculaDupl only when
 * that row's amount is still the literal "0,00". The grid handler rebuilds the shared totalPedido
 * field that the Leave handlers subtract the discount from, then writes txtTotal and calls
 * recalculaDupl. Every handler logs any exception through gravaErro with the form's connection and
 * also shows it in a message box.
 */
using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFePedido : Form
    {

        /// <summary>
        /// Runs when focus leaves the term box for installment 17; handlers 18 to 24 repeat the
        /// same steps on their own row's controls.
        /// </summary>
        private void txtPrazo17_Leave(object sender, EventArgs e)
        {
            try
            {
                // txtDesc is parsed first, so a discount text that does not convert to a number
                // throws here, before the due date is touched.
                double totalNota = totalPedido - Convert.ToDouble(txtDesc.Text);
                // Only the exact text "0" skips the row; an empty box reaches Convert.ToInt32
                // below, throws, and ends up in the catch block.
                if (txtPrazo17.Text != "0")
                {
                    // Dots are stripped before parsing, so a term typed as "1.200" is read as 1200
                    // days and added to the issue date in txtData.
                    txtDt17.Text = Convert.ToDateTime(txtData.Text).AddDays(Convert.ToInt32(txtPrazo17.Text.Replace(".", ""))).ToShortDateString();
                    // The exact-string test means an amount the user already entered is left
                    // alone; only a row still showing "0,00" triggers a redistribution.
                    if (txtValor17.Text == "0,00")
                    {
                        recalculaDupl();
                    }
                }
            }
            catch (Exception er)
            {

                // The full exception text is stored through the shared connection before the user
                // sees it, so the message box does not block the log write.
                NEGOCIO.NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same steps as installment 17, applied to term, date and amount boxes 18.
        /// </summary>
        private void txtPrazo18_Leave(object sender, EventArgs e)
        {
            try
            {
                double totalNota = totalPedido - Convert.ToDouble(txtDesc.Text);
                if (txtPrazo18.Text != "0")
                {
                    txtDt18.Text = Convert.ToDateTime(txtData.Text).AddDays(Convert.ToInt32(txtPrazo18.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor18.Text == "0,00")
                    {
                        recalculaDupl();
                    }
                }
            }
            catch (Exception er)
            {
                NEGOCIO.NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same steps as installment 17, for row 19.
        /// </summary>
        private void txtPrazo19_Leave(object sender, EventArgs e)
        {
            try
            {
                double totalNota = totalPedido - Convert.ToDouble(txtDesc.Text);
                if (txtPrazo19.Text != "0")
                {
                    txtDt19.Text = Convert.ToDateTime(txtData.Text).AddDays(Convert.ToInt32(txtPrazo19.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor19.Text == "0,00")
                    {
                        recalculaDupl();
                    }
                }
            }
            catch (Exception er)
            {
                NEGOCIO.NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same steps as installment 17, for row 20.
        /// </summary>
        private void txtPrazo20_Leave(object sender, EventArgs e)
        {
            try
            {
                double totalNota = totalPedido - Convert.ToDouble(txtDesc.Text);
                if (txtPrazo20.Text != "0")
                {
                    txtDt20.Text = Convert.ToDateTime(txtData.Text).AddDays(Convert.ToInt32(txtPrazo20.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor20.Text == "0,00")
                    {
                        recalculaDupl();
                    }
                }
            }
            catch (Exception er)
            {

                NEGOCIO.NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same steps as installment 17, for row 21.
        /// </summary>
        private void txtPrazo21_Leave(object sender, EventArgs e)
        {
            try
            {
                double totalNota = totalPedido - Convert.ToDouble(txtDesc.Text);
                if (txtPrazo21.Text != "0")
                {
                    txtDt21.Text = Convert.ToDateTime(txtData.Text).AddDays(Convert.ToInt32(txtPrazo21.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor21.Text == "0,00")
                    {
                        recalculaDupl();
                    }
                }
            }
            catch (Exception er)
            {
                NEGOCIO.NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same steps as installment 17, for row 22.
        /// </summary>
        private void txtPrazo22_Leave(object sender, EventArgs e)
        {
            try
            {
                double totalNota = totalPedido - Convert.ToDouble(txtDesc.Text);
                if (txtPrazo22.Text != "0")
                {
                    txtDt22.Text = Convert.ToDateTime(txtData.Text).AddDays(Convert.ToInt32(txtPrazo22.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor22.Text == "0,00")
                    {
                        recalculaDupl();
                    }
                }
            }
            catch (Exception er)
            {

                NEGOCIO.NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same steps as installment 17, for row 23.
        /// </summary>
        private void txtPrazo23_Leave(object sender, EventArgs e)
        {
            try
            {
                double totalNota = totalPedido - Convert.ToDouble(txtDesc.Text);
                if (txtPrazo23.Text != "0")
                {
                    txtDt23.Text = Convert.ToDateTime(txtData.Text).AddDays(Convert.ToInt32(txtPrazo23.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor23.Text == "0,00")
                    {
                        recalculaDupl();
                    }
                }
            }
            catch (Exception er)
            {

                NEGOCIO.NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same steps as installment 17, for row 24, the last row handled here.
        /// </summary>
        private void txtPrazo24_Leave(object sender, EventArgs e)
        {
            try
            {
                double totalNota = totalPedido - Convert.ToDouble(txtDesc.Text);
                if (txtPrazo24.Text != "0")
                {
                    txtDt24.Text = Convert.ToDateTime(txtData.Text).AddDays(Convert.ToInt32(txtPrazo24.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor24.Text == "0,00")
                    {
                        recalculaDupl();
                    }
                }
            }
            catch (Exception er)
            {

                NEGOCIO.NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Recomputes the order total from every item in objListPedidos after any grid cell edit,
        /// then refreshes the displayed total and the installments.
        /// </summary>
        private void gvPedidos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Committing first pushes the edited cell value into the bound item, so the loop
                // below reads the new quantity.
                gvPedidos.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // The total is rebuilt from zero on each edit rather than adjusted, so earlier
                // edits cannot accumulate twice.
                totalPedido = 0;
                foreach (CLASSE.CL_Pedidos ped in objListPedidos)
                {
                    // The quantity to invoice is capped at ordered minus received; for example,
                    // ordered 10, received 4 and typed 8 is reset to 6, with a warning.
                    if (ped.ped_qtpend > (ped.ped_qtdade - ped.ped_qtrec))
                    {
                        ped.ped_qtpend = ped.ped_qtdade - ped.ped_qtrec;
                        MessageBox.Show("Quantidade à faturar não poder ser maior que a quantidade pendente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // Items with nothing to invoice add nothing to the total and are not passed to
                    // the tax calculation.
                    if (ped.ped_qtpend > 0)
                    {
                        // The item total comes from calculaIcmsST, which receives the company,
                        // participant and payment-condition objects.
                        ped.ped_total = NEGOCIO.NG_Est.calculaIcmsST(ped, objEmpresa, objParticip, objCondic, con);
                        // The stored FCP-ST amount covers the full ordered quantity, so it is
                        // prorated; for example, 20.00 over 10 units with 6 pending gives 12.00.
                        double vFCPST = (ped.ped_vfcpst / ped.ped_qtdade) * ped.ped_qtpend;
                        totalPedido += ped.ped_total + vFCPST;
                    }
                }
                // The discount is subtracted only from the displayed total; totalPedido itself
                // stays gross.
                double desconto = Convert.ToDouble(txtDesc.Text);
                txtTotal.Text = (totalPedido - desconto).ToString();
                // Installments are redistributed against the new total after txtTotal has been
                // updated.
                recalculaDupl();
            }
            catch (Exception er)
            {
                // Same logging and message as the Leave handlers; totalPedido may hold a partial
                // sum if the loop failed partway.
                NEGOCIO.NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
