// Stand-in for the NFC-e issuing screen, which this commit does not hold (issuing goes to the
// state tax authority's server). It keeps what its callers hand it and shows the items to be
// invoiced: the fuelings of the fuel-station screen (origem "ABASTECIMENTO", with the nozzle of
// each) or none when opened from the main menu.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FATURAMENTO
{
    public class emite_Nfce : Form
    {
        string con; CL_Dalbetor objDalbetor; List<CL_Est> listProds; string origem; bool afericao;

        public emite_Nfce(string con, CL_Dalbetor objDalbetor, List<CL_Est> listProds, string origem, bool afericao)
        {
            this.con = con; this.objDalbetor = objDalbetor; this.listProds = listProds ?? new List<CL_Est>(); this.origem = origem; this.afericao = afericao;
            Name = "emite_Nfce";
            Text = "Emite NFC-e" + (origem != "" ? " - " + origem : "") + (afericao ? " (AFERIÇÃO)" : "");
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(640, 360);
            var itens = this.listProds.Select(p => new
            {
                Codigo = p.est_cod,
                Produto = p.est_nome,
                Quantidade = p.bico != null ? p.bico.b_litrosabast : 1,
                Unitario = p.bico != null ? p.bico.b_vlrunitabast : p.est_pcven,
                Total = p.bico != null ? p.bico.b_totalabast : p.est_pcven
            }).ToList();
            DataGridView gvItens = new DataGridView { Left = 10, Top = 10, Width = 620, Height = 300, ReadOnly = true, AllowUserToAddRows = false,
                AutoGenerateColumns = true, DataSource = itens, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            Label lbTotal = new Label { Left = 10, Top = 322, Width = 400, Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                Text = "Total: " + itens.Sum(i => i.Total).ToString("N2") };
            Button btnSair = new Button { Text = "Sair", Left = 545, Top = 318, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            CancelButton = btnSair;
            Controls.AddRange(new Control[] { gvItens, lbTotal, btnSair });
        }
    }
}
