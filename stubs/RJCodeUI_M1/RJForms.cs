// Stand-in for the RJCodeUI_M1 kit's forms (RJCodeUI_M1.RJForms): the main form with a side menu,
// a title bar and a desktop where child screens open, and the appearance settings form. Built on
// the WinForms controls; only the members that the project's screens use.
using System;
using System.Drawing;
using System.Windows.Forms;
using FontAwesome.Sharp;
using RJCodeUI_M1.RJControls;
using RJCodeUI_M1.Settings;

namespace RJCodeUI_M1.RJForms
{
    public class RJMainForm : Form
    {
        protected Panel pnlSideMenu;
        protected Panel pnlSideMenuHeader;
        protected Panel pnlTitleBar;
        protected Panel pnlDesktopHeader;
        protected Panel pnlDesktop;
        private readonly IconPictureBox childIcon;
        private readonly Label childCaption;
        private Form activeChild;

        public RJMainForm()
        {
            pnlSideMenu = new Panel { Name = "pnlSideMenu", Dock = DockStyle.Left, Width = 220, BackColor = RJColors.SideMenu };
            pnlSideMenuHeader = new Panel { Name = "pnlSideMenuHeader", Dock = DockStyle.Top, Height = 65 };
            pnlTitleBar = new Panel { Name = "pnlTitleBar", Dock = DockStyle.Top, Height = 60, BackColor = UIAppearance.PrimaryStyleColor };
            pnlDesktopHeader = new Panel { Name = "pnlDesktopHeader", Dock = DockStyle.Top, Height = 25, BackColor = UIAppearance.PrimaryStyleColor };
            pnlDesktop = new Panel { Name = "pnlDesktop", Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke };
            childIcon = new IconPictureBox { Dock = DockStyle.Left, Width = 25, IconSize = 20, IconColor = Color.WhiteSmoke, BackColor = Color.Transparent };
            childCaption = new Label { Dock = DockStyle.Fill, ForeColor = Color.WhiteSmoke, TextAlign = ContentAlignment.MiddleLeft };
            pnlDesktopHeader.Controls.Add(childCaption);
            pnlDesktopHeader.Controls.Add(childIcon);
            pnlSideMenu.Controls.Add(pnlSideMenuHeader);
            Controls.Add(pnlDesktop);
            Controls.Add(pnlDesktopHeader);
            Controls.Add(pnlTitleBar);
            Controls.Add(pnlSideMenu);
        }

        /// <summary>As the kit's main window, closing it ends the program.</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Application.Exit();
        }

        /// <summary>Colour of the form's edge (the form's padding shows it).</summary>
        public Color BorderColor { get { return BackColor; } set { BackColor = value; } }

        public int BorderSize { get { return Padding.All; } set { Padding = new Padding(value); } }

        /// <summary>
        /// Opens the screen made by createForm inside the desktop panel, in place of the one open
        /// before, and shows its caption and the given icon in the desktop header.
        /// </summary>
        protected void OpenChildForm(Func<Form> createForm, object senderMenu = null, RJMenuButton ownerButton = null, IconChar icon = IconChar.None)
        {
            Form child = createForm();
            if (activeChild != null && !activeChild.IsDisposed) activeChild.Close();
            activeChild = child;
            child.TopLevel = false;
            child.FormBorderStyle = FormBorderStyle.None;
            child.Dock = DockStyle.Fill;
            pnlDesktop.Controls.Add(child);
            child.BringToFront();
            childIcon.IconChar = icon;
            childCaption.Text = ownerButton != null ? ownerButton.Text.Trim() + " / " + child.Text : child.Text;
            child.Show();
        }
    }

    /// <summary>Lets the user pick the kit's colours and saves them for the next start.</summary>
    public class RJSettingsForm : Form
    {
        public RJSettingsForm()
        {
            Text = "Configuração";
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(10) };
            panel.Controls.Add(ColorButton("Cor principal", () => UIAppearance.PrimaryStyleColor, UIAppearance.alteraCorPrimary));
            panel.Controls.Add(ColorButton("Cor do menu", () => RJColors.SideMenu, RJColors.alteraCorMenu));
            Controls.Add(panel);
        }

        private static Button ColorButton(string text, Func<Color> get, Action<Color> set)
        {
            var button = new Button { Text = text, AutoSize = true, BackColor = get() };
            button.Click += (s, e) =>
            {
                using (var dialog = new ColorDialog { Color = get() })
                {
                    if (dialog.ShowDialog() != DialogResult.OK) return;
                    set(dialog.Color);
                    button.BackColor = dialog.Color;
                    SettingsManager.SaveAppearanceSettings();
                }
            };
            return button;
        }
    }
}

namespace RJCodeUI_M1.TestAndDemo
{
    // The kit's demo screens that the reduced menu can open: each stands in as an empty screen
    // with its caption.
    public class FormProducts : Form { public FormProducts() { Text = "Produtos"; } }
    public class FormCustomer : Form { public FormCustomer() { Text = "Clientes"; } }
    public class FormSalesOrder : Form { public FormSalesOrder() { Text = "Pedidos de venda"; } }
    public class FormCommonControls : Form { public FormCommonControls() { Text = "Controles comuns"; } }
    public class FormComponentControls : Form { public FormComponentControls() { Text = "Componentes"; } }
    public class FormMenuControls : Form { public FormMenuControls() { Text = "Menus"; } }
    public class FormContainerControls : Form { public FormContainerControls() { Text = "Contêineres"; } }
    public class FormDataControls : Form { public FormDataControls() { Text = "Controles de dados"; } }
    public class FormSpecialControls : Form { public FormSpecialControls() { Text = "Controles especiais"; } }
    public class FormRJBaseFormDoc : Form { public FormRJBaseFormDoc() { Text = "Formulário base"; } }
    public class FormRJMainFormDoc : Form { public FormRJMainFormDoc() { Text = "Formulário principal"; } }
    public class FormRJChildFormDoc : Form { public FormRJChildFormDoc() { Text = "Formulário secundário"; } }
}
