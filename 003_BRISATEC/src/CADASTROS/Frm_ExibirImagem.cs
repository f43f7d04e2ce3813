using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BRISATEC.OUTROS
{
    /// <summary>
    /// Shows a product photo full size: the file (or web address) in caminho, or the given image
    /// when there is no path.
    /// </summary>
    public class Frm_ExibirImagem : Form
    {
        public Frm_ExibirImagem(string caminho, Image imagem)
        {
            Text = "Imagem - " + caminho;
            Name = "Frm_ExibirImagem";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);
            PictureBox ptbImagem = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Name = "ptbImagem" };
            Controls.Add(ptbImagem);
            if (!string.IsNullOrEmpty(caminho) && File.Exists(caminho))
            {
                // Read through a copy so the file is not kept locked while the window is open.
                using (Image arquivo = Image.FromFile(caminho))
                    ptbImagem.Image = new Bitmap(arquivo);
            }
            else if (!string.IsNullOrEmpty(caminho))
            {
                ptbImagem.ImageLocation = caminho;
            }
            else
            {
                ptbImagem.Image = imagem;
            }
        }
    }
}
