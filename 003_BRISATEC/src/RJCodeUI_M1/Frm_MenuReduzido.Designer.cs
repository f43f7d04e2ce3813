namespace RJCodeUI_M1
{
    partial class Frm_MenuReduzido
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_MenuReduzido));
            this.pbSideMenuLogo = new System.Windows.Forms.PictureBox();
            this.biNotifications = new RJCodeUI_M1.RJControls.RJMenuIcon();
            this.pbProfilePicture = new RJCodeUI_M1.RJControls.RJCircularPictureBox();
            this.biUserOptions = new RJCodeUI_M1.RJControls.RJMenuIcon();
            this.dmUserOptions = new RJCodeUI_M1.RJControls.RJDropdownMenu(this.components);
            this.miMyProfile = new FontAwesome.Sharp.IconMenuItem();
            this.miSettings = new FontAwesome.Sharp.IconMenuItem();
            this.btnParametrosFiscais = new RJCodeUI_M1.RJControls.RJMenuButton();
            this.dmParametrosFiscais = new RJCodeUI_M1.RJControls.RJDropdownMenu(this.components);
            this.menuCondicao = new FontAwesome.Sharp.IconMenuItem();
            this.menuTributacao = new FontAwesome.Sharp.IconMenuItem();
            this.menuParametrosIcms = new FontAwesome.Sharp.IconMenuItem();
            this.menuCfop = new FontAwesome.Sharp.IconMenuItem();
            this.btnNotasFiscais = new RJCodeUI_M1.RJControls.RJMenuButton();
            this.btnProdutos = new RJCodeUI_M1.RJControls.RJMenuButton();
            this.dmProdutos = new RJCodeUI_M1.RJControls.RJDropdownMenu(this.components);
            this.menuManutencaoProduto = new FontAwesome.Sharp.IconMenuItem();
            this.menuGrupoProduto = new FontAwesome.Sharp.IconMenuItem();
            this.menuUnidMedida = new FontAwesome.Sharp.IconMenuItem();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnParticipantes = new RJCodeUI_M1.RJControls.RJMenuButton();
            this.btnEmpresa = new RJCodeUI_M1.RJControls.RJMenuButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.lbEmpresa = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lbSiteFone = new System.Windows.Forms.ToolStripLabel();
            this.gbCertificado = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCnpj = new System.Windows.Forms.Label();
            this.lbFaltam = new System.Windows.Forms.Label();
            this.lbVcto = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbDtEmis = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbNome = new RJCodeUI_M1.RJControls.RJLabel();
            this.pnlSideMenu.SuspendLayout();
            this.pnlSideMenuHeader.SuspendLayout();
            this.pnlTitleBar.SuspendLayout();
            this.pnlDesktop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSideMenuLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.biNotifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProfilePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.biUserOptions)).BeginInit();
            this.dmUserOptions.SuspendLayout();
            this.dmParametrosFiscais.SuspendLayout();
            this.dmProdutos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.gbCertificado.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSideMenu
            // 
            this.pnlSideMenu.Controls.Add(this.btnNotasFiscais);
            this.pnlSideMenu.Controls.Add(this.btnParametrosFiscais);
            this.pnlSideMenu.Controls.Add(this.btnParticipantes);
            this.pnlSideMenu.Controls.Add(this.btnProdutos);
            this.pnlSideMenu.Controls.Add(this.btnEmpresa);
            this.pnlSideMenu.Size = new System.Drawing.Size(220, 548);
            this.pnlSideMenu.Controls.SetChildIndex(this.btnEmpresa, 0);
            this.pnlSideMenu.Controls.SetChildIndex(this.btnProdutos, 0);
            this.pnlSideMenu.Controls.SetChildIndex(this.btnParticipantes, 0);
            this.pnlSideMenu.Controls.SetChildIndex(this.btnParametrosFiscais, 0);
            this.pnlSideMenu.Controls.SetChildIndex(this.btnNotasFiscais, 0);
            // 
            // pnlSideMenuHeader
            // 
            this.pnlSideMenuHeader.BackColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.pnlSideMenuHeader.Controls.Add(this.pbSideMenuLogo);
            this.pnlSideMenuHeader.Controls.SetChildIndex(this.pbSideMenuLogo, 0);
            // 
            // pnlTitleBar
            // 
            this.pnlTitleBar.Controls.Add(this.lbNome);
            this.pnlTitleBar.Controls.Add(this.biUserOptions);
            this.pnlTitleBar.Controls.Add(this.pbProfilePicture);
            this.pnlTitleBar.Controls.Add(this.biNotifications);
            this.pnlTitleBar.Location = new System.Drawing.Point(221, 1);
            this.pnlTitleBar.Size = new System.Drawing.Size(958, 60);
            this.pnlTitleBar.Controls.SetChildIndex(this.biNotifications, 0);
            this.pnlTitleBar.Controls.SetChildIndex(this.pbProfilePicture, 0);
            this.pnlTitleBar.Controls.SetChildIndex(this.biUserOptions, 0);
            this.pnlTitleBar.Controls.SetChildIndex(this.lbNome, 0);
            // 
            // pnlDesktop
            // 
            this.pnlDesktop.Controls.Add(this.gbCertificado);
            this.pnlDesktop.Controls.Add(this.toolStrip2);
            this.pnlDesktop.Controls.Add(this.pictureBox2);
            this.pnlDesktop.Location = new System.Drawing.Point(221, 86);
            this.pnlDesktop.Size = new System.Drawing.Size(958, 523);
            this.pnlDesktop.SizeChanged += new System.EventHandler(this.pnlDesktop_SizeChanged);
            // 
            // pnlDesktopHeader
            // 
            this.pnlDesktopHeader.Location = new System.Drawing.Point(221, 61);
            this.pnlDesktopHeader.Size = new System.Drawing.Size(958, 25);
            // 
            // pbSideMenuLogo
            // 
            this.pbSideMenuLogo.Image = global::BRISATEC.Properties.Resources._77;
            this.pbSideMenuLogo.Location = new System.Drawing.Point(16, 10);
            this.pbSideMenuLogo.Name = "pbSideMenuLogo";
            this.pbSideMenuLogo.Size = new System.Drawing.Size(143, 51);
            this.pbSideMenuLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSideMenuLogo.TabIndex = 1;
            this.pbSideMenuLogo.TabStop = false;
            // 
            // biNotifications
            // 
            this.biNotifications.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.biNotifications.BackColor = System.Drawing.Color.Transparent;
            this.biNotifications.BackIcon = false;
            this.biNotifications.Cursor = System.Windows.Forms.Cursors.Hand;
            this.biNotifications.Customizable = false;
            this.biNotifications.DropdownMenu = null;
            this.biNotifications.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.biNotifications.IconChar = FontAwesome.Sharp.IconChar.Bell;
            this.biNotifications.IconColor = System.Drawing.Color.WhiteSmoke;
            this.biNotifications.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.biNotifications.IconSize = 25;
            this.biNotifications.Location = new System.Drawing.Point(930, 25);
            this.biNotifications.Name = "biNotifications";
            this.biNotifications.Size = new System.Drawing.Size(25, 25);
            this.biNotifications.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.biNotifications.TabIndex = 6;
            this.biNotifications.TabStop = false;
            // 
            // pbProfilePicture
            // 
            this.pbProfilePicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbProfilePicture.BorderCapStyle = System.Drawing.Drawing2D.DashCap.Flat;
            this.pbProfilePicture.BorderColor = System.Drawing.Color.RoyalBlue;
            this.pbProfilePicture.BorderColor2 = System.Drawing.Color.HotPink;
            this.pbProfilePicture.BorderLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pbProfilePicture.BorderSize = 0;
            this.pbProfilePicture.Customizable = true;
            this.pbProfilePicture.GradientAngle = 50F;
            this.pbProfilePicture.GradientColor = false;
            this.pbProfilePicture.InitialImage = null;
            this.pbProfilePicture.Location = new System.Drawing.Point(859, 20);
            this.pbProfilePicture.Name = "pbProfilePicture";
            this.pbProfilePicture.Size = new System.Drawing.Size(35, 35);
            this.pbProfilePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbProfilePicture.TabIndex = 7;
            this.pbProfilePicture.TabStop = false;
            // 
            // biUserOptions
            // 
            this.biUserOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.biUserOptions.BackColor = System.Drawing.Color.Transparent;
            this.biUserOptions.BackIcon = false;
            this.biUserOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.biUserOptions.Customizable = false;
            this.biUserOptions.DropdownMenu = this.dmUserOptions;
            this.biUserOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.biUserOptions.IconChar = FontAwesome.Sharp.IconChar.EllipsisV;
            this.biUserOptions.IconColor = System.Drawing.Color.WhiteSmoke;
            this.biUserOptions.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.biUserOptions.IconSize = 25;
            this.biUserOptions.Location = new System.Drawing.Point(899, 25);
            this.biUserOptions.Name = "biUserOptions";
            this.biUserOptions.Size = new System.Drawing.Size(25, 25);
            this.biUserOptions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.biUserOptions.TabIndex = 9;
            this.biUserOptions.TabStop = false;
            // 
            // dmUserOptions
            // 
            this.dmUserOptions.ActiveMenuItem = false;
            this.dmUserOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dmUserOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMyProfile,
            this.miSettings});
            this.dmUserOptions.Name = "dmUserOptions";
            this.dmUserOptions.OwnerIsMenuButton = false;
            this.dmUserOptions.Size = new System.Drawing.Size(161, 48);
            // 
            // miMyProfile
            // 
            this.miMyProfile.IconChar = FontAwesome.Sharp.IconChar.UserAlt;
            this.miMyProfile.IconColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.miMyProfile.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.miMyProfile.IconSize = 21;
            this.miMyProfile.Name = "miMyProfile";
            this.miMyProfile.Size = new System.Drawing.Size(160, 22);
            this.miMyProfile.Text = "Meu Perfil";
            this.miMyProfile.Click += new System.EventHandler(this.miMyProfile_Click);
            // 
            // miSettings
            // 
            this.miSettings.IconChar = FontAwesome.Sharp.IconChar.Tools;
            this.miSettings.IconColor = System.Drawing.Color.FromArgb(47, 168, 210);
            this.miSettings.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.miSettings.IconSize = 21;
            this.miSettings.Name = "miSettings";
            this.miSettings.Size = new System.Drawing.Size(160, 22);
            this.miSettings.Text = "Configuração";
            this.miSettings.Visible = false;
            this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
            // 
            // btnParametrosFiscais
            // 
            this.btnParametrosFiscais.BackColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.btnParametrosFiscais.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnParametrosFiscais.BackgroundImage")));
            this.btnParametrosFiscais.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnParametrosFiscais.DropdownMenu = this.dmParametrosFiscais;
            this.btnParametrosFiscais.FlatAppearance.BorderSize = 0;
            this.btnParametrosFiscais.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParametrosFiscais.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.btnParametrosFiscais.ForeColor = System.Drawing.Color.White;
            this.btnParametrosFiscais.IconChar = FontAwesome.Sharp.IconChar.BalanceScaleRight;
            this.btnParametrosFiscais.IconColor = System.Drawing.Color.White;
            this.btnParametrosFiscais.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnParametrosFiscais.IconSize = 28;
            this.btnParametrosFiscais.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnParametrosFiscais.Location = new System.Drawing.Point(0, 230);
            this.btnParametrosFiscais.Name = "btnParametrosFiscais";
            this.btnParametrosFiscais.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.btnParametrosFiscais.Size = new System.Drawing.Size(220, 55);
            this.btnParametrosFiscais.TabIndex = 1;
            this.btnParametrosFiscais.Text = "   Parâmetros Fiscais";
            this.btnParametrosFiscais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnParametrosFiscais.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnParametrosFiscais.UseVisualStyleBackColor = false;
            this.btnParametrosFiscais.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // dmParametrosFiscais
            // 
            this.dmParametrosFiscais.ActiveMenuItem = false;
            this.dmParametrosFiscais.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dmParametrosFiscais.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCondicao,
            this.menuTributacao,
            this.menuParametrosIcms,
            this.menuCfop});
            this.dmParametrosFiscais.Name = "dmCustomForms";
            this.dmParametrosFiscais.OwnerIsMenuButton = false;
            this.dmParametrosFiscais.Size = new System.Drawing.Size(206, 92);
            // 
            // menuCondicao
            // 
            this.menuCondicao.IconChar = FontAwesome.Sharp.IconChar.ListOl;
            this.menuCondicao.IconColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.menuCondicao.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.menuCondicao.Name = "menuCondicao";
            this.menuCondicao.Size = new System.Drawing.Size(205, 22);
            this.menuCondicao.Text = "Condição";
            // 
            // menuTributacao
            // 
            this.menuTributacao.IconChar = FontAwesome.Sharp.IconChar.BalanceScaleRight;
            this.menuTributacao.IconColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.menuTributacao.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.menuTributacao.Name = "menuTributacao";
            this.menuTributacao.Size = new System.Drawing.Size(205, 22);
            this.menuTributacao.Text = "Tributação";
            // 
            // menuParametrosIcms
            // 
            this.menuParametrosIcms.IconChar = FontAwesome.Sharp.IconChar.ListAlt;
            this.menuParametrosIcms.IconColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.menuParametrosIcms.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.menuParametrosIcms.Name = "menuParametrosIcms";
            this.menuParametrosIcms.Size = new System.Drawing.Size(205, 22);
            this.menuParametrosIcms.Text = "Parâmetros do ICMS";
            // 
            // menuCfop
            // 
            this.menuCfop.IconChar = FontAwesome.Sharp.IconChar.ListUl;
            this.menuCfop.IconColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.menuCfop.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.menuCfop.Name = "menuCfop";
            this.menuCfop.Size = new System.Drawing.Size(205, 22);
            this.menuCfop.Text = "CFOP";
            // 
            // btnNotasFiscais
            // 
            this.btnNotasFiscais.BackColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.btnNotasFiscais.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnNotasFiscais.DropdownMenu = null;
            this.btnNotasFiscais.FlatAppearance.BorderSize = 0;
            this.btnNotasFiscais.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotasFiscais.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.btnNotasFiscais.ForeColor = System.Drawing.Color.White;
            this.btnNotasFiscais.IconChar = FontAwesome.Sharp.IconChar.ShoppingCart;
            this.btnNotasFiscais.IconColor = System.Drawing.Color.White;
            this.btnNotasFiscais.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnNotasFiscais.IconSize = 28;
            this.btnNotasFiscais.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotasFiscais.Location = new System.Drawing.Point(0, 285);
            this.btnNotasFiscais.Name = "btnNotasFiscais";
            this.btnNotasFiscais.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.btnNotasFiscais.Size = new System.Drawing.Size(220, 55);
            this.btnNotasFiscais.TabIndex = 2;
            this.btnNotasFiscais.Text = "   Notas Fiscais";
            this.btnNotasFiscais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotasFiscais.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNotasFiscais.UseVisualStyleBackColor = false;
            // 
            // btnProdutos
            // 
            this.btnProdutos.BackColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.btnProdutos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnProdutos.BackgroundImage")));
            this.btnProdutos.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProdutos.DropdownMenu = this.dmProdutos;
            this.btnProdutos.FlatAppearance.BorderSize = 0;
            this.btnProdutos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProdutos.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.btnProdutos.ForeColor = System.Drawing.Color.White;
            this.btnProdutos.IconChar = FontAwesome.Sharp.IconChar.Boxes;
            this.btnProdutos.IconColor = System.Drawing.Color.White;
            this.btnProdutos.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnProdutos.IconSize = 28;
            this.btnProdutos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProdutos.Location = new System.Drawing.Point(0, 120);
            this.btnProdutos.Name = "btnProdutos";
            this.btnProdutos.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.btnProdutos.Size = new System.Drawing.Size(220, 55);
            this.btnProdutos.TabIndex = 5;
            this.btnProdutos.Text = "   Produtos";
            this.btnProdutos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProdutos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProdutos.UseVisualStyleBackColor = false;
            this.btnProdutos.Click += new System.EventHandler(this.btnUserControls_Click);
            // 
            // dmProdutos
            // 
            this.dmProdutos.ActiveMenuItem = false;
            this.dmProdutos.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dmProdutos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuManutencaoProduto,
            this.menuGrupoProduto,
            this.menuUnidMedida});
            this.dmProdutos.Name = "dmCustomControls";
            this.dmProdutos.OwnerIsMenuButton = false;
            this.dmProdutos.Size = new System.Drawing.Size(200, 92);
            // 
            // menuManutencaoProduto
            // 
            this.menuManutencaoProduto.IconChar = FontAwesome.Sharp.IconChar.BoxOpen;
            this.menuManutencaoProduto.IconColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.menuManutencaoProduto.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.menuManutencaoProduto.Name = "menuManutencaoProduto";
            this.menuManutencaoProduto.Size = new System.Drawing.Size(199, 22);
            this.menuManutencaoProduto.Text = "Manutenção";
            // 
            // menuGrupoProduto
            // 
            this.menuGrupoProduto.IconChar = FontAwesome.Sharp.IconChar.Tag;
            this.menuGrupoProduto.IconColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.menuGrupoProduto.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.menuGrupoProduto.Name = "menuGrupoProduto";
            this.menuGrupoProduto.Size = new System.Drawing.Size(199, 22);
            this.menuGrupoProduto.Text = "Grupo / Sub Grupo";
            this.menuGrupoProduto.Click += new System.EventHandler(this.menuGrupoProduto_Click);
            // 
            // menuUnidMedida
            // 
            this.menuUnidMedida.IconChar = FontAwesome.Sharp.IconChar.WeightHanging;
            this.menuUnidMedida.IconColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.menuUnidMedida.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.menuUnidMedida.Name = "menuUnidMedida";
            this.menuUnidMedida.Size = new System.Drawing.Size(199, 22);
            this.menuUnidMedida.Text = "Unidade de Medida";
            this.menuUnidMedida.Click += new System.EventHandler(this.menuUnidMedida_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::BRISATEC.Properties.Resources.dorlanex;
            this.pictureBox2.Location = new System.Drawing.Point(213, 95);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(560, 261);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // btnParticipantes
            // 
            this.btnParticipantes.BackColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.btnParticipantes.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnParticipantes.DropdownMenu = null;
            this.btnParticipantes.FlatAppearance.BorderSize = 0;
            this.btnParticipantes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(66, 60, 109);
            this.btnParticipantes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParticipantes.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.btnParticipantes.ForeColor = System.Drawing.Color.White;
            this.btnParticipantes.IconChar = FontAwesome.Sharp.IconChar.UserAlt;
            this.btnParticipantes.IconColor = System.Drawing.Color.White;
            this.btnParticipantes.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnParticipantes.IconSize = 28;
            this.btnParticipantes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnParticipantes.Location = new System.Drawing.Point(0, 175);
            this.btnParticipantes.Name = "btnParticipantes";
            this.btnParticipantes.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.btnParticipantes.Size = new System.Drawing.Size(220, 55);
            this.btnParticipantes.TabIndex = 7;
            this.btnParticipantes.Text = "   Participante";
            this.btnParticipantes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnParticipantes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnParticipantes.UseVisualStyleBackColor = false;
            // 
            // btnEmpresa
            // 
            this.btnEmpresa.BackColor = System.Drawing.Color.FromArgb(0, 125, 237);
            this.btnEmpresa.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnEmpresa.DropdownMenu = null;
            this.btnEmpresa.FlatAppearance.BorderSize = 0;
            this.btnEmpresa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmpresa.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.btnEmpresa.ForeColor = System.Drawing.Color.White;
            this.btnEmpresa.IconChar = FontAwesome.Sharp.IconChar.Building;
            this.btnEmpresa.IconColor = System.Drawing.Color.White;
            this.btnEmpresa.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnEmpresa.IconSize = 28;
            this.btnEmpresa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmpresa.Location = new System.Drawing.Point(0, 65);
            this.btnEmpresa.Name = "btnEmpresa";
            this.btnEmpresa.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.btnEmpresa.Size = new System.Drawing.Size(220, 55);
            this.btnEmpresa.TabIndex = 6;
            this.btnEmpresa.Text = "   Empresa";
            this.btnEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmpresa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEmpresa.UseVisualStyleBackColor = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbEmpresa,
            this.toolStripSeparator1,
            this.lbSiteFone});
            this.toolStrip2.Location = new System.Drawing.Point(0, 498);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(958, 25);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // lbEmpresa
            // 
            this.lbEmpresa.Name = "lbEmpresa";
            this.lbEmpresa.Size = new System.Drawing.Size(86, 22);
            this.lbEmpresa.Text = "toolStripLabel1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // lbSiteFone
            // 
            this.lbSiteFone.Name = "lbSiteFone";
            this.lbSiteFone.Size = new System.Drawing.Size(315, 22);
            this.lbSiteFone.Text = "Dorlanex - www.dorlanex.example - (00) 0000-0000";
            // 
            // gbCertificado
            // 
            this.gbCertificado.BackColor = System.Drawing.Color.Transparent;
            this.gbCertificado.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbCertificado.BackgroundImage")));
            this.gbCertificado.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.gbCertificado.Controls.Add(this.label2);
            this.gbCertificado.Controls.Add(this.txtCnpj);
            this.gbCertificado.Controls.Add(this.lbFaltam);
            this.gbCertificado.Controls.Add(this.lbVcto);
            this.gbCertificado.Controls.Add(this.label3);
            this.gbCertificado.Controls.Add(this.lbDtEmis);
            this.gbCertificado.Controls.Add(this.label1);
            this.gbCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCertificado.ForeColor = System.Drawing.Color.Navy;
            this.gbCertificado.Location = new System.Drawing.Point(5, 383);
            this.gbCertificado.Name = "gbCertificado";
            this.gbCertificado.Size = new System.Drawing.Size(215, 108);
            this.gbCertificado.TabIndex = 5;
            this.gbCertificado.TabStop = false;
            this.gbCertificado.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(72, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Certificado Digital";
            // 
            // txtCnpj
            // 
            this.txtCnpj.AutoSize = true;
            this.txtCnpj.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCnpj.ForeColor = System.Drawing.Color.White;
            this.txtCnpj.Location = new System.Drawing.Point(97, 15);
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.Size = new System.Drawing.Size(26, 12);
            this.txtCnpj.TabIndex = 5;
            this.txtCnpj.Text = "cnpj";
            // 
            // lbFaltam
            // 
            this.lbFaltam.AutoSize = true;
            this.lbFaltam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFaltam.ForeColor = System.Drawing.Color.Navy;
            this.lbFaltam.Location = new System.Drawing.Point(11, 90);
            this.lbFaltam.Name = "lbFaltam";
            this.lbFaltam.Size = new System.Drawing.Size(187, 13);
            this.lbFaltam.TabIndex = 4;
            this.lbFaltam.Text = "Faltam 1000 dia(s) para vencer!";
            // 
            // lbVcto
            // 
            this.lbVcto.AutoSize = true;
            this.lbVcto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVcto.Location = new System.Drawing.Point(88, 71);
            this.lbVcto.Name = "lbVcto";
            this.lbVcto.Size = new System.Drawing.Size(111, 13);
            this.lbVcto.TabIndex = 3;
            this.lbVcto.Text = "01/01/0001 00:00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(14, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Vencimento:";
            // 
            // lbDtEmis
            // 
            this.lbDtEmis.AutoSize = true;
            this.lbDtEmis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDtEmis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDtEmis.Location = new System.Drawing.Point(88, 56);
            this.lbDtEmis.Name = "lbDtEmis";
            this.lbDtEmis.Size = new System.Drawing.Size(111, 13);
            this.lbDtEmis.TabIndex = 1;
            this.lbDtEmis.Text = "01/01/0001 00:00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(31, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Emissão:";
            // 
            // lbNome
            // 
            this.lbNome.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbNome.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lbNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNome.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbNome.LinkLabel = false;
            this.lbNome.Location = new System.Drawing.Point(607, 30);
            this.lbNome.Name = "lbNome";
            this.lbNome.Size = new System.Drawing.Size(238, 25);
            this.lbNome.Style = RJCodeUI_M1.RJControls.LabelStyle.BarText;
            this.lbNome.TabIndex = 6;
            this.lbNome.Text = "Username";
            this.lbNome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Frm_MenuReduzido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.BorderSize = 1;
            this.ClientSize = new System.Drawing.Size(1180, 610);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_MenuReduzido";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "   ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.pnlTitleBar, 0);
            this.Controls.SetChildIndex(this.pnlDesktopHeader, 0);
            this.Controls.SetChildIndex(this.pnlDesktop, 0);
            this.pnlSideMenu.ResumeLayout(false);
            this.pnlSideMenuHeader.ResumeLayout(false);
            this.pnlSideMenuHeader.PerformLayout();
            this.pnlTitleBar.ResumeLayout(false);
            this.pnlTitleBar.PerformLayout();
            this.pnlDesktop.ResumeLayout(false);
            this.pnlDesktop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSideMenuLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.biNotifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProfilePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.biUserOptions)).EndInit();
            this.dmUserOptions.ResumeLayout(false);
            this.dmParametrosFiscais.ResumeLayout(false);
            this.dmProdutos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.gbCertificado.ResumeLayout(false);
            this.gbCertificado.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbSideMenuLogo;
        private RJCodeUI_M1.RJControls.RJMenuIcon biUserOptions;
        private RJCodeUI_M1.RJControls.RJCircularPictureBox pbProfilePicture;
        private RJCodeUI_M1.RJControls.RJMenuIcon biNotifications;
        private RJCodeUI_M1.RJControls.RJDropdownMenu dmUserOptions;
        private FontAwesome.Sharp.IconMenuItem miMyProfile;
        private FontAwesome.Sharp.IconMenuItem miSettings;
        private RJCodeUI_M1.RJControls.RJMenuButton btnProdutos;
        private RJCodeUI_M1.RJControls.RJMenuButton btnNotasFiscais;
        private RJCodeUI_M1.RJControls.RJMenuButton btnParametrosFiscais;
        private RJCodeUI_M1.RJControls.RJDropdownMenu dmProdutos;
        private System.Windows.Forms.PictureBox pictureBox2;
        private RJCodeUI_M1.RJControls.RJMenuButton btnParticipantes;
        private RJCodeUI_M1.RJControls.RJMenuButton btnEmpresa;
        private RJCodeUI_M1.RJControls.RJDropdownMenu dmParametrosFiscais;
        private FontAwesome.Sharp.IconMenuItem menuManutencaoProduto;
        private FontAwesome.Sharp.IconMenuItem menuGrupoProduto;
        private FontAwesome.Sharp.IconMenuItem menuUnidMedida;
        private FontAwesome.Sharp.IconMenuItem menuCondicao;
        private FontAwesome.Sharp.IconMenuItem menuTributacao;
        private FontAwesome.Sharp.IconMenuItem menuParametrosIcms;
        private FontAwesome.Sharp.IconMenuItem menuCfop;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel lbEmpresa;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel lbSiteFone;
        private System.Windows.Forms.GroupBox gbCertificado;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label txtCnpj;
        private System.Windows.Forms.Label lbFaltam;
        private System.Windows.Forms.Label lbVcto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbDtEmis;
        private System.Windows.Forms.Label label1;
        private RJCodeUI_M1.RJControls.RJLabel lbNome;
    }
}
