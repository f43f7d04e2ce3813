using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.LOGISTICA
{
    /// <summary>
    /// Search of the subscription deliveries (model ASSINATURA) ordered in a date range, through
    /// NG_Entrega.consultaPgtoAwb with every courier and every status. The chosen delivery's e_id is
    /// read from codigo; closing without a pick leaves it 0.
    /// </summary>
    public class Frm_SelectPesqAssinatura : Form
    {
        public int codigo { get; private set; }

        readonly string con;
        readonly DateTimePicker dtDataI = new DateTimePicker { Left = 60, Top = 10, Width = 110, Format = DateTimePickerFormat.Short };
        readonly DateTimePicker dtDataF = new DateTimePicker { Left = 225, Top = 10, Width = 110, Format = DateTimePickerFormat.Short };
        readonly DataGridView gvAssinaturas = new DataGridView { Left = 10, Top = 45, Width = 700, Height = 320, Name = "gvAssinaturas",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Frm_SelectPesqAssinatura(string con)
        {
            this.con = con;
            Name = "Frm_SelectPesqAssinatura";
            Text = "Pesquisa de Assinaturas";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(720, 410);
            dtDataI.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtDataF.Value = DateTime.Today;
            gvAssinaturas.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Código", DataPropertyName = "e_id", Width = 70 });
            gvAssinaturas.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Data", DataPropertyName = "e_dataenco", Width = 85 });
            gvAssinaturas.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Revista", DataPropertyName = "e_awb", Width = 170 });
            gvAssinaturas.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Entregador", DataPropertyName = "entregador", Width = 200 });
            gvAssinaturas.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Cidade", DataPropertyName = "e_cidade", Width = 150 });
            Button btnPesquisa = new Button { Text = "Pesquisar", Left = 350, Top = 9, Width = 90 };
            Button btnOk = new Button { Text = "OK", Left = 530, Top = 375, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 625, Top = 375, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnPesquisa.Click += (s, e) => pesquisar();
            btnOk.Click += (s, e) => selecionar();
            gvAssinaturas.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { new Label { Text = "De:", Left = 10, Top = 14, Width = 45 }, dtDataI,
                new Label { Text = "Até:", Left = 180, Top = 14, Width = 40 }, dtDataF, btnPesquisa, gvAssinaturas, btnOk, btnCancela });
            Load += (s, e) => pesquisar();
        }

        void pesquisar()
        {
            try
            {
                List<CL_Entrega> lista = new NG_Entrega().consultaPgtoAwb(dtDataI.Value.Date, dtDataF.Value.Date, "ASSINATURA", "-1", "T", "", "e_dataenco", con);
                if (lista == null)
                {
                    MessageBox.Show("Erro ao listar as assinaturas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                gvAssinaturas.DataSource = lista.Select(x => new { x.e_id, x.e_dataenco, x.e_awb,
                    entregador = x.entregador == null ? "" : x.entregador.mec_nome, x.e_cidade }).ToList();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void selecionar()
        {
            if (gvAssinaturas.CurrentRow == null) return;
            codigo = Convert.ToInt32(gvAssinaturas.CurrentRow.Cells[0].Value);
            DialogResult = DialogResult.OK;
        }
    }
}
