// Stand-in for FontAwesome.Sharp: WinForms controls that show a Font Awesome icon. The icon font
// is not here, so an icon is drawn as a plain glyph: the first letter of the icon's name in the
// icon colour. Only the icons and members that the project (and the RJCodeUI_M1 stand-in) use.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public enum IconChar
    {
        None, BalanceScaleRight, Bell, BoxOpen, Boxes, Building, EllipsisV, ListAlt, ListOl, ListUl,
        ShoppingCart, Tag, Tools, UserAlt, WeightHanging
    }

    public enum IconFont { Auto }

    internal static class IconGlyph
    {
        // Draws the plain glyph for an icon; null for IconChar.None or a size below 1.
        public static Bitmap Draw(IconChar icon, Color color, int size)
        {
            if (icon == IconChar.None || size < 1) return null;
            var bmp = new Bitmap(size, size);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(1f, size * 0.6f), FontStyle.Bold, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(color))
            using (var fmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                g.DrawString(icon.ToString().Substring(0, 1), font, brush, new RectangleF(0, 0, size, size), fmt);
            }
            return bmp;
        }
    }

    public class IconButton : Button
    {
        private IconChar iconChar;
        private Color iconColor = Color.Black;
        private int iconSize = 48;

        public IconChar IconChar { get { return iconChar; } set { iconChar = value; UpdateIcon(); } }
        public Color IconColor { get { return iconColor; } set { iconColor = value; UpdateIcon(); } }
        public IconFont IconFont { get; set; }
        public int IconSize { get { return iconSize; } set { iconSize = value; UpdateIcon(); } }

        private void UpdateIcon() { Image = IconGlyph.Draw(iconChar, iconColor, iconSize); }
    }

    public class IconPictureBox : PictureBox
    {
        private IconChar iconChar;
        private Color iconColor = Color.Black;
        private int iconSize = 32;

        public IconChar IconChar { get { return iconChar; } set { iconChar = value; UpdateIcon(); } }
        public Color IconColor { get { return iconColor; } set { iconColor = value; UpdateIcon(); } }
        public IconFont IconFont { get; set; }
        public int IconSize { get { return iconSize; } set { iconSize = value; UpdateIcon(); } }

        private void UpdateIcon() { Image = IconGlyph.Draw(iconChar, iconColor, iconSize); }
    }

    public class IconMenuItem : ToolStripMenuItem
    {
        private IconChar iconChar;
        private Color iconColor = Color.Black;
        private int iconSize = 16;

        public IconChar IconChar { get { return iconChar; } set { iconChar = value; UpdateIcon(); } }
        public Color IconColor { get { return iconColor; } set { iconColor = value; UpdateIcon(); } }
        public IconFont IconFont { get; set; }
        public int IconSize { get { return iconSize; } set { iconSize = value; UpdateIcon(); } }

        private void UpdateIcon() { Image = IconGlyph.Draw(iconChar, iconColor, iconSize); }
    }
}
