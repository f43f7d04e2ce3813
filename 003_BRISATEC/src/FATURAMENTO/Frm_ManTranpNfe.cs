/*
 * Loads the transport fields of the given CL_Movnf into the controls and, on confirm, writes every
 * control back into that same objMovnf before closing. Abandon closes without writing anything, so
 * the fields keep the values they came with. Leaving the carrier code box looks the participant up
 * and overwrites the name, tax id, state registration, address, city and UF boxes. The connection
 * string is passed through to that lookup and to the error log.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    // Transport data of a note before it is issued: carrier (looked up by code), freight mode,
    // vehicles, volumes, weights, freight and other expenses. Confirma writes them into objMovnf,
    // which the screens read back; Abandona leaves the note as it came.
    public partial class Frm_ManTranpNfe : Form
    {
        string con;
        public CL_Movnf objMovnf { get; private set; }

        public Frm_ManTranpNfe(string con, CL_Movnf objMovnf)
        {
            InitializeComponent();
            this.con = con;
            this.objMovnf = objMovnf;
            cmbTpFrete.Items.AddRange(new object[] { "0 - Emitente", "1 - Destinatário", "2 - Terceiros", "3 - Próprio por conta do remetente", "4 - Próprio por conta do destinatário", "9 - Sem frete" });
            // Matches on the mode followed by a space, so 1 picks only "1 - Destinatário" and 9
            // picks "9 - Sem frete" at index 5; a stored mode not in the list, such as 5, leaves
            // index 0 (Emitente).
            string modo = objMovnf.nf_tpfrete.ToString();
            cmbTpFrete.SelectedIndex = 0;
            for (int i = 0; i < cmbTpFrete.Items.Count; i++)
                if (cmbTpFrete.Items[i].ToString().StartsWith(modo + " ")) cmbTpFrete.SelectedIndex = i;
            // A code of 0 or less shows an empty box, which the leave handler skips and confirm
            // saves back as 0.
            txtTransp.Text = objMovnf.nf_trcod > 0 ? objMovnf.nf_trcod.ToString() : "";
            txtNomeTransp.Text = objMovnf.nf_transp;
            txtCgc.Text = objMovnf.nf_trcgc;
            txtIest.Text = objMovnf.nf_triest;
            txtEndereco.Text = objMovnf.nf_trend;
            txtCidade.Text = objMovnf.nf_trcida;
            txtUf.Text = objMovnf.nf_trest;
            txtPlaca1.Text = objMovnf.nf_placa1;
            txtPlaca2.Text = objMovnf.nf_placa2;
            txtPlaca3.Text = objMovnf.nf_placa3;
            txtUfVeiculo.Text = objMovnf.nf_trestv;
            txtRntc.Text = objMovnf.nf_rntc;
            txtQtdVol.Text = objMovnf.nf_qtdvol.ToString();
            txtEspecie.Text = objMovnf.nf_trespec;
            txtMarca.Text = objMovnf.nf_trmarca;
            txtNrVol.Text = objMovnf.nf_nrvol.ToString();
            txtPesoBruto.Text = objMovnf.nf_bruto.ToString();
            txtPesoLiq.Text = objMovnf.nf_liq.ToString();
            txtFrete.Text = objMovnf.nf_frete.ToString();
            txtAcesso.Text = objMovnf.nf_acesso.ToString();
        }

        private void txtTransp_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty or zero code does no lookup, so carrier details typed by hand are kept.
                if (txtTransp.Text.Trim() == "" || txtTransp.Text.Trim() == "0")
                    return;
                // Dots typed as separators are dropped first, so "1.234" is looked up as "1234".
                CL_Particip transp = new NG_Particip().buscaParticip(txtTransp.Text.Replace(".", "").Trim(), con);
                // On a miss the carrier boxes keep what they held and focus returns to the code.
                if (transp == null)
                {
                    MessageBox.Show("Transportador não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTransp.Focus();
                    return;
                }
                txtNomeTransp.Text = transp.p_nome;
                txtCgc.Text = transp.p_cgc;
                txtIest.Text = transp.p_iest;
                txtEndereco.Text = transp.p_ende;
                txtCidade.Text = transp.p_cida;
                txtUf.Text = transp.p_est;
            }
            catch (Exception ex)
            {
                // Boxes already filled before the failure stay filled.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Parses with the current culture and any number style; empty or unparsable text gives 0,
        /// and under a comma-decimal culture "1.234,50" gives 1234.5.
        /// </summary>
        static double numero(string s)
        {
            double v;
            return double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out v) ? v : 0;
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            int cod;
            // A code that is not a whole number after removing dots is saved as 0.
            objMovnf.nf_trcod = int.TryParse(txtTransp.Text.Replace(".", "").Trim(), out cod) ? cod : 0;
            // Every item begins with a single digit, so that first character is the mode: "4 -
            // Próprio por conta do destinatário" gives 4.
            objMovnf.nf_tpfrete = Convert.ToInt32(cmbTpFrete.Text.Substring(0, 1));
            objMovnf.nf_transp = txtNomeTransp.Text.Trim();
            objMovnf.nf_trcgc = txtCgc.Text.Trim();
            objMovnf.nf_triest = txtIest.Text.Trim();
            objMovnf.nf_trend = txtEndereco.Text.Trim();
            objMovnf.nf_trcida = txtCidade.Text.Trim();
            objMovnf.nf_trest = txtUf.Text.Trim();
            objMovnf.nf_placa1 = txtPlaca1.Text.Trim();
            objMovnf.nf_placa2 = txtPlaca2.Text.Trim();
            objMovnf.nf_placa3 = txtPlaca3.Text.Trim();
            objMovnf.nf_trestv = txtUfVeiculo.Text.Trim();
            objMovnf.nf_rntc = txtRntc.Text.Trim();
            objMovnf.nf_qtdvol = numero(txtQtdVol.Text);
            objMovnf.nf_trespec = txtEspecie.Text.Trim();
            objMovnf.nf_trmarca = txtMarca.Text.Trim();
            // The cast truncates, so 2.7 volumes becomes 2.
            objMovnf.nf_nrvol = (int)numero(txtNrVol.Text);
            objMovnf.nf_bruto = numero(txtPesoBruto.Text);
            objMovnf.nf_liq = numero(txtPesoLiq.Text);
            objMovnf.nf_frete = numero(txtFrete.Text);
            objMovnf.nf_acesso = numero(txtAcesso.Text);
            Close();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            // objMovnf is left exactly as the constructor read it.
            Close();
        }
    }
}
