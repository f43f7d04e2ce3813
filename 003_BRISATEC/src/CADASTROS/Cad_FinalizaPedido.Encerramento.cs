/*
 * Closes an order by stamping closing data onto the shared order object and turning each nonzero
 * installment amount, with its date box, into a receivable record. Those records are saved
 * together with a bump of the company counter. Then every still-pending order line is marked as
 * received, the order is saved, and a report dialog shows the installments. Each stage runs only
 * when the previous save returned "OK". Save failures show a message box; exceptions are logged
 * through the same connection and shown.
 */
using CLASSE;
using CLASSE.Filiais;
using BRISATEC.TELA_RELATORIO;
using ExcelDataReader;
using NEGOCIO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        private void encerraPedidoNinfa()
        {
            try
            {
                // The closing date is kept as text in the current culture's short date format, not
                // as a DateTime.
                objPedido.p_encer = DateTime.Now.ToShortDateString();
                objPedido.p_bloqfi = "N";
                objPedido.p_dalbetor = objDalbetor.u_email;
                objPedido.p_movdig = DateTime.Now;
                // A date box left blank still holds its mask, e.g. "  /  /    ", which becomes
                // empty once slashes are removed and trimmed, so it is stored as null instead of
                // the bare mask.
                objPedido.p_dt1 = (txtDt1.Text.Replace("/", "").Trim() == "" ? null : txtDt1.Text.Trim());
                objPedido.p_dt2 = (txtDt2.Text.Replace("/", "").Trim() == "" ? null : txtDt2.Text.Trim());
                objPedido.p_dt3 = (txtDt3.Text.Replace("/", "").Trim() == "" ? null : txtDt3.Text.Trim());
                objPedido.p_dt4 = (txtDt4.Text.Replace("/", "").Trim() == "" ? null : txtDt4.Text.Trim());
                objPedido.p_dt5 = (txtDt5.Text.Replace("/", "").Trim() == "" ? null : txtDt5.Text.Trim());
                objPedido.p_vlr1 = Convert.ToDouble(txtValor1.Text);
                objPedido.p_vlr2 = Convert.ToDouble(txtValor2.Text);
                objPedido.p_vlr3 = Convert.ToDouble(txtValor3.Text);
                objPedido.p_vlr4 = Convert.ToDouble(txtValor4.Text);
                objPedido.p_vlr5 = Convert.ToDouble(txtValor5.Text);
                objPedido.p_vlr6 = Convert.ToDouble(txtValor6.Text);
                objPedido.p_vlr7 = Convert.ToDouble(txtValor7.Text);
                objPedido.p_vlr8 = Convert.ToDouble(txtValor8.Text);

                // Only nonzero amounts produce a record, and the sixth argument is the box number,
                // so numbering can have gaps. For example, amounts 100, 0 and 50 give records
                // numbered 1 and 3. criaDuprec returns the list that the next call extends.
                List<CL_Duprec> duprecs = new List<CL_Duprec>();
                if (Convert.ToDouble(txtValor1.Text) != 0)
                    duprecs = CL_Duprec.criaDuprec(duprecs, txtDt1.Text, Convert.ToDouble(txtValor1.Text), objEmpresa.emp_dupl, 0, 1, DateTime.Now.ToShortDateString(), objPedido.p_codcli, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, objPedido.p_total, objDalbetor.u_email, 0, 0, "", null, 0, objEmpresa.emp_emissor, 0, 0, 0, "");
                if (Convert.ToDouble(txtValor2.Text) != 0)
                    duprecs = CL_Duprec.criaDuprec(duprecs, txtDt2.Text, Convert.ToDouble(txtValor2.Text), objEmpresa.emp_dupl, 0, 2, DateTime.Now.ToShortDateString(), objPedido.p_codcli, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, objPedido.p_total, objDalbetor.u_email, 0, 0, "", null, 0, objEmpresa.emp_emissor, 0, 0, 0, "");
                if (Convert.ToDouble(txtValor3.Text) != 0)
                    duprecs = CL_Duprec.criaDuprec(duprecs, txtDt3.Text, Convert.ToDouble(txtValor3.Text), objEmpresa.emp_dupl, 0, 3, DateTime.Now.ToShortDateString(), objPedido.p_codcli, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, objPedido.p_total, objDalbetor.u_email, 0, 0, "", null, 0, objEmpresa.emp_emissor, 0, 0, 0, "");
                if (Convert.ToDouble(txtValor4.Text) != 0)
                    duprecs = CL_Duprec.criaDuprec(duprecs, txtDt4.Text, Convert.ToDouble(txtValor4.Text), objEmpresa.emp_dupl, 0, 4, DateTime.Now.ToShortDateString(), objPedido.p_codcli, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, objPedido.p_total, objDalbetor.u_email, 0, 0, "", null, 0, objEmpresa.emp_emissor, 0, 0, 0, "");
                if (Convert.ToDouble(txtValor5.Text) != 0)
                    duprecs = CL_Duprec.criaDuprec(duprecs, txtDt5.Text, Convert.ToDouble(txtValor5.Text), objEmpresa.emp_dupl, 0, 5, DateTime.Now.ToShortDateString(), objPedido.p_codcli, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, objPedido.p_total, objDalbetor.u_email, 0, 0, "", null, 0, objEmpresa.emp_emissor, 0, 0, 0, "");
                if (Convert.ToDouble(txtValor6.Text) != 0)
                    duprecs = CL_Duprec.criaDuprec(duprecs, txtDt6.Text, Convert.ToDouble(txtValor6.Text), objEmpresa.emp_dupl, 0, 6, DateTime.Now.ToShortDateString(), objPedido.p_codcli, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, objPedido.p_total, objDalbetor.u_email, 0, 0, "", null, 0, objEmpresa.emp_emissor, 0, 0, 0, "");
                if (Convert.ToDouble(txtValor7.Text) != 0)
                    duprecs = CL_Duprec.criaDuprec(duprecs, txtDt7.Text, Convert.ToDouble(txtValor7.Text), objEmpresa.emp_dupl, 0, 7, DateTime.Now.ToShortDateString(), objPedido.p_codcli, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, objPedido.p_total, objDalbetor.u_email, 0, 0, "", null, 0, objEmpresa.emp_emissor, 0, 0, 0, "");
                if (Convert.ToDouble(txtValor8.Text) != 0)
                    duprecs = CL_Duprec.criaDuprec(duprecs, txtDt8.Text, Convert.ToDouble(txtValor8.Text), objEmpresa.emp_dupl, 0, 8, DateTime.Now.ToShortDateString(), objPedido.p_codcli, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, objPedido.p_total, objDalbetor.u_email, 0, 0, "", null, 0, objEmpresa.emp_emissor, 0, 0, 0, "");

                // Starting at "OK" lets an order with no nonzero installment skip the receivable
                // save and still go on to close the order.
                string gravou = "OK";

                // The counter update travels with the records into gravaDuprec so both are written
                // in one call. With emp_dupl 120 the statement sets 121. When no records exist, it
                // is built but never run.
                string sqlAtualiza = "UPDATE empresa SET emp_dupl=" + (objEmpresa.emp_dupl + 1);
                if (duprecs.Count > 0)
                {
                    gravou = NG_Duprec.gravaDuprec(duprecs, sqlAtualiza, 0, con);     //Executa a gravação das duplicatas
                }

                if (gravou == "OK")
                {
                    // The variable is reused to collect one semicolon-separated batch of line
                    // updates. If no line is pending, it stays empty.
                    sqlAtualiza = "";
                    foreach (CL_Pedidos ped in objPedido.pedidos)
                    {
                        // Lines with nothing pending are left as they are. Pending lines get zero
                        // pending, a received quantity equal to the ordered quantity, and today's
                        // date.
                        if (ped.ped_qtpend > 0)
                        {
                            sqlAtualiza += "UPDATE pedidos SET ped_qtpend=0, ped_qtrec=ped_qtdade, ped_dtrec='" + DateTime.Now.ToShortDateString() + "' WHERE ped_id=" + ped.ped_id +";";
                        }
                    }
                    // The order and the batch of line updates are saved together, and the returned
                    // text is either "OK" or the error shown below.
                    gravou = NG_Pedido.gravaPedido(objPedido, null, sqlAtualiza, con);
                    if (gravou == "OK")
                    {
                        if (duprecs != null && duprecs.Count > 0)
                        {
                            NG_Particip objParticip = new NG_Particip();
                            // The client is looked up by code only to feed the report. If the
                            // lookup returns null, an error is shown, but the receivables and the
                            // order are already saved by then.
                            CL_Particip particip = objParticip.buscaParticip(objPedido.p_codcli.ToString(), con);
                            if (particip != null)
                            {
                                // This record carries only the order total into the report dialog.
                                CL_Movnf movnf = new CL_Movnf();
                                movnf.nf_totnota = objPedido.p_total;
                                Frm_ExibeRelatorio frmRelatorio = new Frm_ExibeRelatorio(con);
                                frmRelatorio.ShowDialog(duprecs, objEmpresa, particip, objPedido.pedidos, "", null, 0, null, movnf);
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados do cliente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível atualizar o pedido. Erro: " + gravou, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível gravar as duplicatas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is logged through the same
                // connection and then shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnVoltar_Click(object sender, EventArgs e)
        {
            // The field is set before Close, so it already reads "VOLTAR" once the form has
            // closed.
            finalizar = "VOLTAR";
            Close();
        }
    }
}
