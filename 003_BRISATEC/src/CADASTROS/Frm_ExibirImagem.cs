using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BRISATEC.OUTROS
{
    /// <summary>
    /// Shows a product photo full size: the file (or web address) in caminho, or the given image
    /// when there is no path.
    /// </summary>
    public partial class Frm_ExibirImagem : Form
    {
        public Frm_ExibirImagem(string caminho, Image imagem)
        {
            InitializeComponent();
            Text = "Imagem - " + caminho;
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
