/*
 * Starts NF-e emission for the loaded order when its button is clicked. It derives a consumer flag
 * from the participant's p_consumid, asking the user when that is empty. It then passes the flag,
 * with fixed finali "N" and modelo "55", to verificaDadosNota. Any exception is logged through the
 * connection and shown.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO {
    public partial class emite_NFePedido : Form {
        private void btnNfe_Click(object sender, EventArgs e) {
            try {
                string finali = "N";
                string modelo = "55";
                string consumi = "";
                string dest_cpf = objParticip.p_consumid;
                // A set objParticipFaturar takes precedence over objParticip.
                if (objParticipFaturar != null) {
                    dest_cpf = objParticipFaturar.p_consumid;
                }
                if (dest_cpf == "") {
                    DialogResult result = MessageBox.Show("Nota para Consumidor Final?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes) {
                        consumi = "S";
                    } else {
                        consumi = "N";
                    }
                } else {
                    consumi = "N";
                    // "F" becomes "S"; any other non-empty value, such as "J", becomes "R".
                    if (dest_cpf == "F") {
                        consumi = "S";
                    } else {
                        consumi = "R";
                    }
                }
                verificaDadosNota(finali, modelo, consumi, notaNfe, numNotaNfe, txtSerie.Text.Trim(), ""); // NENHUM PQ AINDA NAO FOI GERADA NA SEFAZ
            } catch (Exception ex) {
                // The error is logged before the blocking message box.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
