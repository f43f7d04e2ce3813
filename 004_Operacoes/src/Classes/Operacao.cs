/*
 * Provides a set of stateless helpers. The first builds an authorization code by reading the
 * serial number of the system drive's volume and encrypting a text form of it with a repeating
 * key. Both Criptografar variants pad or cut the word to a fixed length and then pass it to the
 * private Criptografia routine. The rest of the class computes date differences, converts between
 * integers, BCD values, byte arrays and strings of raw character codes, formats error messages,
 * and adds or removes a per-user startup entry. No fields are shared between calls, so any method
 * can be called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Operacoes.Classes
{
    public class Operacao
    {
        private const int KEY_ALL_ACCESS = 0x20006;

        //Essa função retorna o número serial do HD. Necessário para a proteção do aplicativo.  
        [DllImport("Kernel32.dll", EntryPoint = "GetVolumeInformation")]
        public static extern long GetVolumeInformation
            (
                string PathName, 
                System.Text.StringBuilder VolumeNameBuffer, 
                UInt32 VolumeNameSize, 
                ref Int32 VolumeSerialNumber,
                ref UInt32 MaximumComponentLength, 
                ref UInt32 FileSystemFlags, 
                System.Text.StringBuilder FileSystemNameBuffer, 
                UInt32 FileSystemNameSize
            );




        #region Proteção do aplicativo - Serial do HD.

        /// <summary>
        /// Retorna o serial do HD onde existe o Sistema Operacional instalado.
        /// </summary>
        /// <returns>Serial do HD.</returns>
        public int BuscarSerialHD()
        {
            try
            {
                // serialNum stays 0 if the API does not fill it, so 0 is what an unsuccessful
                // lookup returns. The serial arrives as a signed Int32, so a serial with its top
                // bit set comes back negative.
                int serialNum = 0;
                uint a = 0, b = 0;

                StringBuilder volname = new StringBuilder(255); // System.Text.StringBuilder
                StringBuilder sysname = new StringBuilder(255);//System.Text.StringBuilder
                // SystemDrive holds only a drive name such as C:, and the API expects a root path,
                // so a backslash is appended to give C:\.
                string rootdir = Environment.GetEnvironmentVariable("SystemDrive") + "\\"; //C:\\ 

                // The API also fills a and b with the maximum component length and the file system
                // flags, and fills both buffers with the volume and file system names. Neither
                // these values nor result are read afterwards; only serialNum is used.
                long result = GetVolumeInformation(rootdir, volname, (uint)volname.Capacity, ref serialNum, ref a, ref b, sysname, (uint)sysname.Capacity);

                return serialNum;
            }
            catch(Exception ex)
            {
                // A failure reaches callers as a plain Exception that carries only the original
                // message, so callers cannot catch it by its original type.
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Método utilizado para gerar o código de autorização para o aplicativo, através da criptografia com a chave do utilizador.
        /// </summary>
        /// <param name="strPalavra">Número do serial da placa HD.</param>
        /// <param name="intTamanho">Tamanho da palavra a ser criptografada.</param>
        /// <param name="strChave">Chave do utilizador do aplicativo.</param>
        /// <param name="chrCaracter">Caracter usado para preencher o campo caso seja tenha tamanho menor que o campo destino.</param>
        /// <returns>Serial informado após criptografia com a chave do cliente.</returns>
        public string Criptografar(string strPalavra, int intTamanho, string strChave, char chrCaracter)
        {
            try
            {
                // The input is trimmed first and then padded, so the encrypted text always covers
                // exactly intTamanho characters. For example, " 1234 " with size 6 and '0' becomes
                // "123400".
                strPalavra = strPalavra.Trim().PadRight(intTamanho, chrCaracter);
                // PadRight never shortens a string, so Substring is what cuts longer input:
                // "12345678" with size 6 is encrypted as "123456".
                strPalavra = Criptografia(strPalavra.Substring(0, intTamanho), strChave);
                return strPalavra;
            }
            catch
            {
                // Any failure returns an empty string instead of throwing. This includes a null
                // word and a negative size. An empty key also gives an empty string, through
                // Criptografia's own catch.
                return String.Empty;
            }
        }

        /// <summary>
        /// Método utilizado para gerar o código de autorização para o aplicativo, através da criptografia com a chave do utilizador.
        /// </summary>
        /// <param name="strPalavra">Número do serial da placa HD.</param>
        /// <param name="intTamanho">Tamanho da palavra a ser criptografada.</param>
        /// <param name="strChave">Chave do utilizador do aplicativo.</param>
        /// <param name="chrCaracter">Caracter usado para preencher o campo caso seja tenha tamanho menor que o campo destino.</param>
        /// <returns>Serial informado após criptografia com a chave do cliente.</returns>
        public string CriptografarComEspaco(string strPalavra, int intTamanho, string strChave, char chrCaracter)
        {
            try
            {
                // This variant does not trim, so leading and trailing spaces count toward the
                // length. For example, " 12" with size 4 and '0' becomes " 120".
                strPalavra = strPalavra.PadRight(intTamanho, chrCaracter);
                strPalavra = Criptografia(strPalavra.Substring(0, intTamanho), strChave);
                return strPalavra;
            }
            catch
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// Faz a criptografia usada pelo aplicativo
        /// </summary>
        /// <param name="strPalavra">Palavra a ser criptografada</param>
        /// <param name="strChave">chave a ser usada</param>
        /// <returns>Palavra criptografada.</returns>
        string Criptografia(string strPalavra, string strChave)
        {
            string d = string.Empty;
            int A = 0, I = 0, n = 0;
            bool fim = false;

            try
            {
                for (int c = 0; c < strPalavra.Length; c++)
                {
                    if (!(I < strChave.Length))
                    {
                        I = 0;
                    }
                    string tam = strChave.Substring(I, 1);
                    // ORing with 128 sets the high bit of the key code, so every XOR flips bit 7
                    // of the character.
                    n = Convert.ToInt32(strChave[I]) | 128;
                    A = Convert.ToInt32(strPalavra[c]);
                    fim = true;

                    do
                    {
                        // The XOR repeats until the value falls outside 0–30 and outside 128–158.
                        // A value below 31 is raised by 128 and a value from 128 to 158 is lowered
                        // by 128 before the next XOR. Example with key 'A' (65|128=193) and word
                        // 'X' (88): 88^193=153, which falls in 128–158, so it becomes 25. Then
                        // 25^193=216, which is emitted as character 216.
                        A = A ^ n;
                        if (A < 31)
                        {
                            A += 128;
                        }
                        else
                        {
                            if (A > 127 && A < 159)
                            {
                                A -= 128;
                            }
                            else
                            {
                                // ConvertFromUtf32 turns the accepted code into a string, which is
                                // appended to d, and clearing fim ends the loop for this
                                // character.
                                d = string.Format("{0}{1}", d, char.ConvertFromUtf32(A));
                                fim = false;
                            }
                        }
                    } while (fim);
                    // The key position advances once per input character, however many XOR passes
                    // were needed.
                    I++;
                }

                return d;
            }
            catch
            {
                // An exception, such as Substring failing on an empty key, discards any partial
                // output and returns an empty string.
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Faz a diferença entre duas datas passadas por parâmetro.
        /// </summary>
        /// <param name="Data1">Data1</param>
        /// <param name="Data2">Data2</param>
        /// <param name="Tipo">Tipo: 1 - Dias
        ///                         2 - Horas
        ///                         3 - Milisegundos
        ///                         4 - Minutos
        ///                         5 - Segundos
        /// </param>
        /// <returns>double</returns>
        public double DateDiff(DateTime data1, DateTime data2, int intTipo)
        {
            try
            {
                // The difference is data1 minus data2, so it is positive when data1 is later. For
                // example, 10:30 minus 10:00 with type 4 gives 30.
                TimeSpan diferenca = data1 - data2;
                switch (intTipo)
                {
                    case 1: //Dias
                        return diferenca.TotalDays;
                    case 2: //Horas
                        return diferenca.TotalHours;
                    case 3: //Milisegundos
                        return diferenca.TotalMilliseconds;
                    case 4: //Minutos
                        return diferenca.TotalMinutes;
                    case 5: //Segundos
                        return diferenca.TotalSeconds;
                    // Any type code other than 1 to 5, including 0 and negative values, falls back
                    // to days.
                    default:
                        return diferenca.TotalDays;
                }
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #region Métodos e Funções para o Banco de Dados, quando necessitar enviar valores para BCD.

        /// <summary>
        /// Converte um valor de inteiro para Binary Coded Decimal - BDC.
        /// </summary>
        /// <param name="intValor">Valor decimal.</param>
        public int IntToBCD(int intValor)
        {
            int valor = 0;
            int resto = 0;
            try
            {
                // Only two decimal digits are packed: 45 becomes 4*16+5 = 69 (0x45). Values from
                // 100 up do not give valid BCD, for example 123 gives 12*16+3 = 195.
                valor = intValor / 10;
                resto = intValor % 10;
                valor = (valor * 16) + resto;
                return valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converte um valor em BCD para inteiro.
        /// </summary>
        /// <param name="bytValor">Valor em byte.</param>
        public int BCDToInt(byte bytValor)
        {
            int quociente = 0;
            int resto = 0;
            int valor = 0;
            string str = String.Empty;
            try
            {
                valor = Convert.ToInt32(bytValor);
                // The high nibble and low nibble are written side by side as decimal text and then
                // parsed. For example, 0x45 (69) gives "4" and "5", which is 45. A nibble above 9
                // yields three digits, for example 0x1A gives "1" and "10", which is 110.
                quociente = valor / 16;
                resto = valor % 16;
                str = String.Format("{0}{1}", quociente, resto);
                valor = int.Parse(str);
                return valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Converte um valor para Hexadecimal e retorna o valor em byte desse Hexadecimal.
        /// </summary>
        /// <param name="intValorHexa">Valor em inteiro que será convertido em Hexadecimal.</param>
        /// <returns>Byte com o numero Hexadecimal.</returns>
        public byte LongToByteHexa(long lngValor)
        {
            int intValor = 0;

            try
            {
                // The value is formatted as hex and parsed straight back, so the number is
                // unchanged. For example, 200 becomes "C8", then "0xC8", then 200 again. Only 0 to
                // 255 survive Convert.ToByte; larger or negative values throw an overflow
                // exception.
                string valorHexa = String.Format("{0:X}", lngValor);
                valorHexa = String.Format("0x{0}", valorHexa);
                intValor = Convert.ToInt32(valorHexa, 16);

                byte bytHexa = Convert.ToByte(intValor);

                return bytHexa;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Métodos de Conversão

        /// <summary>
        /// Pega os valores da sring Hexadecimal, e retorna um valor decimal unsigned.
        /// </summary>
        /// <param name="strHexa">Valores Hexadecimais.</param>
        /// <returns>Decimal unsigned</returns>
        public long StringHexaToLong(string strHexa)
        {
            string strValor = String.Empty;
            uint unValor = 0;
            try
            {
                // Each character's code is formatted as hex and parsed back, which gives the code
                // itself. The string must have at least four characters, or indexing throws.
                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[0]));
                uint valor1 = Convert.ToUInt32(strValor, 16);

                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[1]));
                uint valor2 = Convert.ToUInt32(strValor, 16);

                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[2]));
                uint valor3 = Convert.ToUInt32(strValor, 16);

                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[3]));
                uint valor4 = Convert.ToUInt32(strValor, 16);

                // The first four character codes are combined most significant first. For example,
                // codes 1, 2, 3 and 4 give 16909060 (0x01020304). Each code is expected to fit in
                // a byte.
                unValor = ((valor1 * 16777216) + (valor2 * 65536) + (valor3 * 256) + valor4);
                return unValor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pega os valores da sring Hexadecimal, e retorna um valor decimal unsigned.
        /// </summary>
        /// <param name="strHexa">Valores Hexadecimais.</param>
        /// <returns>Decimal unsigned</returns>
        public long StringHexaToLongInvertido(string strHexa)
        {
            string strValor = String.Empty;
            uint unValor = 0;
            try
            {
                // The order is reversed here, so the fourth character is the most significant. For
                // example, codes 1, 2, 3 and 4 give 67305985 (0x04030201).
                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[3]));
                uint valor1 = Convert.ToUInt32(strValor, 16);

                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[2]));
                uint valor2 = Convert.ToUInt32(strValor, 16);

                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[1]));
                uint valor3 = Convert.ToUInt32(strValor, 16);

                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[0]));
                uint valor4 = Convert.ToUInt32(strValor, 16);

                long valor = ((valor1 * 16777216) + (valor2 * 65536) + (valor3 * 256) + valor4);
                return valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converte o parametro passado para um array com quatro bytes.
        /// </summary>
        /// <param name="lngValor">Valor que será convertido.</param>
        /// <returns>Um array de quatro bytes.</returns>
        public byte[] LongTo4BytesRepresentation(long lngValor)
        {
            long quociente1, quociente2, quociente3, resto;
            byte[] bytValores = new byte[4];
            try
            {
                // The value is split into four bytes by repeated division, most significant first.
                // For example, 16909060 gives {1, 2, 3, 4}, which is the inverse of
                // StringHexaToLong. Values of 2^32 or more, or negative values, make
                // Convert.ToByte throw.
                quociente1 = lngValor / 16777216;
                quociente2 = (lngValor - (quociente1 * 16777216)) / 65536;
                quociente3 = (lngValor - (quociente1 * 16777216) - (quociente2 * 65536)) / 256;
                resto = lngValor - (quociente1 * 16777216) - (quociente2 * 65536) - (quociente3 * 256);
                bytValores[0] = Convert.ToByte(quociente1);
                bytValores[1] = Convert.ToByte(quociente2);
                bytValores[2] = Convert.ToByte(quociente3);
                bytValores[3] = Convert.ToByte(resto);
                return bytValores;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converte o parametro passado para um array com dois bytes.
        /// </summary>
        /// <param name="lngValor">Valor que será convertido.</param>
        /// <returns>Um array de dois bytes.</returns>
        public byte[] LongTo2BytesRepresentation(long lngValor)
        {
            long quociente,resto;
            byte[] bytValores = new byte[2];
            try
            {
                // The value is split into a high byte and a low byte. For example, 258 gives {1,
                // 2}. Only 0 to 65535 convert without an overflow exception.
                quociente = lngValor / 256;
                resto = lngValor - (quociente * 256);
                bytValores[0] = Convert.ToByte(quociente);
                bytValores[1] = Convert.ToByte(resto);
                return bytValores;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pega os valores da sring Hexadecimal, e retorna um valor decimal unsigned.
        /// </summary>
        /// <param name="strHexa">Valores Hexadecimais.</param>
        /// <returns>Decimal unsigned</returns>
        public long String2HexaToLong(string strHexa)
        {
            string strValor = String.Empty;
            uint unValor = 0;
            try
            {
                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[0]));
                uint valor1 = Convert.ToUInt32(strValor, 16);

                strValor = String.Format("{0:X}", Convert.ToInt32(strHexa[1]));
                uint valor2 = Convert.ToUInt32(strValor, 16);
                
                // The first two character codes are combined high byte first, which mirrors
                // LongTo2BytesRepresentation. For example, codes 1 and 2 give 258.
                unValor = ((valor1 * 256) + valor2);
                return unValor;
            }
            catch (Exception ex)
            {
                throw ex;
            } 
        }
        #endregion

        /// <summary>
        /// Exibe a mensagem de exceção padrão.
        /// </summary>
        /// <param name="e">Exception de Execução</param>
        /// <param name="strMensagem">Mensagem flat para exceção.</param>
        /// <returns>String Mensagem Exceção Padrão.</returns>
        public string GetMensagemDeErro(Exception exception, string strMensagem, string strComponente, string strClasse, string strMetodo)
        {
            string strRetorno = String.Empty;
            try
            {
                // A message that already contains "Erro:" is returned untouched, which stops
                // layers that rethrow from wrapping the same details twice. The messages thrown by
                // ValidacaoXML contain it and therefore pass through as they are.
                if (exception.Message.Contains("Erro:"))
                    return exception.Message;

                // The text holds the caller's message, the exception message, the component, class
                // and method names, the current time, and the stack trace, each on its own line.
                strRetorno = String.Format("{0}. \nErro: {1}. \nComponente: {2}. \nClasse: {3}. \nMétodo: {4}. \nData: {5}. \n--------------- \nStackTrace: \n{6}.",
                                            strMensagem, 
                                            exception.Message, 
                                            strComponente, 
                                            strClasse, 
                                            strMetodo,
                                            DateTime.Now,
                                            exception.StackTrace);
                return strRetorno;
            }
            catch (Exception ex)
            {
                // If formatting fails, for instance because exception is null, a fallback message
                // is built from this class's own namespace and type name instead of throwing.
                return String.Format("Erro: {0}. \nComponente: {1}. \nClasse: {2}. \nMétodo: SetMensagemDeErro. \nData: {3}. \n--------------- \nStackTrace: \n{4}.",
                                            ex.Message, 
                                            this.GetType().Namespace, 
                                            this.GetType().ToString(),
                                            DateTime.Now,
                                            ex.StackTrace);
            }
        }

        #region Roda aplicativo na inicialização do Windows
        // Set the application startup for the CurrentUser 
        public bool SetStartup(string strAppName, bool blnEnable, string strPath)
        {
            // This Run key sits under HKEY_CURRENT_USER, so the entry affects only the current
            // user's logon.
            string runKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
            try
            {
                if (blnEnable)
                {
                    // The key is opened for writing. The value name is strAppName and its data is
                    // strPath, so a second call with the same name overwrites the first path.
                    RegistryKey sk1 = Registry.CurrentUser.OpenSubKey(runKey, true);
                    sk1.SetValue(strAppName, strPath);
                    sk1.Close();
                }
                else
                {
                    RegistryKey sk1 = Registry.CurrentUser.OpenSubKey(runKey, true);
                    // Passing false means that removing a name that does not exist raises no
                    // error. If the Run key itself is missing, OpenSubKey yields null and the
                    // resulting exception is rethrown.
                    sk1.DeleteValue(strAppName, false);
                    sk1.Close();
                }

                // True is the only value returned; every failure surfaces as an exception instead.
                return true;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Filtra a informação presente no array e retorna o resultado baseado no index passado por parâmetro.
        /// </summary>
        /// <typeparam name="T">Tipo do array que será usado.</typeparam>
        /// <param name="index">Index do array que deseja retornar.</param>
        /// <param name="args">Array com dados a ser filtrado.</param>
        /// <returns>Array filtrado.</returns>
        public static T Choose<T>(int index, params T[] args)
        {
            // The index is zero-based, and an index outside the array gives default(T) instead of
            // throwing. For example, Choose(1, "a", "b", "c") gives "b" and Choose(3, "a", "b",
            // "c") gives null.
            if (index < 0 || index >= args.Length)
            {
                return default(T);
            }
            return args[index];
        }
    }
}
