/*
 * Appends plain-text log lines and labelled error records to files under a given directory, and
 * writes single values into an Excel workbook. Each text method builds its path from the
 * directory, a name with '/' and ':' turned into spaces and trimmed, and an extension. It creates
 * the directory and touches the file, then checks whether the file is larger than 999,999,999
 * bytes. The first two methods then drop the file's first 15 lines through a temporary copy. The
 * SemCircular methods instead copy the whole file to a timestamped name and delete it. Failures
 * are swallowed, except in RegistrarLog for names containing bombas.
 */
using System;
using System.Linq;
using System.IO;

//usado na função GravarEmArquivoExcel
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;


namespace Operacoes.Classes
{
    /// <summary>
    /// Holds no state; every method opens and closes its own writers, so one instance can serve any
    /// number of directories and files.
    /// </summary>
    public class Loger
    {
        public Loger() { }        

        #region RegistrarLogErro
        /// <summary>
        /// Writes one error record: six labelled lines, a dash separator and a space-filled line.
        /// The record is appended after the size check and trim. data is formatted by the current
        /// culture's default DateTime pattern.
        /// </summary>
        public void RegistrarLogErro(string strDiretorio, string strArquivo, string strAplicacao, string strClasse,
            string strMetodo, string strLinha, string strMsgErro, DateTime data)
        {
            try
            {
                
                // Example: strArquivo erro/app:1 under C:\Logs gives C:\Logs\erro app 1.txt; left
                // in, '/' would act as a folder separator and ':' is not allowed in a Windows file
                // name.
                string arquivo = string.Format("{0}\\{1}.txt", strDiretorio, strArquivo.Replace('/', ' ').Replace(':', ' ').Trim());
                
                Directory.CreateDirectory(strDiretorio); //cria o diretorio caso não exista!
                // Opening for append and closing at once creates a missing file, so FileInfo below
                // can read a length instead of throwing FileNotFoundException.
                StreamWriter sw = new StreamWriter(arquivo, true); //o true agrega linhas ao arquivo...
                sw.Close();

                FileInfo info = new FileInfo(arquivo);

                //se deu mais de 1GB, apaga as 15 primeiras linhas!               
                if (info.Length > 999999999)
                {
                    // contador counts the lines skipped; once it reaches 15, every later line is
                    // copied to the Temp-suffixed file beside the original. Each call past the
                    // threshold removes just these 15 lines before appending its own record.
                    int contador = 0;
                    string strTMP = string.Format("{0}\\{1}Temp.txt", strDiretorio, strArquivo.Replace('/', ' ').Replace(':', ' ').Trim());
                    //arq temporario
               
                    using (StreamReader sr = new StreamReader(arquivo))
                    {
                        using (StreamWriter newSw = new StreamWriter(strTMP))//arquivo temporario
                        {
                            string linhaLida;
                            while ((linhaLida = sr.ReadLine()) != null)
                            {
                                if (contador < 15)//não grava essas 15 primeiras linhas =S
                                {
                                    contador++;
                                }
                                else
                                {
                                    newSw.WriteLine(linhaLida);
                                }

                            }
                        }
                    }

                    // The using blocks have already closed both streams, so the original can be
                    // deleted; the delete must come first because File.Move throws when the target
                    // name still exists.
                    File.Delete(arquivo);//arquivo original
                    File.Move(strTMP, arquivo);
                }

                // The record is written through a fresh append writer; any exception here or
                // above, such as a locked file, is discarded by the empty catch and the method
                // returns normally.
                sw = new StreamWriter(arquivo, true);
                sw.WriteLine("APLICAÇÃO:      {0}", strAplicacao);
                sw.WriteLine("CLASSE:         {0}", strClasse);
                sw.WriteLine("MÉTODO:         {0}", strMetodo);
                sw.WriteLine("LINHA:          {0}", strLinha);
                sw.WriteLine("DATA:           {0}", data);
                sw.WriteLine("ERRO:           {0}", strMsgErro);
                sw.WriteLine("----------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                sw.WriteLine("                                                                                                                                                                            ");

                sw.Close();
            }
            catch { }
        }
        #endregion

        #region RegistrarLog
        /// <summary>
        /// Appends strMensagem as a single line to a file with extension strExtensao, default txt,
        /// using the same directory creation, size check and 15-line trim as RegistrarLogErro.
        /// </summary>
        public void RegistrarLog(string strDiretorio, string strArquivo, string strMensagem, string strExtensao = "txt")
        {
            try
            {

                string arquivo = string.Format("{0}\\{1}.{2}", strDiretorio, strArquivo.Replace('/', ' ').Replace(':', ' ').Trim(), strExtensao);

                Directory.CreateDirectory(strDiretorio); //cria o diretorio caso não exista                
                StreamWriter sw = new StreamWriter(arquivo, true); //o true agrega linhas ao arquivo...
                sw.Close();

                FileInfo info = new FileInfo(arquivo);
                
                //se deu mais de 1GB, apaga as 15 primeiras linhas!               
                if (info.Length > 999999999)
                {
                    int contador = 0;
                    // The temporary name keeps the extension: name app with extension csv gives
                    // appTemp.csv in the same directory.
                    string strTMP = string.Format("{0}\\{1}Temp.{2}", strDiretorio, strArquivo.Replace('/', ' ').Replace(':', ' ').Trim(), strExtensao);
                   //arq temporario
               
                    using (StreamReader sr = new StreamReader(arquivo))
                    {
                        using (StreamWriter newSw = new StreamWriter(strTMP))//arquivo temporario
                        {
                            string strLinha;
                            while ((strLinha = sr.ReadLine()) != null)
                            {
                                if (contador < 15)//não grava essas 15 primeiras linhas =S
                                {
                                    contador++;
                                }
                                else
                                {
                                    newSw.WriteLine(strLinha);
                                }

                            }
                        }
                    }

                    File.Delete(arquivo);//arquivo original
                    File.Move(strTMP, arquivo);
                }

                sw = new StreamWriter(arquivo, true);
                sw.WriteLine(strMensagem);

                sw.Close();
            }
            catch {
                // Only when the file name contains bombas, case-sensitively, is the exception
                // rethrown with its original stack; every other failure is dropped. A null
                // strArquivo fails above and again here, so that NullReferenceException escapes.
                if (strArquivo.Contains("bombas"))
                {
                    throw;//utilizado para monitoramento bombas
                }
            }
        }
        #endregion

        #region GravarEmArquivoExcel
        /// <summary>
        /// Opens strDiretorio\strArquivo.xls in a hidden Excel instance, writes strValor into the
        /// first empty cell of column intColuna on the first sheet, and saves. Unlike the text
        /// methods, the name is not altered and the directory is not created; every failure is
        /// swallowed.
        /// </summary>
        public void GravarEmArquivoExcel(string strDiretorio, string strArquivo, string strValor, int intColuna)
        {
            string arquivo;
            Microsoft.Office.Interop.Excel._Workbook workbook = null;
            Microsoft.Office.Interop.Excel._Worksheet workSheet = null;
            Microsoft.Office.Interop.Excel.Application excel = null;

            try
            {
                excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = false;

                arquivo = string.Format("{0}\\{1}.xls", strDiretorio, strArquivo);

                // Type.Missing for every optional argument leaves Excel's own defaults for
                // read-only mode, password, format and the rest.
                workbook = excel.Workbooks.Open(arquivo, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                //acessa a planilha1 solicitada                                               
                workSheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.Sheets[1];

                //procura o proximo campo vazio..
                for (int i = 2; i <= workSheet.Rows.Count; i++)
                {
                    // The scan starts at row 2, so row 1 is never written. It stops at the first
                    // cell whose Value is null. If the loop finds no empty cell, nothing is
                    // written, but the workbook is still saved.
                    if ((workSheet.Cells[i, intColuna]).Value == null)
                    {
                        // Assigning a string to the cell sets its value; the break keeps the value
                        // to a single cell.
                        workSheet.Cells[i, intColuna] = strValor;
                        break;
                    }
                }

                //salva o arquivo
                workbook.Save();
            }
            catch { }
            finally
            {
                //fecha o arquivo, pelo Excel...
                try
                {
                    if (workbook != null)
                    {
                        workbook.Close(false, Type.Missing, System.Reflection.Missing.Value);
                    }
                }
                catch { }
                // Close passes false so nothing is saved again; Quit then ends the
                // hidden Excel instance.
                try
                {
                    if (excel != null)
                    {
                        excel.Quit();
                    }
                }
                catch { }
                // The COM wrappers are released after Quit, sheet first and application last, and
                // each variable is nulled. This drops the references that would otherwise keep the
                // Excel process alive.
                if (workSheet != null)
                {
                    Marshal.ReleaseComObject(workSheet);
                }
                workSheet = null;
                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }
                workbook = null;
                if (excel != null)
                {
                    Marshal.ReleaseComObject(excel);
                }
                excel = null;
            }
        }
        #endregion        

        #region RegistrarLogSemCircular
        /// <summary>
        /// Same append as RegistrarLog, but a file over the threshold is kept whole: it is copied
        /// to a timestamped name and deleted, so the write below starts a new file. Every failure
        /// is discarded, including for bombas names.
        /// </summary>
        public void RegistrarLogSemCircular(string strDiretorio, string strArquivo, string strMensagem, string strExtensao="txt")
        {
            try
            {
                string arq = strArquivo.Replace('/', ' ').Replace(':', ' ').Trim();
                string arquivo = string.Format("{0}\\{1}.{2}", strDiretorio, arq, strExtensao);

                Directory.CreateDirectory(strDiretorio); //cria o diretorio caso não exista                
                StreamWriter sw = new StreamWriter(arquivo, true); //o true agrega linhas ao arquivo...
                sw.Close();

                FileInfo info = new FileInfo(arquivo);

                //se deu mais de 1GB, renomeia e cria novo
                if (info.Length > 999999999)
                {
                    // Example: name app with extension txt becomes app_ followed by
                    // day-month-year-hour-minute-second and .txt. File.Copy throws if that name
                    // already exists, and the catch then drops the message.
                    string arquivoRenomeado = string.Format("{0}\\{1}_{2}.{3}", strDiretorio, arq, DateTime.Now.ToString("dd-MM-yyyy-hh-mm-ss"), strExtensao);
                    File.Copy(arquivo, arquivoRenomeado);
                    File.Delete(arquivo);//arquivo original

                }

                sw = new StreamWriter(arquivo, true);
                sw.WriteLine(strMensagem);

                sw.Close();
            }
            catch
            {
            }
        }
        #endregion

        #region RegistrarLogErroSemCircular
        /// <summary>
        /// Writes the same record layout as RegistrarLogErro, always to a .txt file, but with the
        /// copy-and-delete rollover of RegistrarLogSemCircular instead of trimming lines.
        /// </summary>
        public void RegistrarLogErroSemCircular(string strDiretorio, string strArquivo, string strAplicacao, string strClasse,
            string strMetodo, string strLinha, string strMsgErro, DateTime data)
        {
            try
            {
                string arq = strArquivo.Replace('/', ' ').Replace(':', ' ').Trim();
                string arquivo = string.Format("{0}\\{1}.txt", strDiretorio, arq);

                Directory.CreateDirectory(strDiretorio); //cria o diretorio caso não exista
                StreamWriter sw = new StreamWriter(arquivo, true); //o true agrega linhas ao arquivo...
                sw.Close();

                FileInfo info = new FileInfo(arquivo);

                //se deu mais de 1GB, renomeia e cria novo
                if (info.Length > 999999999)
                {
                    string arquivoRenomeado = string.Format("{0}\\{1}_{2}.txt", strDiretorio, arq, DateTime.Now.ToString("dd-MM-yyyy-hh-mm-ss"));
                    File.Copy(arquivo, arquivoRenomeado);
                    File.Delete(arquivo);//arquivo original

                }

                sw = new StreamWriter(arquivo, true);
                sw.WriteLine("APLICAÇÃO:      {0}", strAplicacao);
                sw.WriteLine("CLASSE:         {0}", strClasse);
                sw.WriteLine("MÉTODO:         {0}", strMetodo);
                sw.WriteLine("LINHA:          {0}", strLinha);
                sw.WriteLine("DATA:           {0}", data);
                sw.WriteLine("ERRO:           {0}", strMsgErro);
                sw.WriteLine("----------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                sw.WriteLine("                                                                                                                                                                            ");

                sw.Close();
            }
            catch { }        
        }
        #endregion
    }
}
