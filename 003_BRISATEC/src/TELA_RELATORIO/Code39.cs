using System;
using System.Drawing;

namespace BRISATEC.TELA_MENU
{
    /// <summary>
    /// Code 39 barcode drawn into a Bitmap (the NFS-e layouts print it from the saved PNG). The
    /// text is framed by the '*' start/stop character; each character is 5 bars and 4 spaces, 3 of
    /// them wide, followed by a narrow-space gap before the next character.
    /// </summary>
    public class Code39
    {
        // Element widths per character, bar/space alternating from a bar: N narrow, W wide.
        private const string CARACTERES = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
        private static readonly string[] PADROES = {
            "NNNWWNWNN", "WNNWNNNNW", "NNWWNNNNW", "WNWWNNNNN", "NNNWWNNNW", "WNNWWNNNN", "NNWWWNNNN", "NNNWNNWNW", "WNNWNNWNN", "NNWWNNWNN",
            "WNNNNWNNW", "NNWNNWNNW", "WNWNNWNNN", "NNNNWWNNW", "WNNNWWNNN", "NNWNWWNNN", "NNNNNWWNW", "WNNNNWWNN", "NNWNNWWNN", "NNNNWWWNN",
            "WNNNNNNWW", "NNWNNNNWW", "WNWNNNNWN", "NNNNWNNWW", "WNNNWNNWN", "NNWNWNNWN", "NNNNNNWWW", "WNNNNNWWN", "NNWNNNWWN", "NNNNWNWWN",
            "WWNNNNNNW", "NWWNNNNNW", "WWWNNNNNN", "NWNNWNNNW", "WWNNWNNNN", "NWWNWNNNN", "NWNNNNWNW", "WWNNNNWNN", "NWWNNNWNN",
            "NWNWNWNNN", "NWNWNNNWN", "NWNNNWNWN", "NNNWNWNWN", "NWNNWNWNN" };

        private readonly string codigo;
        private readonly int altura, margemEsq, margemDir, margemSup, margemInf, espacoTexto, intervalo, estreita, larga;
        private readonly bool exibeTexto;

        /// <summary>
        /// codigo: the text (upper case, digits, "-. $/+%"); altura: bar height; exibeTexto: writes
        /// the text under the bars; then the left, right, top and bottom margins, the space
        /// between bars and text, the gap between characters and the narrow and wide widths, all
        /// in pixels.
        /// </summary>
        public Code39(string codigo, int altura, bool exibeTexto, int margemEsq, int margemDir, int margemSup, int margemInf,
            int espacoTexto, int intervalo, int estreita, int larga)
        {
            foreach (char c in codigo)
                if (c == '*' || CARACTERES.IndexOf(c) < 0)
                    throw new ArgumentException("Caractere inválido para Code 39: '" + c + "'");
            this.codigo = codigo;
            this.altura = altura;
            this.exibeTexto = exibeTexto;
            this.margemEsq = margemEsq;
            this.margemDir = margemDir;
            this.margemSup = margemSup;
            this.margemInf = margemInf;
            this.espacoTexto = espacoTexto;
            this.intervalo = intervalo;
            this.estreita = estreita;
            this.larga = larga;
        }

        public Bitmap Paint()
        {
            string texto = "*" + codigo + "*";
            int largura = margemEsq + margemDir + intervalo * (texto.Length - 1);
            foreach (char c in texto)
                foreach (char e in PADROES[CARACTERES.IndexOf(c)])
                    largura += e == 'W' ? larga : estreita;

            using (Font fonte = new Font(FontFamily.GenericSansSerif, 8))
            {
                int alturaTexto = exibeTexto ? espacoTexto + fonte.Height : 0;
                Bitmap bmp = new Bitmap(largura, margemSup + altura + alturaTexto + margemInf);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    int x = margemEsq;
                    foreach (char c in texto)
                    {
                        string padrao = PADROES[CARACTERES.IndexOf(c)];
                        for (int i = 0; i < padrao.Length; i++)
                        {
                            int w = padrao[i] == 'W' ? larga : estreita;
                            if (i % 2 == 0)
                                g.FillRectangle(Brushes.Black, x, margemSup, w, altura);
                            x += w;
                        }
                        x += intervalo;
                    }
                    if (exibeTexto)
                    {
                        SizeF tam = g.MeasureString(codigo, fonte);
                        g.DrawString(codigo, fonte, Brushes.Black, (largura - tam.Width) / 2, margemSup + altura + espacoTexto);
                    }
                }
                return bmp;
            }
        }
    }
}
