/*
 * A form where the user types an optional date, searches the races for it and double-clicks a race
 * to open its report. btnPesquisa_Click asks NG_Bateria for the race list, keeps it in
 * objListCorrida and binds it to gvCorridas. gvCorridas_CellDoubleClick takes the clicked row's
 * race from that same list and, depending on the radio button, loads one or two movement lists and
 * passes them to Frm_ExibeRelatorio. Every business call and error log receives the string held in
 * con.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using BRISATEC.TELA_RELATORIO;
using NEGOCIO;

namespace BRISATEC.KART
{
    public class Frm_RelatorioCorrida : Form
    {
        /// <summary>
        /// Holds the last search result and backs the grid, so a grid row index is also the index
        /// into this list.
        /// </summary>
        List<CL_Bateria> objListCorrida;
        String con;

        private IContainer components;
        private Label label1;
        private MaskedTextBox txtData;
        private Button btnPesquisa;
        private DataGridView gvCorridas;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private RadioButton rdbSimplificado;
        private RadioButton rdbAnalitico;

        public Frm_RelatorioCorrida(String con)
        {
            InitializeComponent();
            this.con = con;

            // With auto-generation off, only Column1 and Column2 appear, filled through their
            // DataPropertyName.
            gvCorridas.AutoGenerateColumns = false;
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            try
            {
                // The date is sent only when the trimmed text has all ten mask characters, such as
                // "12/03/2020"; any partial entry sends an empty string.
                String data = txtData.Text.Trim().Length == 10 ? txtData.Text.Trim() : "";

                objListCorrida = new NG_Bateria().listarCorridas(data, con);
                
                // A null list is how listarCorridas reports failure here.
                if (objListCorrida != null)
                {
                    gvCorridas.DataSource = objListCorrida;
                }
                else
                {
                    MessageBox.Show("Erro ao listar as corridas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This form-level handler receives keys first because KeyPreview is set, so Enter moves
        /// focus forward and Shift+Enter moves it back.
        /// </summary>
        private void Frm_RelatorioCorrida_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Evita o som ao pressionar Enter
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void gvCorridas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The header row has index -1 and is ignored.
                if (e.RowIndex >= 0)
                {
                    CL_Bateria objCorrida = new CL_Bateria();
                    objCorrida = objListCorrida.ElementAt(e.RowIndex);

                    String tipo = rdbSimplificado.Checked ? "S" : "A";

                    if (tipo == "S") //SEMPLIFICADO
                    {
                        // In the simplified report the first list is fetched and checked, and only
                        // then is the second list fetched with "T" instead of "C". Both calls pass
                        // 0 and the same date parsed from "01/01/0001".
                        List<CL_MovCorrida> listaTotaisMov = new NG_Bateria().listarMovCorrida(objCorrida.b_corrida, 0, "C", Convert.ToDateTime("01/01/0001"), Convert.ToDateTime("01/01/0001"), con);

                        if (listaTotaisMov != null)
                        {
                            List<CL_MovCorrida> objListMovCorrida = new NG_Bateria().listarMovCorrida(objCorrida.b_corrida, 0, "T", Convert.ToDateTime("01/01/0001"), Convert.ToDateTime("01/01/0001"), con);

                            if (objListMovCorrida != null)
                            {
                                Frm_ExibeRelatorio objTela = new Frm_ExibeRelatorio(con);
                                objTela.ShowDialog(listaTotaisMov, objListMovCorrida, "", tipo);
                            }
                            else
                            {
                                MessageBox.Show("Erro ao gerar o relatório com o grid", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Erro ao gerar o relatório", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else //ANALÍTICO
                    {
                        // The analytical report uses a single per-pilot list, so no second list is
                        // loaded.
                        List<CL_MovCorrida> objListMovCorrida = new NG_Bateria().listarMovCorridaPiloto(objCorrida.b_corrida, con);

                        if (objListMovCorrida != null)
                        {
                            Frm_ExibeRelatorio objTela = new Frm_ExibeRelatorio(con);
                            // The cast gives the null argument a list type when the compiler picks
                            // the ShowDialog overload.
                            objTela.ShowDialog(objListMovCorrida, (List<CL_MovCorrida>)null, "", tipo);
                        }
                        else
                        {
                            MessageBox.Show("Erro ao gerar o relatório", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged first and then shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_RelatorioCorrida));
            label1 = new Label();
            txtData = new MaskedTextBox();
            btnPesquisa = new Button();
            gvCorridas = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            rdbSimplificado = new RadioButton();
            rdbAnalitico = new RadioButton();
            ((ISupportInitialize)gvCorridas).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(13, 13);
            label1.Name = "label1";
            label1.Size = new Size(33, 13);
            label1.TabIndex = 0;
            label1.Text = "Data:";
            txtData.Location = new Point(49, 10);
            txtData.Mask = "00/00/0000";
            txtData.Name = "txtData";
            txtData.Size = new Size(76, 20);
            txtData.TabIndex = 1;
            txtData.ValidatingType = typeof(DateTime);
            btnPesquisa.Location = new Point(131, 8);
            btnPesquisa.Name = "btnPesquisa";
            btnPesquisa.Size = new Size(84, 24);
            btnPesquisa.TabIndex = 100;
            btnPesquisa.Text = "Pesquisar";
            btnPesquisa.UseVisualStyleBackColor = true;
            btnPesquisa.Click += btnPesquisa_Click;
            gvCorridas.AllowUserToAddRows = false;
            gvCorridas.AllowUserToDeleteRows = false;
            gvCorridas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvCorridas.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2 });
            gvCorridas.Location = new Point(17, 62);
            gvCorridas.Name = "gvCorridas";
            gvCorridas.ReadOnly = true;
            gvCorridas.RowHeadersWidth = 15;
            gvCorridas.Size = new Size(203, 401);
            gvCorridas.TabIndex = 101;
            gvCorridas.CellDoubleClick += gvCorridas_CellDoubleClick;
            Column1.DataPropertyName = "b_corrida";
            Column1.HeaderText = "Corrida";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 80;
            Column2.DataPropertyName = "b_data";
            Column2.HeaderText = "Data";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            rdbSimplificado.AutoSize = true;
            rdbSimplificado.Checked = true;
            rdbSimplificado.Location = new Point(19, 36);
            rdbSimplificado.Name = "rdbSimplificado";
            rdbSimplificado.Size = new Size(81, 17);
            rdbSimplificado.TabIndex = 102;
            rdbSimplificado.TabStop = true;
            rdbSimplificado.Text = "Simplificado";
            rdbSimplificado.UseVisualStyleBackColor = true;
            rdbAnalitico.AutoSize = true;
            rdbAnalitico.Location = new Point(131, 36);
            rdbAnalitico.Name = "rdbAnalitico";
            rdbAnalitico.Size = new Size(67, 17);
            rdbAnalitico.TabIndex = 103;
            rdbAnalitico.Text = "Analítico";
            rdbAnalitico.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(238, 475);
            Controls.Add(rdbAnalitico);
            Controls.Add(rdbSimplificado);
            Controls.Add(gvCorridas);
            Controls.Add(btnPesquisa);
            Controls.Add(txtData);
            Controls.Add(label1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "Frm_RelatorioCorrida";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Dorlanex - Pesquisa Corridas - Frm_RelatorioCorrida";
            KeyDown += Frm_RelatorioCorrida_KeyDown;
            ((ISupportInitialize)gvCorridas).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
