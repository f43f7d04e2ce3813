/*
 * Turns a base64 image string into bytes, after removing CRLF pairs and changing spaces to '+'.
 */
using System;
using System.Text;

namespace CLASSE
{
    public class DecodificarImagem
    {
        public byte[] DecodeBase64(string img)
        {
            img = FixBase64ForImage(img);
            return Convert.FromBase64String(img);
        }

        public string FixBase64ForImage(string Image)
        {
            System.Text.StringBuilder d = new System.Text.StringBuilder(Image, Image.Length);
            
            d.Replace("\r\n", String.Empty);
            // Without this step, the decoder would skip spaces as whitespace.
            d.Replace(" ", "+");

            return d.ToString();
        }
    }
}
