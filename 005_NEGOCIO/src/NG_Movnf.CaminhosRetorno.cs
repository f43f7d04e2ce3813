/*
 * Builds the paths of DFe XML files under a base folder, choosing a file name suffix from an
 * operation code and the key of whichever document object is passed. The three document objects
 * are checked in a fixed order: the Movnf note first, then the Conhec, and the Mdfe as the last
 * fallback. Response files are placed in a "retorno" subfolder, and finished files go under
 * "enviadas/autorizados" in a year-month folder. ArquivoDisponivel is the only method that touches
 * the disk, and it lets a caller check whether a built path can be opened exclusively.
 */
using System;
using System.IO;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Only a Movnf produces a path, and with a null Movnf the result is an empty string. For
        /// tipo "LOTE" the name is built from the note key with a num-lot suffix, and any other
        /// tipo uses the batch number instead.
        /// </summary>
        private static string MontarCaminhoLoteProRec(string pastaDFe, string tipo, int lote, CLASSE.CL_Movnf objMovnf, CLASSE.CL_Conhec objConhec, CLASSE.CL_Mdfe objMdfe)
        {
            if (objMovnf != null)
            {
                if (tipo == "LOTE")
                {
                    return Path.Combine(pastaDFe, "retorno", objMovnf.nf_chavenf + "-num-lot.xml");
                }
                else
                {
                    // The batch number is padded to 15 digits, so lote 42 becomes
                    // "000000000000042-pro-rec.xml".
                    return Path.Combine(pastaDFe, "retorno", lote.ToString("000000000000000") + "-pro-rec.xml");
                }
            }
            return "";
        }

        /// <summary>
        /// For tipo "SERVICO" this builds the loterps error file from the Movnf key. For any other
        /// tipo it builds the -nfe.err name when a Movnf is present, and otherwise returns an empty
        /// string.
        /// </summary>
        private static string MontarCaminhoRetornoErro(string pasta, string tipo, string pastaDFe, CLASSE.CL_Movnf objMovnf, CLASSE.CL_Conhec objConhec, CLASSE.CL_Mdfe objMdfe)
        {
            if (tipo == "SERVICO")
            {
                return Path.Combine(pastaDFe, "retorno", objMovnf.nf_chavenf + "-ret-loterps.err");
            }
            else
            {
                if (objMovnf != null)
                {
                    return Path.Combine(pastaDFe, "retorno", objMovnf.nf_chavenf + "-nfe.err");
                }
            }
            return "";
        }

        /// <summary>
        /// "SERVICO" gives the loterps response XML. Any other tipo with a Movnf gives the same
        /// -nfe.err name that MontarCaminhoRetornoErro builds, and without a Movnf the result is an
        /// empty string.
        /// </summary>
        private static string MontarCaminhoRetornoServico(string pasta, string tipo, string pastaDFe, CLASSE.CL_Movnf objMovnf, CLASSE.CL_Conhec objConhec, CLASSE.CL_Mdfe objMdfe)
        {

            if (tipo == "SERVICO")
            {
                return Path.Combine(pastaDFe, "retorno", objMovnf.nf_chavenf + "-ret-loterps.xml");
            }
            else
            {
                if (objMovnf != null)
                {
                    return Path.Combine(pastaDFe, "retorno", objMovnf.nf_chavenf + "-nfe.err");
                }
            }
            return "";
        }

        /// <summary>
        /// Opening with FileShare.None fails while another handle holds the file, so true means no
        /// one else had it open at that moment; the using block then closes the stream at once.
        /// FileNotFoundException and DirectoryNotFoundException derive from IOException, so a
        /// missing file also returns false, while other exceptions such as
        /// UnauthorizedAccessException propagate to the caller.
        /// </summary>
        private static bool ArquivoDisponivel(string caminho)
        {
            try
            {
                using (FileStream fs = new FileStream(caminho, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // Tente abrir o arquivo com acesso exclusivo
                    // Se conseguir, retorna true, indicando que o arquivo está disponível
                    return true;
                }
            }
            catch (IOException)
            {
                // Se ocorrer uma exceção de E/S, o arquivo está bloqueado, retorna false
                return false;
            }
        }

        /// <summary>
        /// The result is one of three things: a path, an empty string when "envio" gets an
        /// unmatched tipo, or the literal text "ERRO NA PASTA DE RETORNO" when pasta is neither
        /// "avalidar" nor "envio". Callers have to test for both non-path results.
        /// </summary>
        private static string MontarCaminhoRetorno(string pasta, string tipo, string pastaDFe, CLASSE.CL_Movnf objMovnf, CLASSE.CL_Conhec objConhec, CLASSE.CL_Mdfe objMdfe)
        {
            if (pasta == "avalidar")
            {
                if (tipo == "E")
                {
                    if (objMovnf != null)
                    {
                        return Path.Combine(pastaDFe, "retorno", objMovnf.nf_chavenf + "-nfe-ret.xml");
                    }
                    else
                    {
                        // When Movnf and Conhec are both null, the Mdfe is used without a null
                        // check.
                        if (objConhec != null)
                        {
                            return Path.Combine(pastaDFe, "retorno", objConhec.cn_chavect + "-cte-ret.xml");
                        }
                        else
                        {
                            return Path.Combine(pastaDFe, "retorno", objMdfe.m_chave + "-mdfe-ret.xml");
                        }
                    }
                }
                else if (tipo == "C")
                {
                    if (objMovnf != null)
                    {
                        return Path.Combine(pastaDFe, "retorno", objMovnf.nf_chavenf + "-env-canc-ret.xml");
                    }
                    else
                    {
                        if (objConhec != null)
                        {
                            return Path.Combine(pastaDFe, "retorno", objConhec.cn_chavect + "-ped-eve-ret.xml");
                        }
                        else
                        {
                            return Path.Combine(pastaDFe, "retorno", objMdfe.m_chave + "-ped-eve-ret.xml");
                        }
                    }
                }
                else if (tipo == "EN")
                {
                    // "EN" always uses the Mdfe key, whatever other objects are passed.
                    return Path.Combine(pastaDFe, "retorno", objMdfe.m_chave + "-ped-eve-ret.xml");
                }
                else
                {
                    // Any tipo other than "E", "C" or "EN" lands here and gets the
                    // -ped-inu-ret.xml name, keyed by the Movnf, or by the Conhec when there is no
                    // Movnf.
                    return Path.Combine(pastaDFe, "retorno", (objMovnf != null ? objMovnf.nf_chavenf : objConhec.cn_chavect) + "-ped-inu-ret.xml");
                }
            }
            else if (pasta == "envio")
            {

                // Year and month come from the same object that the branches below name the file
                // after. ano is padded to four digits and mes to two, so month 7 becomes "07" and
                // the folder is the four-digit year followed by "07".
                string ano = "";
                string mes = "";
                if (objMovnf != null)
                {
                    ano = (Convert.ToDateTime(objMovnf.nf_data).Year).ToString("0000");
                    mes = (Convert.ToDateTime(objMovnf.nf_data).Month).ToString("00");
                }
                else if (objConhec != null)
                {
                    ano = (Convert.ToDateTime(objConhec.cn_data).Year).ToString("0000");
                    mes = (Convert.ToDateTime(objConhec.cn_data).Month).ToString("00");
                }
                else
                {
                    // m_data is read directly through .Year and .Month, while the Movnf and Conhec
                    // dates go through Convert.ToDateTime.
                    ano = objMdfe.m_data.Year.ToString("0000");
                    mes = objMdfe.m_data.Month.ToString("00");
                }

                if (tipo == "E")
                {
                    if (objMovnf != null)
                    {
                        return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objMovnf.nf_chavenf + "-procnfe.xml");
                    }
                    else
                    {
                        if (objConhec != null)
                        {
                            return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objConhec.cn_chavect + "-proccte.xml");
                        }
                        else
                        {
                            return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objMdfe.m_chave + "-procmdfe.xml");
                        }
                    }
                }
                else if (tipo == "C")
                {
                    if (objMovnf != null)
                    {
                        // The name carries event code 110111 with sequence "01" for the Movnf,
                        // while the Conhec and Mdfe names use "001".
                        return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objMovnf.nf_chavenf + "_110111_01-procEventoNFe.xml");
                    }
                    else
                    {
                        if (objConhec != null)
                        {
                            return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objConhec.cn_chavect + "_110111_001-procEventoCTe.xml");
                        }
                        else
                        {
                            return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objMdfe.m_chave + "_110111_001-procEventoMDFe.xml");
                        }
                    }
                }
                else if (tipo == "I")
                {
                    if (objMovnf != null)
                    {
                        return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objMovnf.nf_chavenf + "-procInutNFe.xml");
                    }
                    else
                    {
                        return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objConhec.cn_chavect + "-procInutCTe.xml");
                    }
                }
                else if (tipo == "SERVICO")
                {
                    return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objMovnf.nf_chavenf + "-ret-loterps.xml");
                }
                else if (tipo == "EN")
                {
                    // "EN" uses event code 110112, and only for the Mdfe key.
                    return Path.Combine(pastaDFe, "enviadas", "autorizados", ano + mes, objMdfe.m_chave + "_110112_001-procEventoMDFe.xml");
                }

                // Under "envio", any tipo outside E, C, I, SERVICO and EN yields an empty string.
                return "";

            }
            else
            {
                return "ERRO NA PASTA DE RETORNO";
            }
        }
    }
}
