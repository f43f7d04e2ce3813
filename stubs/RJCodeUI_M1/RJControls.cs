// Stand-in for the RJCodeUI_M1 kit's controls (RJCodeUI_M1.RJControls), built on the WinForms
// controls and on the FontAwesome.Sharp stand-in. Only the controls and the properties that the
// project's screens set.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FontAwesome.Sharp;

namespace RJCodeUI_M1.RJControls
{
    public enum LabelStyle { Normal, BarText }

    /// <summary>Drop-down menu opened by an RJMenuButton or an RJMenuIcon.</summary>
    public class RJDropdownMenu : ContextMenuStrip
    {
        public RJDropdownMenu(IContainer container) : base(container) { }

        public bool ActiveMenuItem { get; set; }
        public bool OwnerIsMenuButton { get; set; }
    }

    /// <summary>Side-menu button with an icon; a click also opens its drop-down menu at its right.</summary>
    public class RJMenuButton : IconButton
    {
        public RJDropdownMenu DropdownMenu { get; set; }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (DropdownMenu != null) DropdownMenu.Show(this, Width, 0);
        }
    }

    /// <summary>Title-bar icon; a click opens its drop-down menu below it.</summary>
    public class RJMenuIcon : IconPictureBox
    {
        public bool BackIcon { get; set; }
        public bool Customizable { get; set; }
        public RJDropdownMenu DropdownMenu { get; set; }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (DropdownMenu != null) DropdownMenu.Show(this, 0, Height);
        }
    }

    public class RJLabel : Label
    {
        public bool LinkLabel { get; set; }
        public LabelStyle Style { get; set; }
    }

    /// <summary>Picture box cut to a circle, with an optional (gradient) border.</summary>
    public class RJCircularPictureBox : PictureBox
    {
        public int BorderSize { get; set; } = 2;
        public Color BorderColor { get; set; } = Color.RoyalBlue;
        public Color BorderColor2 { get; set; } = Color.HotPink;
        public DashStyle BorderLineStyle { get; set; } = DashStyle.Solid;
        public DashCap BorderCapStyle { get; set; } = DashCap.Flat;
        public float GradientAngle { get; set; } = 50F;
        public bool GradientColor { get; set; }
        public bool Customizable { get; set; }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            if (Width < 1 || Height < 1) return;
            using (var path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, Width, Height);
                Region = new Region(path);
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (BorderSize <= 0 || Width <= BorderSize || Height <= BorderSize) return;
            var rect = new Rectangle(BorderSize / 2, BorderSize / 2, Width - BorderSize - 1, Height - BorderSize - 1);
            Brush brush = GradientColor
                ? (Brush)new LinearGradientBrush(ClientRectangle, BorderColor, BorderColor2, GradientAngle)
                : new SolidBrush(BorderColor);
            using (brush)
            using (var pen = new Pen(brush, BorderSize) { DashStyle = BorderLineStyle, DashCap = BorderCapStyle })
            {
                pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                pe.Graphics.DrawEllipse(pen, rect);
            }
        }
    }
}
