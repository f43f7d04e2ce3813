using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using CLASSE;
using NEGOCIO;
using SerializarXml.ModelSerialization;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFe : Form
    {
        private string con;
        /// <summary>
        /// 1 imports a received (purchase) note, 2 a note the company issued (sale).
        /// </summary>
        private int tipo;
        private CL_Dalbetor objDalbetor;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Participant of the note (supplier on purchases), set by verificaParticip.
        /// </summary>
        private CL_Particip objFornec;
        /// <summary>
        /// Open cash closing of the user, tied to the payment lines of a sale note.
        /// </summary>
        private CL_FechamentoCaixa objFechamento;
        private CL_Est objEstAux;
        private CL_Grupo objGrupoAux;
        private List<CL_Movest> objListMovest;
        private List<CL_FormaPgto> objListFormaPgto;
        private List<CL_NFeText> objListNFe;
        private List<CL_NFeText> objListDuplNovaImp;
        /// <summary>
        /// Text of the XML file being imported.
        /// </summary>
        private string xmlNota;
        private string usar_piscofins = "S";
        private double vlbasep, vlperc, vlpercacesso, vlperfrete, vlperseguro, totdespnf;

        public Cad_ImportaNFe(string con, int tipo, CL_Dalbetor objDalbetor)
        {
            InitializeComponent();
            this.con = con;
            this.tipo = tipo;
            this.objDalbetor = objDalbetor;
            try
            {
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Erro ao buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                objListFormaPgto = new List<CL_FormaPgto>();
                if (tipo == 2)
                {
                    objFechamento = new NG_FechamentoCaixa().buscaFechamento(Convert.ToDateTime("01/01/0001"), objDalbetor.u_codigo, "ABERTO", con);
                }
                List<CL_Centrocustos> objListCentro = new NG_Centrocustos().listar(con, "") ?? new List<CL_Centrocustos>();
                objListCentro.Insert(0, new CL_Centrocustos { c_id = 0, c_nome = "" });
                cmbCentro.DataSource = objListCentro;
                txtDataEntrada.Text = DateTime.Now.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads an authorised NF-e file (nfeProc) into the CLASSE NF-e model; null when the file
        /// is not one.
        /// </summary>
        internal static NFeProc leXml(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(NFeProc), "http://www.portalfiscal.inf.br/nfe");
            using (StringReader leitor = new StringReader(xml))
            {
                return serializer.Deserialize(leitor) as NFeProc;
            }
        }

        private void btnArquivo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog { Filter = "NF-e (*.xml)|*.xml", Title = "Arquivo XML da NF-e" })
            {
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    txtCaminho.Text = dialogo.FileName;
                    txtCaminho_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Shows the note's emission date, which the user may still change before importing.
        /// </summary>
        private void txtCaminho_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCaminho.Text.Trim() == "" || !File.Exists(txtCaminho.Text.Trim()))
                    return;
                NFeProc objNfe = leXml(File.ReadAllText(txtCaminho.Text.Trim()));
                if (objNfe != null && objNfe.NotaFiscalEletronica != null)
                    txtEmissao.Text = objNfe.NotaFiscalEletronica.InformacoesNFe.Identificacao.dhEmi.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("Arquivo XML inválido: " + ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imports the XML: resolves the participant, reads the header and the items, and hands
        /// them to the review screen (Cad_ImportaNFeAltera), which saves the note.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime data;
                if (!File.Exists(txtCaminho.Text.Trim()))
                {
                    MessageBox.Show("Informe o arquivo XML da nota", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!DateTime.TryParse(txtDataEntrada.Text, out data) || !DateTime.TryParse(txtEmissao.Text, out data))
                {
                    MessageBox.Show("Informe as datas de entrada e de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                xmlNota = File.ReadAllText(txtCaminho.Text.Trim());
                NFeProc objNfe = leXml(xmlNota);
                if (objNfe == null || objNfe.NotaFiscalEletronica == null || objNfe.NotaFiscalEletronica.InformacoesNFe.Produtos == null)
                {
                    MessageBox.Show("O arquivo não é uma NF-e autorizada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (verificaParticip(objNfe) != "S")
                    return;
                CL_Movnf objMovnf = leDadosMovnf(objNfe, null);
                if (objMovnf == null)
                    return;
                objMovnf = leDadosMovest(objNfe, objMovnf);
                if (objMovnf == null)
                    return;
                objMovnf.particip = objFornec;
                Cad_ImportaNFeAltera tela_alter = new Cad_ImportaNFeAltera();
                tela_alter.ShowDialog(objListMovest, objMovnf, objEmpresa, objFornec, txtCaminho.Text.Trim(), objMovnf.nf_dupl, objListDuplNovaImp, tipo, objDalbetor, objListFormaPgto, txtGeraCredito.Text.Trim(), con);
                Close();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// One entry of the note text saved for this user (nfe_text), matched on campo.
        /// </summary>
        private CL_NFeText buscaNfeText(CL_NFeText atual, string valor, string campo)
        {
            return new NG_NFeText().buscaNfeText(valor, campo, objDalbetor.u_codigo, con);
        }

        /// <summary>
        /// The product linked to the supplier's own code and description (prod_fornec); null when
        /// the supplier's item was never linked.
        /// </summary>
        private CL_Est localiza_prod_fornec(string codigo, string nome, int fornecedor)
        {
            CL_ProdFornec objProdFornec = new NG_ProdFornec().buscaProdFornec(codigo, fornecedor, nome, con);
            return objProdFornec != null ? new NG_Est().buscaProd(objProdFornec.p_estcod, con) : null;
        }
    }
}
