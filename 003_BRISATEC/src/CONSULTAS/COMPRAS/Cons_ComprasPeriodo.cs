/*
 * Lets the user pick a date period, a group and subgroup range and a cost type, then fetches
 * matching purchases through NG_Est and shows them in Frm_ExibeRelatorio. The constructor loads
 * the company record first, because that record is passed to the report along with the list. The
 * connection string given at construction is reused for every lookup and for error logging.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRISATEC.TELA_RELATORIO;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.CONSULTAS.COMPRAS
{
    public partial class Cons_ComprasPeriodo : Form
    {
        /// <summary>
        /// Connection string handed to every NG_ call and to the report form.
        /// </summary>
        string con;
        /// <summary>
        /// Loaded once in the constructor and passed to the report on each query.
        /// </summary>
        CL_Empresa objEmpresa;
        CL_Dalbetor objDalbetor;

        public Cons_ComprasPeriodo(string con, CL_Dalbetor objDalbetor)
        {
            try
            {
                this.con = con;

                InitializeComponent();

                this.objDalbetor = objDalbetor;
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close is attached to Load so the form shuts once it is shown, not while it
                    // is still being constructed.
                    this.Load += (s, e) => this.Close();
                    return;
                }

            }
            catch (Exception erro)
            {
                // The error is logged and shown, but the form is still created and returned to the
                // caller.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
   
        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConsulta_Click(object sender, EventArgs e)
        {
            DateTime dataI, dataF;
            try
            {
                // Only a fully typed date trims to 10 characters, e.g. "15/03/2024"; a shorter
                // entry leaves that end of the period open at 01/01/1900 or 31/12/2099. A complete
                // but impossible date such as "31/02/2024" throws FormatException and gets the
                // message below.
                dataI =  txtDataI.Text.Trim().Length == 10 ? Convert.ToDateTime(txtDataI.Text) : Convert.ToDateTime("01/01/1900");
                dataF =  txtDataF.Text.Trim().Length == 10 ? Convert.ToDateTime(txtDataF.Text) : Convert.ToDateTime("31/12/2099");
            }
            catch (FormatException)
            {
                MessageBox.Show("Data inválida", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Dots are stripped so a value shown with separators, e.g. "1.234", parses as 1234.
            // An empty or non-numeric box is answered with a message, as a bad date is.
            int grupoI, grupoF, subGrupoI, subGrupoF;
            try
            {
                grupoI = Convert.ToInt32(txtGrupI.Text.Replace(".", ""));
                grupoF = Convert.ToInt32(txtGrupoF.Text.Replace(".", ""));
                subGrupoI = Convert.ToInt32(txtSubGrupI.Text.Replace(".", ""));
                subGrupoF = Convert.ToInt32(txtSubGRupoF.Text.Replace(".", ""));
            }
            catch (FormatException)
            {
                MessageBox.Show("Grupo ou subgrupo inválido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Custo Medio sends M to the query and Ultima Entrada sends U.
            string tipCusto = rdbMedio.Checked ? "M" : "U";
            string tipoRelatorio = rdbTotais.Checked ? "T" : "A";

            List<CL_Est> lista = new NG_Est().buscaComprasPeriodo(dataI, dataF, grupoI, grupoF, subGrupoI, subGrupoF, tipCusto, con);
            // A null result and an empty list both end in the same error message.
            if(lista != null && lista.Count > 0)
            { 
                Frm_ExibeRelatorio tela = new Frm_ExibeRelatorio(con);
                tela.ShowDialog(lista, objEmpresa, dataI, dataF);
            }
            else
                MessageBox.Show("Erro ao gerar o relatório", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);


        }

        private void Cons_ComprasPeriodo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter pressed in any child control reaches this handler; with
            // Shift held, focus moves backward instead of forward.
            if (e.KeyCode == Keys.Enter)
            {
                // Consumir o evento Enter para evitar som de "beep"
                e.Handled = true;
                e.SuppressKeyPress = true;

                // Passar para o próximo controle
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }
    }

}
