#pragma warning disable 1591

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Produtos : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabAbas = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label126 = new System.Windows.Forms.Label();
            this.txtTensao = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.txtPotencia = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.txtMotor = new System.Windows.Forms.TextBox();
            this.txtRecompra = new NumericBox.NumericBox();
            this.label123 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.txtComPrValor = new NumericBox.NumericBox();
            this.txtapp = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.txtOrdem = new NumericBox.NumericBox();
            this.label103 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtcodop2 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtcodop1 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtcodsubstituto = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtcodsimilar = new System.Windows.Forms.TextBox();
            this.txtQtdeTrib = new NumericBox.NumericBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.cmbCategoria = new System.Windows.Forms.ComboBox();
            this.btnPesqFornecPrincipal = new System.Windows.Forms.PictureBox();
            this.ptbPesqFornecHomol = new System.Windows.Forms.PictureBox();
            this.txtFornecHomol = new NumericBox.NumericBox();
            this.txtNomeFonrecHomol = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.txtDtDescF = new System.Windows.Forms.MaskedTextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.txtDtDescI = new System.Windows.Forms.MaskedTextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.txtDesconto = new NumericBox.NumericBox();
            this.label97 = new System.Windows.Forms.Label();
            this.txtMultiplo = new NumericBox.NumericBox();
            this.label95 = new System.Windows.Forms.Label();
            this.txtRoyalty = new NumericBox.NumericBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.txtCodFab = new System.Windows.Forms.TextBox();
            this.btnFamilia = new System.Windows.Forms.PictureBox();
            this.txtCodFamilia = new NumericBox.NumericBox();
            this.txtNomeFamilia = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.btnModelo = new System.Windows.Forms.PictureBox();
            this.txtCodModelo = new NumericBox.NumericBox();
            this.txtNomeModelo = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.btnMarca = new System.Windows.Forms.PictureBox();
            this.txtCodMarca = new NumericBox.NumericBox();
            this.txtNomeMarca = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.btnBuscaObs = new System.Windows.Forms.PictureBox();
            this.txtCObsFisc = new NumericBox.NumericBox();
            this.label87 = new System.Windows.Forms.Label();
            this.ptbFtp = new System.Windows.Forms.PictureBox();
            this.ptbFoto1 = new System.Windows.Forms.PictureBox();
            this.ptbExclui = new System.Windows.Forms.PictureBox();
            this.btnFoto1 = new System.Windows.Forms.PictureBox();
            this.txtFoto = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.txtFrete = new NumericBox.NumericBox();
            this.label83 = new System.Windows.Forms.Label();
            this.txtProfund = new NumericBox.NumericBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtLargura = new NumericBox.NumericBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtAltura = new NumericBox.NumericBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtobs = new System.Windows.Forms.TextBox();
            this.btnPesquisa = new System.Windows.Forms.PictureBox();
            this.txtnsgrup = new NumericBox.NumericBox();
            this.txtngrupo = new NumericBox.NumericBox();
            this.txttanque = new NumericBox.NumericBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtdimens = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtcdpesq = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtctacrenome = new System.Windows.Forms.TextBox();
            this.txtctacre = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtctadebnome = new System.Windows.Forms.TextBox();
            this.txtctadeb = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtfornec = new NumericBox.NumericBox();
            this.txtnomefornec = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtcodant = new System.Windows.Forms.TextBox();
            this.txtcompr = new NumericBox.NumericBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtcomis = new NumericBox.NumericBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtpeso = new NumericBox.NumericBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtdivis = new NumericBox.NumericBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtunmov = new NumericBox.NumericBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtunest = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtbloq = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtlocdep = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtelnr = new System.Windows.Forms.TextBox();
            this.txtelende = new System.Windows.Forms.TextBox();
            this.txtelbairro = new System.Windows.Forms.TextBox();
            this.txtelcida = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtlocal = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtlocnr = new System.Windows.Forms.TextBox();
            this.txtlocende = new System.Windows.Forms.TextBox();
            this.txtlocbairro = new System.Windows.Forms.TextBox();
            this.txtloccida = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtunidnome = new System.Windows.Forms.TextBox();
            this.txtunid = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtnome4 = new System.Windows.Forms.TextBox();
            this.txtnome3 = new System.Windows.Forms.TextBox();
            this.txtnome2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtnome = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txttpprod = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtsgrupo = new System.Windows.Forms.TextBox();
            this.txtgrupo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtestcod = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtCusInv = new NumericBox.NumericBox();
            this.label104 = new System.Windows.Forms.Label();
            this.txtpcven6 = new NumericBox.NumericBox();
            this.txtpcven5 = new NumericBox.NumericBox();
            this.lbPcven6 = new System.Windows.Forms.Label();
            this.lbPcven5 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.txtBaseSTPauta = new NumericBox.NumericBox();
            this.txtUltPreco = new System.Windows.Forms.MaskedTextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.txtOp6 = new NumericBox.NumericBox();
            this.txtOp5 = new NumericBox.NumericBox();
            this.txtOp4 = new NumericBox.NumericBox();
            this.txtOp3 = new NumericBox.NumericBox();
            this.txtOp2 = new NumericBox.NumericBox();
            this.txtOp1 = new NumericBox.NumericBox();
            this.label79 = new System.Windows.Forms.Label();
            this.txtDtUest = new System.Windows.Forms.MaskedTextBox();
            this.txtAliqST = new NumericBox.NumericBox();
            this.txtRdst = new NumericBox.NumericBox();
            this.label74 = new System.Windows.Forms.Label();
            this.txtIcmsST = new NumericBox.NumericBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.txtMVA = new NumericBox.NumericBox();
            this.label77 = new System.Windows.Forms.Label();
            this.txtBCst = new NumericBox.NumericBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtTicmST = new NumericBox.NumericBox();
            this.label71 = new System.Windows.Forms.Label();
            this.txtUltEst = new NumericBox.NumericBox();
            this.label72 = new System.Windows.Forms.Label();
            this.txtBaseSt = new NumericBox.NumericBox();
            this.label73 = new System.Windows.Forms.Label();
            this.txtIndust = new NumericBox.NumericBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtpcfixo = new System.Windows.Forms.TextBox();
            this.txtvdanet = new NumericBox.NumericBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.txtpcven4 = new NumericBox.NumericBox();
            this.txtpcven3 = new NumericBox.NumericBox();
            this.lbPcven4 = new System.Windows.Forms.Label();
            this.lbPcven3 = new System.Windows.Forms.Label();
            this.txtpcven2 = new NumericBox.NumericBox();
            this.txtpcven = new NumericBox.NumericBox();
            this.lbPcven2 = new System.Windows.Forms.Label();
            this.lbPcven = new System.Windows.Forms.Label();
            this.txtlucro = new NumericBox.NumericBox();
            this.txtpendped = new NumericBox.NumericBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtdtped = new System.Windows.Forms.MaskedTextBox();
            this.txtqtdped = new NumericBox.NumericBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtulten = new System.Windows.Forms.MaskedTextBox();
            this.txtvulten = new NumericBox.NumericBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtvlqtde = new NumericBox.NumericBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtmedio = new NumericBox.NumericBox();
            this.txtqtde = new NumericBox.NumericBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtprateleira = new NumericBox.NumericBox();
            this.txtcampo = new NumericBox.NumericBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtofic = new NumericBox.NumericBox();
            this.txtqtsegur = new NumericBox.NumericBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtmaximo = new NumericBox.NumericBox();
            this.txtminimo = new NumericBox.NumericBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtmedioi = new NumericBox.NumericBox();
            this.txtinicio = new NumericBox.NumericBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtTibutTransfNome = new System.Windows.Forms.TextBox();
            this.label122 = new System.Windows.Forms.Label();
            this.txtTributTransf = new NumericBox.NumericBox();
            this.txtCest = new System.Windows.Forms.MaskedTextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.txtNtributcf = new System.Windows.Forms.TextBox();
            this.txttributcf = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.txtcfiscuf = new System.Windows.Forms.MaskedTextBox();
            this.txtCfiscImp = new System.Windows.Forms.MaskedTextBox();
            this.txtncfiscuf = new System.Windows.Forms.TextBox();
            this.txtncfisc = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.cmbEst = new System.Windows.Forms.ComboBox();
            this.btnRegraFiscal = new System.Windows.Forms.Button();
            this.txtNomeTributDevVenda = new System.Windows.Forms.TextBox();
            this.txtNomeTributDevCompra = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.txtTributDevVenda = new NumericBox.NumericBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtTributDevCompra = new NumericBox.NumericBox();
            this.txtOnu = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txtCodTributMun = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtNtrbent = new System.Windows.Forms.TextBox();
            this.txtNtribut = new System.Windows.Forms.TextBox();
            this.txtcfisc = new System.Windows.Forms.MaskedTextBox();
            this.txtqfraci = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtlote = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txteantri = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtean = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtanp = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtcodser = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtcodgen = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txttipi = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.txttpite = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtsubtri = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtorigem = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.txtstrib = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txttrbent = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txttribut = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtipivlr = new NumericBox.NumericBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtMktSincroniza = new System.Windows.Forms.MaskedTextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.txtMktCadastro = new System.Windows.Forms.MaskedTextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.txtMktGarantia = new NumericBox.NumericBox();
            this.label134 = new System.Windows.Forms.Label();
            this.txtMktEnvio = new NumericBox.NumericBox();
            this.label133 = new System.Windows.Forms.Label();
            this.txtPlugCategoria = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtNomePlugCategoria = new System.Windows.Forms.TextBox();
            this.label132 = new System.Windows.Forms.Label();
            this.btnPesqPotencia = new System.Windows.Forms.PictureBox();
            this.txtIdPotencia = new NumericBox.NumericBox();
            this.txtNomePotencia = new System.Windows.Forms.TextBox();
            this.btnPesqSabor = new System.Windows.Forms.PictureBox();
            this.txtSabor = new NumericBox.NumericBox();
            this.txtNomeSabor = new System.Windows.Forms.TextBox();
            this.btnPesqVoltagem = new System.Windows.Forms.PictureBox();
            this.txtVoltagem = new NumericBox.NumericBox();
            this.txtNomeVoltagem = new System.Windows.Forms.TextBox();
            this.btnPesqTamanho = new System.Windows.Forms.PictureBox();
            this.txtTamanho = new NumericBox.NumericBox();
            this.txtNomeTamanho = new System.Windows.Forms.TextBox();
            this.btnPesqCor = new System.Windows.Forms.PictureBox();
            this.txtCor = new NumericBox.NumericBox();
            this.txtNomeCor = new System.Windows.Forms.TextBox();
            this.label128 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.ptbView10 = new System.Windows.Forms.PictureBox();
            this.ptbFtp10 = new System.Windows.Forms.PictureBox();
            this.ptbExclui10 = new System.Windows.Forms.PictureBox();
            this.pbFoto10 = new System.Windows.Forms.PictureBox();
            this.txtFoto10 = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.ptbView9 = new System.Windows.Forms.PictureBox();
            this.ptbFtp9 = new System.Windows.Forms.PictureBox();
            this.ptbExclui9 = new System.Windows.Forms.PictureBox();
            this.pbFoto9 = new System.Windows.Forms.PictureBox();
            this.txtFoto9 = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.ptbView8 = new System.Windows.Forms.PictureBox();
            this.ptbFtp8 = new System.Windows.Forms.PictureBox();
            this.ptbExclui8 = new System.Windows.Forms.PictureBox();
            this.pbFoto8 = new System.Windows.Forms.PictureBox();
            this.txtFoto8 = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.ptbView7 = new System.Windows.Forms.PictureBox();
            this.ptbFtp7 = new System.Windows.Forms.PictureBox();
            this.ptbExclui7 = new System.Windows.Forms.PictureBox();
            this.pbFoto7 = new System.Windows.Forms.PictureBox();
            this.txtFoto7 = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.ptbView6 = new System.Windows.Forms.PictureBox();
            this.ptbFtp6 = new System.Windows.Forms.PictureBox();
            this.ptbExclui6 = new System.Windows.Forms.PictureBox();
            this.pbFoto6 = new System.Windows.Forms.PictureBox();
            this.txtFoto6 = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.ptbView5 = new System.Windows.Forms.PictureBox();
            this.ptbFtp5 = new System.Windows.Forms.PictureBox();
            this.ptbExclui5 = new System.Windows.Forms.PictureBox();
            this.pbFoto5 = new System.Windows.Forms.PictureBox();
            this.txtFoto5 = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.ptbView4 = new System.Windows.Forms.PictureBox();
            this.ptbFtp4 = new System.Windows.Forms.PictureBox();
            this.ptbExclui4 = new System.Windows.Forms.PictureBox();
            this.pbFoto4 = new System.Windows.Forms.PictureBox();
            this.txtFoto4 = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.ptbView3 = new System.Windows.Forms.PictureBox();
            this.ptbFtp3 = new System.Windows.Forms.PictureBox();
            this.ptbExclui3 = new System.Windows.Forms.PictureBox();
            this.pbFoto3 = new System.Windows.Forms.PictureBox();
            this.txtFoto3 = new System.Windows.Forms.TextBox();
            this.label114 = new System.Windows.Forms.Label();
            this.ptbView2 = new System.Windows.Forms.PictureBox();
            this.ptbFtp2 = new System.Windows.Forms.PictureBox();
            this.ptbExclui2 = new System.Windows.Forms.PictureBox();
            this.pbFoto2 = new System.Windows.Forms.PictureBox();
            this.txtFoto2 = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.ptbView1 = new System.Windows.Forms.PictureBox();
            this.ptbFtp1 = new System.Windows.Forms.PictureBox();
            this.ptbExclui1 = new System.Windows.Forms.PictureBox();
            this.pbFoto1 = new System.Windows.Forms.PictureBox();
            this.txtFoto1 = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.rdbInativo = new System.Windows.Forms.RadioButton();
            this.rdbAtivo = new System.Windows.Forms.RadioButton();
            this.label106 = new System.Windows.Forms.Label();
            this.txtSaldoMkt = new NumericBox.NumericBox();
            this.txtPrecoMkt = new NumericBox.NumericBox();
            this.label110 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.txtDtReserva = new System.Windows.Forms.MaskedTextBox();
            this.txtQtdeMkt = new NumericBox.NumericBox();
            this.label109 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.txtQtdVendMkt = new NumericBox.NumericBox();
            this.btnManutencao = new System.Windows.Forms.Button();
            this.btnExclusao = new System.Windows.Forms.Button();
            this.btnCofirma = new System.Windows.Forms.Button();
            this.btnRelatorio = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbCodigoProd = new System.Windows.Forms.Label();
            this.btnDuplicar = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbMktSituacao = new System.Windows.Forms.GroupBox();
            this.gbGenero = new System.Windows.Forms.GroupBox();
            this.rbGenMasc = new System.Windows.Forms.RadioButton();
            this.rbGenFem = new System.Windows.Forms.RadioButton();
            this.rbGenUnisex = new System.Windows.Forms.RadioButton();
            this.tabAbas.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqFornecPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPesqFornecHomol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFamilia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBuscaObs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFoto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFoto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesquisa)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqPotencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqSabor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVoltagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqTamanho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto1)).BeginInit();
            this.gbMktSituacao.SuspendLayout();
            this.gbGenero.SuspendLayout();
            this.SuspendLayout();
            this.tabAbas.Controls.Add(this.tabPage1);
            this.tabAbas.Controls.Add(this.tabPage2);
            this.tabAbas.Controls.Add(this.tabPage3);
            this.tabAbas.Controls.Add(this.tabPage4);
            this.tabAbas.Location = new System.Drawing.Point(8, 7);
            this.tabAbas.Name = "tabAbas";
            this.tabAbas.SelectedIndex = 0;
            this.tabAbas.Size = new System.Drawing.Size(930, 571);
            this.tabAbas.TabIndex = 10;
            this.tabAbas.SelectedIndexChanged += new System.EventHandler(this.tabAbas_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label126);
            this.tabPage1.Controls.Add(this.txtTensao);
            this.tabPage1.Controls.Add(this.label125);
            this.tabPage1.Controls.Add(this.txtPotencia);
            this.tabPage1.Controls.Add(this.label124);
            this.tabPage1.Controls.Add(this.txtMotor);
            this.tabPage1.Controls.Add(this.txtRecompra);
            this.tabPage1.Controls.Add(this.label123);
            this.tabPage1.Controls.Add(this.label121);
            this.tabPage1.Controls.Add(this.txtComPrValor);
            this.tabPage1.Controls.Add(this.txtapp);
            this.tabPage1.Controls.Add(this.label105);
            this.tabPage1.Controls.Add(this.txtOrdem);
            this.tabPage1.Controls.Add(this.label103);
            this.tabPage1.Controls.Add(this.label43);
            this.tabPage1.Controls.Add(this.txtcodop2);
            this.tabPage1.Controls.Add(this.label44);
            this.tabPage1.Controls.Add(this.txtcodop1);
            this.tabPage1.Controls.Add(this.label42);
            this.tabPage1.Controls.Add(this.txtcodsubstituto);
            this.tabPage1.Controls.Add(this.label41);
            this.tabPage1.Controls.Add(this.txtcodsimilar);
            this.tabPage1.Controls.Add(this.txtQtdeTrib);
            this.tabPage1.Controls.Add(this.label102);
            this.tabPage1.Controls.Add(this.label101);
            this.tabPage1.Controls.Add(this.cmbCategoria);
            this.tabPage1.Controls.Add(this.btnPesqFornecPrincipal);
            this.tabPage1.Controls.Add(this.ptbPesqFornecHomol);
            this.tabPage1.Controls.Add(this.txtFornecHomol);
            this.tabPage1.Controls.Add(this.txtNomeFonrecHomol);
            this.tabPage1.Controls.Add(this.label100);
            this.tabPage1.Controls.Add(this.txtDtDescF);
            this.tabPage1.Controls.Add(this.label99);
            this.tabPage1.Controls.Add(this.txtDtDescI);
            this.tabPage1.Controls.Add(this.label98);
            this.tabPage1.Controls.Add(this.txtDesconto);
            this.tabPage1.Controls.Add(this.label97);
            this.tabPage1.Controls.Add(this.txtMultiplo);
            this.tabPage1.Controls.Add(this.label95);
            this.tabPage1.Controls.Add(this.txtRoyalty);
            this.tabPage1.Controls.Add(this.label92);
            this.tabPage1.Controls.Add(this.label91);
            this.tabPage1.Controls.Add(this.txtCodFab);
            this.tabPage1.Controls.Add(this.btnFamilia);
            this.tabPage1.Controls.Add(this.txtCodFamilia);
            this.tabPage1.Controls.Add(this.txtNomeFamilia);
            this.tabPage1.Controls.Add(this.label90);
            this.tabPage1.Controls.Add(this.btnModelo);
            this.tabPage1.Controls.Add(this.txtCodModelo);
            this.tabPage1.Controls.Add(this.txtNomeModelo);
            this.tabPage1.Controls.Add(this.label89);
            this.tabPage1.Controls.Add(this.btnMarca);
            this.tabPage1.Controls.Add(this.txtCodMarca);
            this.tabPage1.Controls.Add(this.txtNomeMarca);
            this.tabPage1.Controls.Add(this.label88);
            this.tabPage1.Controls.Add(this.btnBuscaObs);
            this.tabPage1.Controls.Add(this.txtCObsFisc);
            this.tabPage1.Controls.Add(this.label87);
            this.tabPage1.Controls.Add(this.ptbFtp);
            this.tabPage1.Controls.Add(this.ptbFoto1);
            this.tabPage1.Controls.Add(this.ptbExclui);
            this.tabPage1.Controls.Add(this.btnFoto1);
            this.tabPage1.Controls.Add(this.txtFoto);
            this.tabPage1.Controls.Add(this.label86);
            this.tabPage1.Controls.Add(this.txtFrete);
            this.tabPage1.Controls.Add(this.label83);
            this.tabPage1.Controls.Add(this.txtProfund);
            this.tabPage1.Controls.Add(this.label67);
            this.tabPage1.Controls.Add(this.txtLargura);
            this.tabPage1.Controls.Add(this.label66);
            this.tabPage1.Controls.Add(this.txtAltura);
            this.tabPage1.Controls.Add(this.label65);
            this.tabPage1.Controls.Add(this.txtobs);
            this.tabPage1.Controls.Add(this.btnPesquisa);
            this.tabPage1.Controls.Add(this.txtnsgrup);
            this.tabPage1.Controls.Add(this.txtngrupo);
            this.tabPage1.Controls.Add(this.txttanque);
            this.tabPage1.Controls.Add(this.label62);
            this.tabPage1.Controls.Add(this.txtdimens);
            this.tabPage1.Controls.Add(this.label47);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.txtcdpesq);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.txtctacrenome);
            this.tabPage1.Controls.Add(this.txtctacre);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.txtctadebnome);
            this.tabPage1.Controls.Add(this.txtctadeb);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.txtfornec);
            this.tabPage1.Controls.Add(this.txtnomefornec);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.txtcodant);
            this.tabPage1.Controls.Add(this.txtcompr);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.txtcomis);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.txtpeso);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.txtdivis);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.txtunmov);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.txtunest);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.txtbloq);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.txtlocdep);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txtelnr);
            this.tabPage1.Controls.Add(this.txtelende);
            this.tabPage1.Controls.Add(this.txtelbairro);
            this.tabPage1.Controls.Add(this.txtelcida);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.txtlocal);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.txtlocnr);
            this.tabPage1.Controls.Add(this.txtlocende);
            this.tabPage1.Controls.Add(this.txtlocbairro);
            this.tabPage1.Controls.Add(this.txtloccida);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtunidnome);
            this.tabPage1.Controls.Add(this.txtunid);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtnome4);
            this.tabPage1.Controls.Add(this.txtnome3);
            this.tabPage1.Controls.Add(this.txtnome2);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtnome);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txttpprod);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtsgrupo);
            this.tabPage1.Controls.Add(this.txtgrupo);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtestcod);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(922, 545);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Dados produto";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(520, 256);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(46, 13);
            this.label126.TabIndex = 204;
            this.label126.Text = "Tensão:";
            // 
            // txtTensao
            // 
            this.txtTensao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTensao.Location = new System.Drawing.Point(570, 252);
            this.txtTensao.MaxLength = 20;
            this.txtTensao.Name = "txtTensao";
            this.txtTensao.Size = new System.Drawing.Size(142, 20);
            this.txtTensao.TabIndex = 203;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(618, 236);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(52, 13);
            this.label125.TabIndex = 202;
            this.label125.Text = "Potência:";
            // 
            // txtPotencia
            // 
            this.txtPotencia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPotencia.Location = new System.Drawing.Point(673, 232);
            this.txtPotencia.MaxLength = 15;
            this.txtPotencia.Name = "txtPotencia";
            this.txtPotencia.Size = new System.Drawing.Size(92, 20);
            this.txtPotencia.TabIndex = 201;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(481, 236);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(37, 13);
            this.label124.TabIndex = 200;
            this.label124.Text = "Motor:";
            // 
            // txtMotor
            // 
            this.txtMotor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMotor.Location = new System.Drawing.Point(521, 232);
            this.txtMotor.MaxLength = 15;
            this.txtMotor.Name = "txtMotor";
            this.txtMotor.Size = new System.Drawing.Size(94, 20);
            this.txtMotor.TabIndex = 199;
            // 
            // txtRecompra
            // 
            this.txtRecompra.BackColor = System.Drawing.SystemColors.Window;
            this.txtRecompra.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtRecompra.Location = new System.Drawing.Point(859, 232);
            this.txtRecompra.Name = "txtRecompra";
            this.txtRecompra.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtRecompra.NoDigitsAfterDecimalSymbol = 0;
            this.txtRecompra.Size = new System.Drawing.Size(40, 20);
            this.txtRecompra.TabIndex = 198;
            this.txtRecompra.Text = "0";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(765, 236);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(91, 13);
            this.label123.TabIndex = 197;
            this.label123.Text = "Nº dias recompra:";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(338, 215);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(91, 13);
            this.label121.TabIndex = 196;
            this.label121.Text = "Bonus Venda R$:";
            // 
            // txtComPrValor
            // 
            this.txtComPrValor.BackColor = System.Drawing.SystemColors.Window;
            this.txtComPrValor.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtComPrValor.Location = new System.Drawing.Point(430, 212);
            this.txtComPrValor.Name = "txtComPrValor";
            this.txtComPrValor.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtComPrValor.Size = new System.Drawing.Size(60, 20);
            this.txtComPrValor.TabIndex = 195;
            this.txtComPrValor.Text = "0,00";
            // 
            // txtapp
            // 
            this.txtapp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtapp.Location = new System.Drawing.Point(693, 272);
            this.txtapp.MaxLength = 1;
            this.txtapp.Name = "txtapp";
            this.txtapp.Size = new System.Drawing.Size(25, 20);
            this.txtapp.TabIndex = 194;
            this.txtapp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtapp.Leave += new System.EventHandler(this.txtapp_Leave);
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(548, 276);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(142, 13);
            this.label105.TabIndex = 193;
            this.label105.Text = "Enviar produto para delivery:";
            // 
            // txtOrdem
            // 
            this.txtOrdem.BackColor = System.Drawing.SystemColors.Window;
            this.txtOrdem.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtOrdem.Location = new System.Drawing.Point(430, 232);
            this.txtOrdem.Name = "txtOrdem";
            this.txtOrdem.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtOrdem.NoDigitsAfterDecimalSymbol = 0;
            this.txtOrdem.Size = new System.Drawing.Size(41, 20);
            this.txtOrdem.TabIndex = 191;
            this.txtOrdem.Text = "0";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(384, 236);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(41, 13);
            this.label103.TabIndex = 192;
            this.label103.Text = "Ordem:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(273, 276);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(115, 13);
            this.label43.TabIndex = 190;
            this.label43.Text = "Produto Equivalente 2:";
            // 
            // txtcodop2
            // 
            this.txtcodop2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcodop2.Location = new System.Drawing.Point(391, 272);
            this.txtcodop2.MaxLength = 20;
            this.txtcodop2.Name = "txtcodop2";
            this.txtcodop2.Size = new System.Drawing.Size(127, 20);
            this.txtcodop2.TabIndex = 34;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(23, 276);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(115, 13);
            this.label44.TabIndex = 189;
            this.label44.Text = "Produto Equivalente 1:";
            // 
            // txtcodop1
            // 
            this.txtcodop1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcodop1.Location = new System.Drawing.Point(141, 272);
            this.txtcodop1.MaxLength = 20;
            this.txtcodop1.Name = "txtcodop1";
            this.txtcodop1.Size = new System.Drawing.Size(127, 20);
            this.txtcodop1.TabIndex = 33;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(295, 256);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(93, 13);
            this.label42.TabIndex = 186;
            this.label42.Text = "Codigo Substituto:";
            // 
            // txtcodsubstituto
            // 
            this.txtcodsubstituto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcodsubstituto.Location = new System.Drawing.Point(391, 252);
            this.txtcodsubstituto.MaxLength = 20;
            this.txtcodsubstituto.Name = "txtcodsubstituto";
            this.txtcodsubstituto.Size = new System.Drawing.Size(127, 20);
            this.txtcodsubstituto.TabIndex = 32;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(62, 256);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(76, 13);
            this.label41.TabIndex = 184;
            this.label41.Text = "Codigo Similar:";
            // 
            // txtcodsimilar
            // 
            this.txtcodsimilar.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcodsimilar.Location = new System.Drawing.Point(141, 252);
            this.txtcodsimilar.MaxLength = 20;
            this.txtcodsimilar.Name = "txtcodsimilar";
            this.txtcodsimilar.Size = new System.Drawing.Size(127, 20);
            this.txtcodsimilar.TabIndex = 31;
            // 
            // txtQtdeTrib
            // 
            this.txtQtdeTrib.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtdeTrib.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtQtdeTrib.Location = new System.Drawing.Point(859, 212);
            this.txtQtdeTrib.Name = "txtQtdeTrib";
            this.txtQtdeTrib.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtQtdeTrib.NoDigitsAfterDecimalSymbol = 3;
            this.txtQtdeTrib.Size = new System.Drawing.Size(60, 20);
            this.txtQtdeTrib.TabIndex = 58;
            this.txtQtdeTrib.Text = "0,000";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(776, 215);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(80, 13);
            this.label102.TabIndex = 182;
            this.label102.Text = "Qtde Tributária:";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(434, 336);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(55, 13);
            this.label101.TabIndex = 180;
            this.label101.Text = "Categoria:";
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbCategoria.DisplayMember = "c_nome";
            this.cmbCategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategoria.FormattingEnabled = true;
            this.cmbCategoria.Items.AddRange(new object[] {
            "Montagem do cadastro",
            "Exigencias",
            "Limite aprovado",
            "Limite não aprovado"});
            this.cmbCategoria.Location = new System.Drawing.Point(492, 332);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Size = new System.Drawing.Size(242, 21);
            this.cmbCategoria.TabIndex = 41;
            this.cmbCategoria.ValueMember = "c_id";
            // 
            // btnPesqFornecPrincipal
            // 
            this.btnPesqFornecPrincipal.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqFornecPrincipal.Location = new System.Drawing.Point(209, 372);
            this.btnPesqFornecPrincipal.Name = "btnPesqFornecPrincipal";
            this.btnPesqFornecPrincipal.Size = new System.Drawing.Size(20, 20);
            this.btnPesqFornecPrincipal.TabIndex = 178;
            this.btnPesqFornecPrincipal.TabStop = false;
            this.btnPesqFornecPrincipal.Click += new System.EventHandler(this.btnPesqFornecPrincipal_Click);
            // 
            // ptbPesqFornecHomol
            // 
            this.ptbPesqFornecHomol.Image = global::BRISATEC.Properties.Resources._30;
            this.ptbPesqFornecHomol.Location = new System.Drawing.Point(209, 352);
            this.ptbPesqFornecHomol.Name = "ptbPesqFornecHomol";
            this.ptbPesqFornecHomol.Size = new System.Drawing.Size(20, 20);
            this.ptbPesqFornecHomol.TabIndex = 177;
            this.ptbPesqFornecHomol.TabStop = false;
            this.ptbPesqFornecHomol.Click += new System.EventHandler(this.ptbPesqFornecHomol_Click);
            // 
            // txtFornecHomol
            // 
            this.txtFornecHomol.BackColor = System.Drawing.SystemColors.Window;
            this.txtFornecHomol.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFornecHomol.Location = new System.Drawing.Point(141, 352);
            this.txtFornecHomol.Name = "txtFornecHomol";
            this.txtFornecHomol.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtFornecHomol.NoDigitsAfterDecimalSymbol = 0;
            this.txtFornecHomol.Size = new System.Drawing.Size(62, 20);
            this.txtFornecHomol.TabIndex = 42;
            this.txtFornecHomol.Text = "0";
            this.txtFornecHomol.Leave += new System.EventHandler(this.txtFornecHomol_Leave);
            // 
            // txtNomeFonrecHomol
            // 
            this.txtNomeFonrecHomol.Location = new System.Drawing.Point(233, 352);
            this.txtNomeFonrecHomol.MaxLength = 60;
            this.txtNomeFonrecHomol.Name = "txtNomeFonrecHomol";
            this.txtNomeFonrecHomol.ReadOnly = true;
            this.txtNomeFonrecHomol.Size = new System.Drawing.Size(501, 20);
            this.txtNomeFonrecHomol.TabIndex = 175;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(11, 355);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(127, 13);
            this.label100.TabIndex = 176;
            this.label100.Text = "Fornecedor Homologado:";
            // 
            // txtDtDescF
            // 
            this.txtDtDescF.Location = new System.Drawing.Point(398, 392);
            this.txtDtDescF.Mask = "00/00/0000 90:00";
            this.txtDtDescF.Name = "txtDtDescF";
            this.txtDtDescF.Size = new System.Drawing.Size(96, 20);
            this.txtDtDescF.TabIndex = 46;
            this.txtDtDescF.ValidatingType = typeof(System.DateTime);
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(372, 399);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(22, 13);
            this.label99.TabIndex = 171;
            this.label99.Text = "até";
            // 
            // txtDtDescI
            // 
            this.txtDtDescI.Location = new System.Drawing.Point(274, 392);
            this.txtDtDescI.Mask = "00/00/0000 90:00";
            this.txtDtDescI.Name = "txtDtDescI";
            this.txtDtDescI.Size = new System.Drawing.Size(96, 20);
            this.txtDtDescI.TabIndex = 45;
            this.txtDtDescI.ValidatingType = typeof(System.DateTime);
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(217, 396);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(54, 13);
            this.label98.TabIndex = 169;
            this.label98.Text = "Válido de:";
            // 
            // txtDesconto
            // 
            this.txtDesconto.BackColor = System.Drawing.SystemColors.Window;
            this.txtDesconto.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDesconto.Location = new System.Drawing.Point(141, 392);
            this.txtDesconto.Name = "txtDesconto";
            this.txtDesconto.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDesconto.Size = new System.Drawing.Size(48, 20);
            this.txtDesconto.TabIndex = 44;
            this.txtDesconto.Text = "0,00";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(82, 395);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(56, 13);
            this.label97.TabIndex = 168;
            this.label97.Text = "Desconto:";
            // 
            // txtMultiplo
            // 
            this.txtMultiplo.BackColor = System.Drawing.SystemColors.Window;
            this.txtMultiplo.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtMultiplo.Location = new System.Drawing.Point(859, 272);
            this.txtMultiplo.Name = "txtMultiplo";
            this.txtMultiplo.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtMultiplo.NoDigitsAfterDecimalSymbol = 0;
            this.txtMultiplo.Size = new System.Drawing.Size(41, 20);
            this.txtMultiplo.TabIndex = 30;
            this.txtMultiplo.Text = "0";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(810, 276);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(46, 13);
            this.label95.TabIndex = 166;
            this.label95.Text = "Múltiplo:";
            // 
            // txtRoyalty
            // 
            this.txtRoyalty.BackColor = System.Drawing.SystemColors.Window;
            this.txtRoyalty.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtRoyalty.Location = new System.Drawing.Point(859, 72);
            this.txtRoyalty.Name = "txtRoyalty";
            this.txtRoyalty.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtRoyalty.Size = new System.Drawing.Size(60, 20);
            this.txtRoyalty.TabIndex = 51;
            this.txtRoyalty.Text = "0,00";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(811, 75);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(45, 13);
            this.label92.TabIndex = 164;
            this.label92.Text = "Royalty:";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(576, 296);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(67, 13);
            this.label91.TabIndex = 162;
            this.label91.Text = "Cód Fábrica:";
            // 
            // txtCodFab
            // 
            this.txtCodFab.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodFab.Location = new System.Drawing.Point(646, 292);
            this.txtCodFab.MaxLength = 20;
            this.txtCodFab.Name = "txtCodFab";
            this.txtCodFab.Size = new System.Drawing.Size(88, 20);
            this.txtCodFab.TabIndex = 36;
            // 
            // btnFamilia
            // 
            this.btnFamilia.Image = global::BRISATEC.Properties.Resources._30;
            this.btnFamilia.Location = new System.Drawing.Point(209, 332);
            this.btnFamilia.Name = "btnFamilia";
            this.btnFamilia.Size = new System.Drawing.Size(20, 20);
            this.btnFamilia.TabIndex = 160;
            this.btnFamilia.TabStop = false;
            this.btnFamilia.Click += new System.EventHandler(this.btnFamilia_Click);
            // 
            // txtCodFamilia
            // 
            this.txtCodFamilia.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodFamilia.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCodFamilia.Location = new System.Drawing.Point(141, 332);
            this.txtCodFamilia.Name = "txtCodFamilia";
            this.txtCodFamilia.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCodFamilia.NoDigitsAfterDecimalSymbol = 0;
            this.txtCodFamilia.Size = new System.Drawing.Size(62, 20);
            this.txtCodFamilia.TabIndex = 40;
            this.txtCodFamilia.Text = "0";
            this.txtCodFamilia.Leave += new System.EventHandler(this.txtCodFamilia_Leave);
            // 
            // txtNomeFamilia
            // 
            this.txtNomeFamilia.Location = new System.Drawing.Point(233, 332);
            this.txtNomeFamilia.MaxLength = 60;
            this.txtNomeFamilia.Name = "txtNomeFamilia";
            this.txtNomeFamilia.ReadOnly = true;
            this.txtNomeFamilia.Size = new System.Drawing.Size(173, 20);
            this.txtNomeFamilia.TabIndex = 158;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(94, 335);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(44, 13);
            this.label90.TabIndex = 159;
            this.label90.Text = "Família:";
            // 
            // btnModelo
            // 
            this.btnModelo.Image = global::BRISATEC.Properties.Resources._30;
            this.btnModelo.Location = new System.Drawing.Point(560, 312);
            this.btnModelo.Name = "btnModelo";
            this.btnModelo.Size = new System.Drawing.Size(20, 20);
            this.btnModelo.TabIndex = 156;
            this.btnModelo.TabStop = false;
            this.btnModelo.Click += new System.EventHandler(this.btnModelo_Click);
            // 
            // txtCodModelo
            // 
            this.txtCodModelo.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodModelo.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCodModelo.Location = new System.Drawing.Point(492, 312);
            this.txtCodModelo.Name = "txtCodModelo";
            this.txtCodModelo.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCodModelo.NoDigitsAfterDecimalSymbol = 0;
            this.txtCodModelo.Size = new System.Drawing.Size(62, 20);
            this.txtCodModelo.TabIndex = 38;
            this.txtCodModelo.Text = "0";
            this.txtCodModelo.Leave += new System.EventHandler(this.txtCodModelo_Leave);
            // 
            // txtNomeModelo
            // 
            this.txtNomeModelo.Location = new System.Drawing.Point(584, 312);
            this.txtNomeModelo.MaxLength = 60;
            this.txtNomeModelo.Name = "txtNomeModelo";
            this.txtNomeModelo.ReadOnly = true;
            this.txtNomeModelo.Size = new System.Drawing.Size(150, 20);
            this.txtNomeModelo.TabIndex = 39;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(444, 315);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(45, 13);
            this.label89.TabIndex = 155;
            this.label89.Text = "Modelo:";
            // 
            // btnMarca
            // 
            this.btnMarca.Image = global::BRISATEC.Properties.Resources._30;
            this.btnMarca.Location = new System.Drawing.Point(209, 312);
            this.btnMarca.Name = "btnMarca";
            this.btnMarca.Size = new System.Drawing.Size(20, 20);
            this.btnMarca.TabIndex = 152;
            this.btnMarca.TabStop = false;
            this.btnMarca.Click += new System.EventHandler(this.btnMarca_Click);
            // 
            // txtCodMarca
            // 
            this.txtCodMarca.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodMarca.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCodMarca.Location = new System.Drawing.Point(141, 312);
            this.txtCodMarca.Name = "txtCodMarca";
            this.txtCodMarca.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCodMarca.NoDigitsAfterDecimalSymbol = 0;
            this.txtCodMarca.Size = new System.Drawing.Size(62, 20);
            this.txtCodMarca.TabIndex = 37;
            this.txtCodMarca.Text = "0";
            this.txtCodMarca.Leave += new System.EventHandler(this.txtCodMarca_Leave);
            // 
            // txtNomeMarca
            // 
            this.txtNomeMarca.Location = new System.Drawing.Point(233, 312);
            this.txtNomeMarca.MaxLength = 60;
            this.txtNomeMarca.Name = "txtNomeMarca";
            this.txtNomeMarca.ReadOnly = true;
            this.txtNomeMarca.Size = new System.Drawing.Size(173, 20);
            this.txtNomeMarca.TabIndex = 150;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(98, 315);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(40, 13);
            this.label88.TabIndex = 151;
            this.label88.Text = "Marca:";
            // 
            // btnBuscaObs
            // 
            this.btnBuscaObs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuscaObs.Image = global::BRISATEC.Properties.Resources._30;
            this.btnBuscaObs.Location = new System.Drawing.Point(351, 232);
            this.btnBuscaObs.Name = "btnBuscaObs";
            this.btnBuscaObs.Size = new System.Drawing.Size(20, 20);
            this.btnBuscaObs.TabIndex = 147;
            this.btnBuscaObs.TabStop = false;
            this.btnBuscaObs.Click += new System.EventHandler(this.btnBuscaObs_Click);
            // 
            // txtCObsFisc
            // 
            this.txtCObsFisc.BackColor = System.Drawing.SystemColors.Window;
            this.txtCObsFisc.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCObsFisc.Location = new System.Drawing.Point(287, 232);
            this.txtCObsFisc.Name = "txtCObsFisc";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
