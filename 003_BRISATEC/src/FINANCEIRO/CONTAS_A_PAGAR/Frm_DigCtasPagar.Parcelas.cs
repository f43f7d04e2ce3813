/*
 * Builds the list of CL_Duppag records from the form's 24 rows of date, value, note and emission
 * boxes, and also clears the form, closes it and turns a day count into a date. confereDatasPgto
 * walks rows 1 to 24 in order. For each row with a full date and a positive value it asks
 * notasDatasBcoFornec for a new CL_Duppag filled from the header boxes, objParticip and
 * objDalbetor, then sets that row's own fields and appends it to the caller's list. Both builders
 * read objEmpresa, which preparaNovo reloads, and objParticip, which limparTxt sets to null, so
 * those objects must be set before records are built. Each try block logs through
 * NG_Funcoes.gravaErro and shows the exception in a message box, so the two builders return null
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;
using FontAwesome.Sharp;

namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    public partial class Frm_DigCtasPagar : Form
    {
        /// <summary>
        /// Reads rows 1 to 24 top to bottom and appends one CL_Duppag per accepted row to
        /// objListDuppag, returning that same list object. A row is accepted when its date box
        /// holds exactly 10 characters after trimming and its value box converts to a number above
        /// zero; other rows are skipped without a message. Rows may have gaps: dup_parc and
        /// dup_lclvct count accepted rows only, not row positions. On an exception it returns null,
        /// but items appended before the failure stay in the caller's list.
        /// </summary>
        private List<CL_Duppag> confereDatasPgto(List<CL_Duppag> objListDuppag)
        {
            // One try block covers all 24 rows, so a value box that does not convert, even on a
            // late row, ends the whole call in the catch.
            try
            {
                // Starts as null and is replaced by each notasDatasBcoFornec call; its incoming
                // value is never used.
                CL_Duppag objDuppag = null;
                // Stays 0 unless emp_intcon is "S"; while it is 0 the ternaries on the later rows
                // keep it 0, so every record gets dup_lclvct 0.
                int codLcvtoBco = 0;
                if (objEmpresa.emp_intcon == "S")
                {
                    // Read once per call, before any row is examined; a result of 0 or less makes
                    // every row after the first accepted one get 0.
                    codLcvtoBco = NG_Movim.buscaCodLclvcto(con);
                }
                // Dots are removed before parsing so a number shown with dot separators still
                // converts; an empty box throws FormatException and ends in the catch.
                int parcela = Convert.ToInt32(txtPrimeiraParcela.Text.Replace(".", ""));
                // limparTxt leaves "0" here; it is turned into 1 and written back so the form
                // shows the number actually used. Example: first parcela 3 with rows 1, 2 and 4
                // filled gives dup_parc 3, 4 and 5.
                if(parcela == 0)
                {
                    txtPrimeiraParcela.Text = "1";
                    parcela = 1;
                }

                // 1ª PARCELA
                if (txtDt1.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr1.Text) > 0)
                {
                    // notasDatasBcoFornec ignores the object passed in and returns a new one or
                    // null, so each list item is a separate instance and reassigning objDuppag on
                    // the next row leaves the record already added unchanged.
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    // Null means the header data could not be read, and that method has already
                    // logged and shown the error. The row is then skipped and neither parcela nor
                    // codLcvtoBco advances; later accepted rows call it again with the same
                    // header, so the same error can show once per accepted row.
                    if (objDuppag != null)
                    {
                        // Assigned before the increment: this record takes the current number and
                        // the next accepted row gets one more.
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        // This row's own amount, parsed again from the box the condition already
                        // tested; the ten dup_vlnt values set by notasDatasBcoFornec are the same
                        // on every record of the call.
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr1.Text);
                        // Kept as the 10-character text the condition accepted, not parsed into a
                        // DateTime.
                        objDuppag.dup_vcto = txtDt1.Text;
                        objDuppag.dup_obs = txtObs1.Text.Trim();
                        // Row 1 is the only row that takes codLcvtoBco without raising it first.
                        objDuppag.dup_lclvct = codLcvtoBco;
                        // Slashes and spaces are removed before the test, so a box whose text is
                        // only those counts as blank; dup_emis then keeps txtEmissao, copied in by
                        // notasDatasBcoFornec, and only a typed date replaces it for this row.
                        if (txtEm1.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm1.Text;
                        }
                        // Appended as soon as it is filled, so the list grows in row order.
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 2ª PARCELA
                if (txtDt2.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr2.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr2.Text);
                        objDuppag.dup_vcto = txtDt2.Text;
                        objDuppag.dup_obs = txtObs2.Text.Trim();
                        // From row 2 on the counter is raised before use. Example with base 40:
                        // rows 1, 2 and 5 accepted give 40, 41 and 42; with row 1 blank and rows 2
                        // and 3 accepted they get 41 and 42, and 40 itself is not used.
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm2.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm2.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 3ª PARCELA
                if (txtDt3.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr3.Text) > 0)
                {
                    // Rows 3 to 24 repeat the row 2 steps with their own numbered boxes, so a
                    // change to one row's handling has to be made in each block.
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr3.Text);
                        objDuppag.dup_vcto = txtDt3.Text;
                        objDuppag.dup_obs = txtObs3.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm3.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm3.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 4ª PARCELA
                if (txtDt4.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr4.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr4.Text);
                        objDuppag.dup_vcto = txtDt4.Text;
                        objDuppag.dup_obs = txtObs4.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm4.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm4.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 5ª PARCELA
                if (txtDt5.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr5.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr5.Text);
                        objDuppag.dup_vcto = txtDt5.Text;
                        objDuppag.dup_obs = txtObs5.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm5.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm5.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 6ª PARCELA
                if (txtDt6.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr6.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr6.Text);
                        objDuppag.dup_vcto = txtDt6.Text;
                        objDuppag.dup_obs = txtObs6.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm6.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm6.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 7ª PARCELA
                if (txtDt7.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr7.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr7.Text);
                        objDuppag.dup_vcto = txtDt7.Text;
                        objDuppag.dup_obs = txtObs7.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm7.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm7.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 8ª PARCELA
                if (txtDt8.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr8.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr8.Text);
                        objDuppag.dup_vcto = txtDt8.Text;
                        objDuppag.dup_obs = txtObs8.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm8.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm8.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                //9ª PARCELA
                if (txtDt9.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr9.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr9.Text);
                        objDuppag.dup_vcto = txtDt9.Text;
                        objDuppag.dup_obs = txtObs9.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm9.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm9.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 10ª PARCELA
                if (txtDt10.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr10.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr10.Text);
                        objDuppag.dup_vcto = txtDt10.Text;
                        objDuppag.dup_obs = txtObs10.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm10.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm10.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 11ª PARCELA
                if (txtDt11.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr11.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr11.Text);
                        objDuppag.dup_vcto = txtDt11.Text;
                        objDuppag.dup_obs = txtObs11.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm11.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm11.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 12ª PARCELA
                if (txtDt12.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr12.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr12.Text);
                        objDuppag.dup_vcto = txtDt12.Text;
                        objDuppag.dup_obs = txtObs12.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm12.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm12.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 13ª PARCELA
                if (txtDt13.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr13.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr13.Text);
                        objDuppag.dup_vcto = txtDt13.Text;
                        objDuppag.dup_obs = txtObs13.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm13.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm13.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 14ª PARCELA
                if (txtDt14.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr14.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr14.Text);
                        objDuppag.dup_vcto = txtDt14.Text;
                        objDuppag.dup_obs = txtObs14.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm14.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm14.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 15ª PARCELA
                if (txtDt15.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr15.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr15.Text);
                        objDuppag.dup_vcto = txtDt15.Text;
                        objDuppag.dup_obs = txtObs15.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm15.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm15.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 16ª PARCELA
                if (txtDt16.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr16.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr16.Text);
                        objDuppag.dup_vcto = txtDt16.Text;
                        objDuppag.dup_obs = txtObs16.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm16.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm16.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 17ª PARCELA
                if (txtDt17.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr17.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr17.Text);
                        objDuppag.dup_vcto = txtDt17.Text;
                        objDuppag.dup_obs = txtObs17.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm17.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm17.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 18ª PARCELA
                if (txtDt18.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr18.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr18.Text);
                        objDuppag.dup_vcto = txtDt18.Text;
                        objDuppag.dup_obs = txtObs18.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm18.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm18.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 19ª PARCELA
                if (txtDt19.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr19.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr19.Text);
                        objDuppag.dup_vcto = txtDt19.Text;
                        objDuppag.dup_obs = txtObs19.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm19.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm19.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 20ª PARCELA
                if (txtDt20.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr20.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr20.Text);
                        objDuppag.dup_vcto = txtDt20.Text;
                        objDuppag.dup_obs = txtObs20.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm20.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm20.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 21ª Parcela
                if (txtDt21.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr21.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr21.Text);
                        objDuppag.dup_vcto = txtDt21.Text;
                        objDuppag.dup_obs = txtObs21.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm21.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm21.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 22ª PARCELA
                if (txtDt22.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr22.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr22.Text);
                        objDuppag.dup_vcto = txtDt22.Text;
                        objDuppag.dup_obs = txtObs22.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm22.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm22.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 23ª PARCELA
                if (txtDt23.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr23.Text) > 0)
                {
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr23.Text);
                        objDuppag.dup_vcto = txtDt23.Text;
                        objDuppag.dup_obs = txtObs23.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm23.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm23.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }
                // 24ª PARCELA
                if (txtDt24.Text.Trim().Length == 10 && Convert.ToDouble(txtVlr24.Text) > 0)
                {
                    // Row 24 is the last row read, so one call adds at most 24 records; with first
                    // parcela 1 and every row filled the highest dup_parc is 24.
                    objDuppag = notasDatasBcoFornec(objDuppag);
                    if (objDuppag != null)
                    {
                        objDuppag.dup_parc = parcela;
                        parcela++;
                        objDuppag.dup_valor = Convert.ToDouble(txtVlr24.Text);
                        objDuppag.dup_vcto = txtDt24.Text;
                        objDuppag.dup_obs = txtObs24.Text.Trim();
                        codLcvtoBco = codLcvtoBco > 0 ? codLcvtoBco + 1 : 0;
                        objDuppag.dup_lclvct = codLcvtoBco;
                        if (txtEm24.Text.Replace("/", "").Trim() != "")
                        {
                            objDuppag.dup_emis = txtEm24.Text;
                        }
                        objListDuppag.Add(objDuppag);
                    }
                }

                // The list returned is the one received, with the accepted rows appended; a form
                // with no accepted row returns it as it was passed, which the caller can tell
                // apart from the null of the failure path.
                return objListDuppag;
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, goes both to the log through con and to
                // the message box.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Creates the header part shared by every record of one confereDatasPgto call: dup_cod,
        /// txtCodBco, cmbCentro, the participant data, ten txtNota numbers with their txtValor
        /// amounts, objDalbetor data, txtAvisoVcto and cmbStatus. The argument is overwritten at
        /// once and never read. A null objEmpresa, objParticip or objDalbetor, or a box that does
        /// not convert, throws; the catch logs it, shows it and returns null.
        /// </summary>
        private CL_Duppag notasDatasBcoFornec(CL_Duppag objDuppag)
        {
            try
            {
                objDuppag = new CL_Duppag();
                objDuppag.dup_cod = Convert.ToInt32(txtTitulo.Text.Replace(".", ""));
                // txtTitulo holds "0" after limparTxt, and then the number comes from
                // objEmpresa.emp_duplpg; a typed number other than 0 is kept as it is.
                if(objDuppag.dup_cod == 0)
                {
                    objDuppag.dup_cod = objEmpresa.emp_duplpg;
                }
                // limparTxt sets txtCodBco to "0", so with nothing entered dup_bco is 0.
                objDuppag.dup_bco = Convert.ToInt32(txtCodBco.Text.Replace(".", ""));
                // Convert.ToInt32 returns 0 for a null SelectedValue, so a cmbCentro with no
                // selection gives 0 rather than an exception.
                objDuppag.dup_ccusto = Convert.ToInt32(cmbCentro.SelectedValue);
                // objParticip is null after limparTxt; until it is assigned again this line throws
                // and the method returns null.
                objDuppag.dup_codfor = objParticip.p_clicod;
                // Copied to every record; confereDatasPgto replaces it only for rows whose txtEm
                // box holds a date.
                objDuppag.dup_emis = txtEmissao.Text;
                // The ten txtNota boxes are parsed as Int64 after removing dots; limparTxt leaves
                // each at "0", so unused slots are stored as 0.
                objDuppag.dup_nota1 = Convert.ToInt64(txtNota1.Text.Replace(".", ""));
                objDuppag.dup_nota2 = Convert.ToInt64(txtNota2.Text.Replace(".", ""));
                objDuppag.dup_nota3 = Convert.ToInt64(txtNota3.Text.Replace(".", ""));
                objDuppag.dup_nota4 = Convert.ToInt64(txtNota4.Text.Replace(".", ""));
                objDuppag.dup_nota5 = Convert.ToInt64(txtNota5.Text.Replace(".", ""));
                objDuppag.dup_nota6 = Convert.ToInt64(txtNota6.Text.Replace(".", ""));
                objDuppag.dup_nota7 = Convert.ToInt64(txtNota7.Text.Replace(".", ""));
                objDuppag.dup_nota8 = Convert.ToInt64(txtNota8.Text.Replace(".", ""));
                objDuppag.dup_nota9 = Convert.ToInt64(txtNota9.Text.Replace(".", ""));
                objDuppag.dup_nota10 = Convert.ToInt64(txtNota10.Text.Replace(".", ""));
                objDuppag.dup_vlnt1 = Convert.ToDouble(txtValor1.Text);
                objDuppag.dup_vlnt2 = Convert.ToDouble(txtValor2.Text);
                objDuppag.dup_vlnt3 = Convert.ToDouble(txtValor3.Text);
                objDuppag.dup_vlnt4 = Convert.ToDouble(txtValor4.Text);
                objDuppag.dup_vlnt5 = Convert.ToDouble(txtValor5.Text);
                objDuppag.dup_vlnt6 = Convert.ToDouble(txtValor6.Text);
                objDuppag.dup_vlnt7 = Convert.ToDouble(txtValor7.Text);
                objDuppag.dup_vlnt8 = Convert.ToDouble(txtValor8.Text);
                objDuppag.dup_vlnt9 = Convert.ToDouble(txtValor9.Text);
                objDuppag.dup_vlnt10 = Convert.ToDouble(txtValor10.Text);
                // objDalbetor supplies both this field, from u_email, and dup_codigousuario, from
                // u_codigo.
                objDuppag.dup_dalbetor = objDalbetor.u_email;
                objDuppag.dup_cnpj = objParticip.p_cgc;
                objDuppag.dup_iest = objParticip.p_iest;
                objDuppag.dup_nome = objParticip.p_nome;
                // Trimmed text; limparTxt resets it to "N".
                objDuppag.dup_avisoagenda = txtAvisoVcto.Text.Trim();
                objDuppag.dup_codigousuario = objDalbetor.u_codigo;
                // Same null-to-0 conversion as cmbCentro above.
                objDuppag.dup_status = Convert.ToInt32(cmbStatus.SelectedValue);

                return objDuppag;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Discards the current entry through preparaNovo, which clears the boxes, drops
        /// objParticip and objConctb and reloads objEmpresa; ativaBtn(false) then runs after that
        /// reload.
        /// </summary>
        private void btnAbandona_Click(object sender, EventArgs e)
        {
            preparaNovo();
            ativaBtn(false);
        }
        /// <summary>
        /// Resets the form for a new entry: the boxes are cleared before objEmpresa is reloaded. A
        /// null objEmpresa closes the form, because both record builders read it and cannot fill
        /// dup_cod or the emp_intcon test without it.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                limparTxt();
                ativaBtn(false);
                objConctb = null;
                // Reloaded on each reset, so later saves read the current emp_intcon and
                // emp_duplpg values.
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    // The message is shown before Close, and return stops the method there.
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failure while clearing or loading leaves the form open, possibly part-cleared.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Puts each box in the state the record builders treat as empty: date, emission and text
        /// boxes get "" while number boxes get "0". "0" converts without error and fails the value
        /// above zero test, so a cleared row adds no record, and the header boxes at "0" parse
        /// cleanly.
        /// </summary>
        private void limparTxt()
        {
            try
            {
                // txtBco is cleared as text while txtCodBco, which notasDatasBcoFornec parses, is
                // set to "0".
                txtBco.Text = "";
                txtCodBco.Text = "0";
                txtDt1.Text = "";
                txtDt2.Text = "";
                txtDt3.Text = "";
                txtDt4.Text = "";
                txtDt5.Text = "";
                txtDt6.Text = "";
                txtDt7.Text = "";
                txtDt8.Text = "";
                txtDt9.Text = "";
                txtDt10.Text = "";
                txtDt11.Text = "";
                txtDt12.Text = "";
                txtDt13.Text = "";
                txtDt14.Text = "";
                txtDt15.Text = "";
                txtDt16.Text = "";
                txtDt17.Text = "";
                txtDt18.Text = "";
                txtDt19.Text = "";
                txtDt20.Text = "";
                txtDt21.Text = "";
                txtDt22.Text = "";
                txtDt23.Text = "";
                txtDt24.Text = "";
                txtEm1.Text = "";
                txtEm2.Text = "";
                txtEm3.Text = "";
                txtEm4.Text = "";
                txtEm5.Text = "";
                txtEm6.Text = "";
                txtEm7.Text = "";
                txtEm8.Text = "";
                txtEm9.Text = "";
                txtEm10.Text = "";
                txtEm11.Text = "";
                txtEm12.Text = "";
                txtEm13.Text = "";
                txtEm14.Text = "";
                txtEm15.Text = "";
                txtEm16.Text = "";
                txtEm17.Text = "";
                txtEm18.Text = "";
                txtEm19.Text = "";
                txtEm20.Text = "";
                txtEm21.Text = "";
                txtEm22.Text = "";
                txtEm23.Text = "";
                txtEm24.Text = "";
                txtEmissao.Text = "";
                txtEntrada.Text = "0";
                txtNomeFornec.Text = "";
                txtNota1.Text = "0";
                txtNota2.Text = "0";
                txtNota3.Text = "0";
                txtNota4.Text = "0";
                txtNota5.Text = "0";
                txtNota6.Text = "0";
                txtNota7.Text = "0";
                txtNota8.Text = "0";
                txtNota9.Text = "0";
                txtNota10.Text = "0";
                txtValorTotal.Text = "0";
                // At "0" conferePrazo leaves the paired date box alone, so a cleared prazo does
                // not put a date back into its txtDt box.
                txtPz1.Text = "0";
                txtPz2.Text = "0";
                txtPz3.Text = "0";
                txtPz4.Text = "0";
                txtPz5.Text = "0";
                txtPz6.Text = "0";
                txtPz7.Text = "0";
                txtPz8.Text = "0";
                txtPz9.Text = "0";
                txtPz10.Text = "0";
                txtPz11.Text = "0";
                txtPz12.Text = "0";
                txtPz13.Text = "0";
                txtPz14.Text = "0";
                txtPz15.Text = "0";
                txtPz16.Text = "0";
                txtPz17.Text = "0";
                txtPz18.Text = "0";
                txtPz19.Text = "0";
                txtPz20.Text = "0";
                txtPz21.Text = "0";
                txtPz22.Text = "0";
                txtPz23.Text = "0";
                txtPz24.Text = "0";
                // "0" makes notasDatasBcoFornec fall back to objEmpresa.emp_duplpg.
                txtTitulo.Text = "0";
                txtValor1.Text = "0";
                txtValor2.Text = "0";
                txtValor3.Text = "0";
                txtValor4.Text = "0";
                txtValor5.Text = "0";
                txtValor6.Text = "0";
                txtValor7.Text = "0";
                txtValor8.Text = "0";
                txtValor9.Text = "0";
                txtValor10.Text = "0";
                txtVlr1.Text = "0";
                txtVlr2.Text = "0";
                txtVlr3.Text = "0";
                txtVlr4.Text = "0";
                txtVlr5.Text = "0";
                txtVlr6.Text = "0";
                txtVlr7.Text = "0";
                txtVlr8.Text = "0";
                txtVlr9.Text = "0";
                txtVlr10.Text = "0";
                txtVlr11.Text = "0";
                txtVlr12.Text = "0";
                txtVlr13.Text = "0";
                txtVlr14.Text = "0";
                txtVlr15.Text = "0";
                txtVlr16.Text = "0";
                txtVlr17.Text = "0";
                txtVlr18.Text = "0";
                txtVlr19.Text = "0";
                txtVlr20.Text = "0";
                txtVlr21.Text = "0";
                txtVlr22.Text = "0";
                txtVlr23.Text = "0";
                txtVlr24.Text = "0";
                txtObs1.Text = "";
                txtObs2.Text = "";
                txtObs3.Text = "";
                txtObs4.Text = "";
                txtObs5.Text = "";
                txtObs6.Text = "";
                txtObs7.Text = "";
                txtObs8.Text = "";
                txtObs9.Text = "";
                txtObs10.Text = "";
                txtObs11.Text = "";
                txtObs12.Text = "";
                txtObs13.Text = "";
                txtObs14.Text = "";
                txtObs15.Text = "";
                txtObs16.Text = "";
                txtObs17.Text = "";
                txtObs18.Text = "";
                txtObs19.Text = "";
                txtObs20.Text = "";
                txtObs21.Text = "";
                txtObs22.Text = "";
                txtObs23.Text = "";
                txtObs24.Text = "";
                txtDiaFixo.Text = "0";
                txtPrazo.Text = "0";
                txtAvisoVcto.Text = "N";
                txtQtdeParcelas.Text = "0";
                // confereDatasPgto reads this "0" as 1 and writes "1" back.
                txtPrimeiraParcela.Text = "0";
                cmbCentro.SelectedValue = 0;
                cmbStatus.SelectedValue = 0;
                // Set last; notasDatasBcoFornec cannot build records until objParticip is assigned
                // again.
                objParticip = null;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Closes the form directly, without clearing the boxes or building records.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// When the focus leaves txtPz1, its day count is turned into the date in txtDt1;
        /// conferePrazo takes the prazo and date boxes as a pair, so one method serves any row.
        /// </summary>
        private void txtPz1_Leave(object sender, EventArgs e)
        {
            try
            {
                conferePrazo(txtPz1, txtDt1);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sets a date from a day count: the base is txtEmissao when it holds 10 characters after
        /// trimming, otherwise today, and the result is written to the paired date box as a short
        /// date in the current culture before recalculaPrazos runs. Example: prazo 30 with a
        /// 10-character txtEmissao gives that date plus 30 days. A prazo of "0" leaves the date box
        /// as it is, and a prazo that does not convert, such as an empty one, throws and is logged
        /// here.
        /// </summary>
        private void conferePrazo(NumericBox.NumericBox prazo, MaskedTextBox data)
        {
            try
            {
                // Only the exact text "0" skips; any other text goes on to the conversion below.
                if (prazo.Text != "0")
                {
                    // Dots are removed so a count shown with dot separators converts; a negative
                    // count would move the date backwards.
                    int nova_Data = Convert.ToInt32(prazo.Text.Replace(".", ""));
                    DateTime data_base;
                    if (txtEmissao.Text.Trim().Length == 10)
                    {
                        // Convert.ToDateTime uses the current culture, so the day and month order
                        // in txtEmissao must match it; an invalid 10-character date throws into
                        // the catch.
                        data_base = Convert.ToDateTime(txtEmissao.Text);
                    }
                    else
                    {
                        // DateTime.Now carries the time of day, but ToShortDateString below keeps
                        // only the date.
                        data_base = DateTime.Now;
                    }
                    data.Text = data_base.AddDays(nova_Data).ToShortDateString();
                    // Called only when a date was computed, after data.Text has been written.
                    recalculaPrazos();
                }
            }
            catch (Exception ex)
            {
                // The catch inside this method keeps the exception away from txtPz1_Leave, so the
                // caller's own catch sees only its own failures.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
