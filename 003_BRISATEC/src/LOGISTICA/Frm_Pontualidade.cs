using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRISATEC.LOGISTICA
{
    public partial class Frm_Pontualidade : Form
    {
        string con;
        public Frm_Pontualidade(string con)
        {
            this.con = con;
            InitializeComponent();
            // Keeps only the designer columns, so the cell indexes used for colouring stay fixed.
            gvPontualidade.AutoGenerateColumns = false;
            try
            {
                List<CL_TiposDDL> lstSit = new List<CL_TiposDDL>();
                lstSit = CL_TiposDDL.carregaSituacaoEntrega();
                if (lstSit != null)
                {
                    cmbSituac.DataSource = lstSit;
                }
                else
                {
                    MessageBox.Show("Não foi possível criar os tipos de situação", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                List<CL_TiposDDL> lstTip = new List<CL_TiposDDL>();
                lstTip = CL_TiposDDL.carregaTiposEntrega();
                if (lstTip != null)
                {
                    cmbTipo.DataSource = lstTip;
                }
                else
                {
                    MessageBox.Show("Não foi possível criar os tipos de situação", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                List<CL_Mecanico> listMec = new NG_Mecanico().listar(con, 0);
                if (listMec != null && listMec.Count > 0)
                {
                    listMec.Add(new CL_Mecanico { mec_cod = 0, mec_codNome = "TODOS" });
                    cmbEntregadores.DataSource = listMec;
                }
                else if (listMec != null && listMec.Count == 0)
                {
                    MessageBox.Show("Não há entregadores cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Erro ao buscar os entregadores", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            try
            {
                // Hidden and cleared first, so an empty or failed search leaves no old rows
                // visible.
                gvPontualidade.Visible = false;
                gvPontualidade.DataSource = null;
                // The mask leaves the slashes in an empty box, so they are removed before testing
                // for blank. A partly filled date reaches Convert.ToDateTime, which throws, and
                // the catch handles it.
                if (txtDataI.Text.Replace("/", "").Trim() != "")
                {
                    if (txtDataF.Text.Replace("/", "").Trim() != "")
                    {
                        DateTime dataI = Convert.ToDateTime(txtDataI.Text);
                        DateTime dataF = Convert.ToDateTime(txtDataF.Text);
                        // An unbound combo gives a null SelectedValue, so ToString throws into the
                        // catch.
                        List<CL_Entrega> lstPontualidade = new NG_Entrega().consultaPontualidade(dataI, dataF, txtCida.Text.Trim(),
                                                        cmbSituac.SelectedValue.ToString(), cmbEntregadores.SelectedValue.ToString(),
                                                                                             cmbTipo.SelectedValue.ToString(), con);
                        if (lstPontualidade != null && lstPontualidade.Count > 0)
                        {
                            gvPontualidade.DataSource = lstPontualidade;
                            gvPontualidade.Visible = true;
                        }
                        else if (lstPontualidade != null && lstPontualidade.Count == 0)
                        {
                            MessageBox.Show("Não houve nenhum retorno nos parâmetros escolhidos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            MessageBox.Show("Erro ao listar as entregas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Preencher data final", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("Preencher data inicial", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// This runs on every cell formatting event, yet recolours all rows each time. It reads the
        /// current cmbSituac value rather than the one used for the search. Rows whose situation is
        /// not S, E, P or N keep their colour.
        /// </summary>
        private void gvPontualidade_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Cells 3, 4 and 5 are the order date, the expected days and the status date, in
                // the designer's column order.
                foreach (DataGridViewRow r in gvPontualidade.Rows)
                {
                    //Carrega a data da encomenda

                    DateTime dataEnco = Convert.ToDateTime(r.Cells[3].Value);
                    //Pega a data da coluna 3, onde está a data da encomenda

                    DateTime dataChg = Convert.ToDateTime(r.Cells[5].Value);
                    //Pega a data da coluna 5, onde está a data de status

                    //Pegar a data da máquina
                    string dataMac = DateTime.Now.ToShortDateString();

                    //Converte
                    DateTime dataHj = Convert.ToDateTime(dataMac);

                    //Pega a numeração de dias previstos de chegada (1, 2, 3),
                    //  para caminhar com a "Data Encomenda"
                    int diasPrev = Convert.ToInt32(r.Cells[4].Value);

                    //Chama o rotina que irá calcular os dados
                    dataEnco = confereDiaUtil(dataEnco, diasPrev, dataHj);
                    // This only matches while the short date pattern prints MinValue as
                    // 01/01/0001. dataHj has no time of day because it went through a short date
                    // string.
                    if (dataEnco.ToShortDateString() != "01/01/0001")
                    {
                        //Se for a combo situação for "S", ou seja, "Encomendado e não chegou aó destino (S)"
                        if (cmbSituac.SelectedValue.ToString() == "S")
                        {
                            //Se a data do dia for maior ou igual a data calculada com dias úteis, acrescentado os dias previstos
                            if (dataHj >= dataEnco)
                            {
                                //Vermelho
                                r.DefaultCellStyle.ForeColor = Color.Red;
                            }
                            else if (dataHj == dataEnco.AddDays(-1))
                            {
                                //Amarelo
                                r.DefaultCellStyle.ForeColor = Color.Yellow;
                            }
                            else if (dataHj < dataEnco.AddDays(-1))
                            {
                                //Verde
                                r.DefaultCellStyle.ForeColor = Color.Green;
                            }
                        }
                        else if (cmbSituac.SelectedValue.ToString() == "E")
                        {
                            //Se a data chegada for igual ou anterior à data da encomenda com os dias úteis e dias previstos de entrega
                            if (dataChg <= dataEnco)
                            {
                                //Verde
                                r.DefaultCellStyle.ForeColor = Color.Green;
                            }
                            else
                            {
                                //Se a data chegada estiver depois da data da encomenda com os dias úteis e dias previstos de entrega
                                //Vermelho
                                r.DefaultCellStyle.ForeColor = Color.Red;
                            }
                        }
                        else if (cmbSituac.SelectedValue.ToString() == "P")
                        {

                            //Preto
                            r.DefaultCellStyle.ForeColor = Color.Black;
                        }
                        else if (cmbSituac.SelectedValue.ToString() == "N")
                        {

                            //Preto
                            r.DefaultCellStyle.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        // Shown once for each row whose date could not be computed, on every
                        // formatting pass.
                        MessageBox.Show("Erro ao calcular a data da encomenda", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Walks forward from the order date until diasPrev business days have passed: each
        /// Saturday or Sunday landed on adds one more step. Thursday with 3 days: Fri, Sat, Sun,
        /// Mon, Tue gives Tuesday; Friday with 6 days gives the Monday a week later. Zero or
        /// negative days return the date unchanged.
        /// </summary>
        private DateTime confereDiaUtil(DateTime dataEnco, int diasPrev, DateTime data)
        {
            try
            {
                int somaSab = 0;
                for (int i = 0; i < diasPrev + somaSab; i++)
                {
                    dataEnco = dataEnco.AddDays(1);
                    if (dataEnco.DayOfWeek == DayOfWeek.Saturday || dataEnco.DayOfWeek == DayOfWeek.Sunday)
                    {
                        somaSab += 1;
                    }
                }
                return dataEnco;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // On failure returns DateTime.MinValue, which the caller detects by its text.
                return Convert.ToDateTime("01/01/0001");
            }
        }

        /// <summary>
        /// Hides the grid because row colours follow the current situation, so rows from the
        /// previous search would be recoloured under the new one.
        /// </summary>
        private void cmbSituac_SelectedIndexChanged(object sender, EventArgs e)
        {
            gvPontualidade.Visible = false;
        }

        private void Frm_Pontualidade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // KeyPreview lets the form see Enter first. Suppressing it turns Enter into a tab,
                // with Shift+Enter going backwards.
                e.Handled = true;
                e.SuppressKeyPress = true;
                //Pula para o proximo controle dentro do form
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
