/*
 * Shows an invoice's instalments in an editable two-column grid and turns the confirmed rows into
 * payable and receivable lists. The constructor fills the grid in stages, and each stage runs only
 * while the grid still has no data row. Every amount is shown with N2. btnOk_Click reads the rows
 * back through lerValor and checks their sum against nf_totnota. On success it sets both lists and
 * DialogResult.OK, which closes the modal form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    /// <summary>
    /// Instalments of an entry (payables) or exit (receivables) invoice. The grid opens with the
    /// instalments read from the NF-e (pairs of DVENC / VDUP texts), else those of the invoice's
    /// payment terms (c_cond1.. days after the issue date), else one instalment of the invoice
    /// total on the issue date; the user may edit, add or delete rows. OK fills duplicatas (CL_Duppag)
    /// and duplicatasrec (CL_Duprec) with the rows; cancelling leaves both null.
    /// </summary>
    public partial class Cad_DuplPagar : Form
    {
        /// <summary>
        /// Both lists are filled together in btnOk_Click. Position i of each list comes from grid
        /// row i, with dup_parc set to i + 1 and the same date and amount.
        /// </summary>
        public List<CL_Duppag> duplicatas { get; private set; }
        public List<CL_Duprec> duplicatasrec { get; private set; }

        readonly CL_Movnf objMovnf;
        readonly CL_Dalbetor objDalbetor;
        readonly string con;

        public Cad_DuplPagar(CL_Movnf objMovnf, List<CL_NFeText> objListDupl, CL_Dalbetor objDalbetor, string con)
        {
            InitializeComponent();
            this.objMovnf = objMovnf;
            this.objDalbetor = objDalbetor;
            this.con = con;
            Text = "Duplicatas da Nota " + objMovnf.nf_nota;
            lblTotal.Text = "Total da nota: " + objMovnf.nf_totnota.ToString("N2");

            DateTime data;
            if (objListDupl != null)
            {
                // The NF-e keeps each instalment as a due date followed by its amount.
                for (int i = 0; i + 1 < objListDupl.Count; i += 2)
                    if (objListDupl[i].campo == "DVENC" && objListDupl[i + 1].campo == "VDUP" && DateTime.TryParse(objListDupl[i].conteudo, out data))
                        gvDupl.Rows.Add(data.ToShortDateString(), lerValor(objListDupl[i + 1].conteudo).ToString("N2"));
            }
            // The grid lets the user add rows, so its empty new-row placeholder counts as one row.
            // A count of 1 or less therefore means no instalment was read from the NF-e.
            if (gvDupl.Rows.Count <= 1 && objMovnf.condic != null && objMovnf.condic.c_nparcela > 0)
            {
                int parcelas = Math.Min(objMovnf.condic.c_nparcela, 24);
                // Every instalment except the last gets the rounded share, and the last one
                // absorbs the rounding. Example: 100.00 in 3 instalments gives 33.33, 33.33 and
                // 100.00 - 66.66 = 33.34.
                double parcela = Math.Round(objMovnf.nf_totnota / parcelas, 2);
                for (int i = 1; i <= parcelas; i++)
                {
                    // Reads c_cond1, c_cond2 and so on by reflection. Each value is a number of
                    // days added to nf_emissao to give that instalment's due date.
                    int dias = Convert.ToInt32(typeof(CL_Condic).GetProperty("c_cond" + i).GetValue(objMovnf.condic));
                    double valor = i < parcelas ? parcela : Math.Round(objMovnf.nf_totnota - parcela * (parcelas - 1), 2);
                    gvDupl.Rows.Add(objMovnf.nf_emissao.AddDays(dias).ToShortDateString(), valor.ToString("N2"));
                }
            }
            if (gvDupl.Rows.Count <= 1)
                gvDupl.Rows.Add(objMovnf.nf_emissao.ToShortDateString(), objMovnf.nf_totnota.ToString("N2"));
        }

        /// <summary>
        /// Amounts come as "1234.56" from the XML or in the current culture; a comma marks the
        /// decimals when there is one.
        /// </summary>
        static double lerValor(string texto)
        {
            texto = (texto ?? "").Trim();
            // Example: "1.234,56" becomes "1234.56" and parses to 1234.56. "1234.56" has no comma
            // and is parsed as is. Text that still fails to parse yields 0.
            if (texto.Contains(",")) texto = texto.Replace(".", "").Replace(",", ".");
            double valor;
            return double.TryParse(texto, NumberStyles.Any, CultureInfo.InvariantCulture, out valor) ? valor : 0;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                var vctos = new List<DateTime>();
                var valores = new List<double>();
                foreach (DataGridViewRow row in gvDupl.Rows)
                {
                    // Skips the empty row the grid keeps for adding new entries.
                    if (row.IsNewRow) continue;
                    DateTime vcto;
                    string textoValor = Convert.ToString(row.Cells["valor"].Value);
                    // A row with an unparsable date or a blank amount stops the whole confirmation
                    // and leaves both lists unset. A non-numeric amount is not rejected here;
                    // lerValor turns it into 0.
                    if (!DateTime.TryParse(Convert.ToString(row.Cells["vcto"].Value), out vcto) || textoValor.Trim() == "")
                    {
                        MessageBox.Show("Informe vencimento e valor de todas as parcelas", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    vctos.Add(vcto);
                    valores.Add(lerValor(textoValor));
                }
                double soma = 0;
                foreach (double v in valores)
                    soma += v;
                // Both sides are rounded to cents, so floating-point remainders from sums such as
                // 33.33 + 33.33 + 33.34 do not trigger the question. A mismatch is accepted only
                // when the user answers Yes.
                if (Math.Round(soma, 2) != Math.Round(objMovnf.nf_totnota, 2)
                    && MessageBox.Show("Total das duplicatas (" + soma.ToString("N2") + ") difere do total da nota (" + objMovnf.nf_totnota.ToString("N2") + "). Confirma?",
                        "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // The title number is nf_dupl when it is set, otherwise the invoice number. All
                // instalments share it.
                long titulo = objMovnf.nf_dupl != 0 ? objMovnf.nf_dupl : objMovnf.nf_nota;
                string usuario = objDalbetor == null ? "" : objDalbetor.u_email;
                var pagar = new List<CL_Duppag>();
                var receber = new List<CL_Duprec>();
                for (int i = 0; i < vctos.Count; i++)
                {
                    pagar.Add(new CL_Duppag { dup_cod = titulo, dup_parc = i + 1, dup_codfor = objMovnf.nf_clicod, dup_nota = objMovnf.nf_nota,
                        dup_emis = objMovnf.nf_emissao.ToShortDateString(), dup_vcto = vctos[i].ToShortDateString(), dup_valor = valores[i],
                        dup_nota1 = objMovnf.nf_nota, dup_vlnt1 = objMovnf.nf_totnota, dup_dalbetor = usuario });
                    receber.Add(new CL_Duprec { dup_cod = titulo, dup_parc = i + 1, dup_codcli = objMovnf.nf_clicod, dup_nota = objMovnf.nf_nota,
                        dup_emis = objMovnf.nf_emissao, dup_vcto = vctos[i], dup_valor = valores[i], dup_vlnota = objMovnf.nf_totnota, dup_dalbetor = usuario });
                }
                duplicatas = pagar;
                duplicatasrec = receber;
                DialogResult = DialogResult.OK;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
