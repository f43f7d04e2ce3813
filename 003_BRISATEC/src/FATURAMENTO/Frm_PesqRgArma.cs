/*
 * The caller must use the ShowDialog(clicod, tpprod, data, con) overload. It stores the sale date,
 * resets retorno and fetches the customer's registrations through NG_Arma. Only when at least one
 * comes back does it bind them and run the inherited modal ShowDialog. A double-clicked row is
 * then checked against that stored date before it becomes retorno.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    // The customer's registered firearms; the chosen registration comes back in retorno, or a
    // text starting with "ERRO" when the customer has none or the registration has expired by
    // the sale date (null when nothing is chosen).
    public partial class Frm_PesqRgArma : Form
    {
        List<CL_Arma> objListArma;
        DateTime data;
        public string retorno { get; private set; }

        public Frm_PesqRgArma()
        {
            InitializeComponent();
            gvArmas.AutoGenerateColumns = false;
        }

        public void ShowDialog(int clicod, string tpprod, DateTime data, string con)
        {
            this.data = data;
            // Reset here so that a value from an earlier call on the same instance does not carry
            // over into this one.
            retorno = null;
            try
            {
                objListArma = new NG_Arma().buscaArmas(clicod, "", "", con);
                // With no registrations the grid is never shown, and the caller gets the error
                // text at once.
                if (objListArma == null || objListArma.Count == 0)
                {
                    retorno = "ERRO: cliente sem arma registrada";
                    return;
                }
                gvArmas.DataSource = objListArma;
                ShowDialog();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // Errors from fetching the registrations or from the dialog itself end up as
                // "ERRO"-prefixed text, so callers only need to test the prefix.
                retorno = "ERRO: " + ex.Message;
            }
        }

        private void gvArmas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            CL_Arma arma = objListArma.ElementAt(e.RowIndex);
            DateTime validade;
            // A validity that does not parse as a date counts as valid. Both sides are cut to
            // .Date and only a strictly earlier validity fails, so a registration that expires on
            // the sale day itself passes.
            if (DateTime.TryParse(arma.a_validade, out validade) && validade.Date < data.Date)
                retorno = "ERRO: registro " + arma.a_registro + " vencido em " + validade.ToShortDateString();
            else
                retorno = arma.a_registro;
            Close();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            retorno = null;
            Close();
        }
    }
}
