using System;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.OUTROS
{
    // Picks how service orders are billed (CL_TiposDDL.carregarTiposFatOs): the code goes back in
    // tipoEmissao, empty when the user gives up.
    public partial class Frm_TipoFatOs : Form
    {
        string con;
        public string tipoEmissao { get; private set; }

        public Frm_TipoFatOs(string con)
        {
            InitializeComponent();
            this.con = con;
            tipoEmissao = "";
            cmbTipo.DisplayMember = "descricao";
            cmbTipo.ValueMember = "codigo";
            cmbTipo.DataSource = CL_TiposDDL.carregarTiposFatOs();
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            tipoEmissao = cmbTipo.SelectedValue == null ? "" : cmbTipo.SelectedValue.ToString();
            Close();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            tipoEmissao = "";
            Close();
        }
    }
}
