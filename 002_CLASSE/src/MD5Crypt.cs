/*
 * Turns a connection string into Base64 text and back with Triple DES. Each call builds a fresh
 * cipher through cifra, whose 16-byte key is the MD5 digest of the UTF-8 bytes of chave.
 * Criptografar and Descriptografar therefore agree only while chave is unchanged. Text encrypted
 * under another key phrase fails to decrypt or comes back garbled.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CLASSE
{
    /// <summary>
    /// Encrypts and decrypts the connection string that the screens pass around
    /// ("host*port*user*password*database"): Triple DES keyed by the MD5 hash of the key phrase,
    /// Base64 text.
    /// </summary>
    public static class MD5Crypt
    {
        const string chave = "BRISATEC-conexao";

        static TripleDESCryptoServiceProvider cifra()
        {
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                // ECB with PKCS7 pads the input to a multiple of 8 bytes. For example, a 20-byte
                // string becomes 24 bytes, which Base64 turns into 32 characters.
                return new TripleDESCryptoServiceProvider
                {
                    Key = md5.ComputeHash(Encoding.UTF8.GetBytes(chave)),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };
            }
        }

        public static string Criptografar(string texto)
        {
            using (TripleDESCryptoServiceProvider des = cifra())
            {
                byte[] dados = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(dados, 0, dados.Length));
            }
        }

        public static string Descriptografar(string texto)
        {
            using (TripleDESCryptoServiceProvider des = cifra())
            {
                // FromBase64String throws FormatException on text that is not Base64, before any
                // decryption is attempted.
                byte[] dados = Convert.FromBase64String(texto);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(dados, 0, dados.Length));
            }
        }
    }
}
