/*
 * Polls the folders under emp_pstnfe for the answer files that follow an NF-e or CT-e submission,
 * cancellation or number-range request, reads a few status fields from them and turns the outcome
 * into a result string for the caller. The single method works in two modes chosen by pasta:
 * "avalidar" only waits for a validation answer in the retorno folder, while "envio" looks for the
 * processed document under enviadas\autorizados and, failing that, for receipt, rejection or error
 * files in retorno. Each retry is a new recursive call that carries an attempt counter and is
 * separated by blocking sleeps, and the user may be asked whether to keep waiting. Final answers
 * from the processed files are passed to DB_Movnf.atualizaProtocolo with the note or conhecimento
 * objects, and several answer files are deleted once read so a later call does not pick them up
 * again.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Returns "OK" when an answer was found and handled, "Tempo avalidar" or "Tempo envio"
        /// when waiting ended without one, "Nota Fiscal Denegada", a cancellation error text, a
        /// rejection motive, "ERRO NA PASTA DE RETORNO" for an unknown pasta, or an exception text.
        /// A non-null objMovnf selects the NF-e file names and the note's date; a null one selects
        /// the CT-e names and objConhec's date. time is the number of attempts already made,
        /// emp_tempesp the limit that triggers the wait prompt, and exibeMsg "S" enables every
        /// dialog.
        /// </summary>
        public static string buscaRetornoAValidar(string nf_chavenf, string emp_pstnfe, int time, string pasta,
            string tipo, long nota, string notaEmpresa, string tpemis, CL_Movnf objMovnf, List<CL_Movest> objListMovest,
            int emp_tempesp, CL_Conhec objConhec, string exibeMsg, string excluiMovest, string con)
        {
            // Any exception, for example a cStat text that Convert.ToInt32 cannot parse, ends in
            // the catch below, which logs it and returns its text instead of throwing.
            try
            {
                // In this mode only the presence of the validation answer matters; nothing is
                // written to the database.
                if (pasta == "avalidar")
                {
                    // Stays empty for a tipo other than E, C or I; File.Exists returns false for
                    // an empty path, so such a call only waits until the time limit.
                    string arquivo = "";

                    // Example: with objMovnf set, tipo "E" and key K the file looked for is
                    // emp_pstnfe\retorno\K-nfe-ret.xml.
                    if (tipo == "E")
                    {
                        // The null test on objMovnf is the only thing that separates NF-e from
                        // CT-e file names, here and in every later branch.
                        if (objMovnf != null)
                        {
                            arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-nfe-ret.xml";
                        }
                        else
                        {
                            arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-cte-ret.xml";
                        }
                    }
                    else if (tipo == "C")
                    {
                        // Cancellation answers have different suffixes for notes
                        // ("-env-canc-ret.xml") and CT-e events ("-ped-eve-ret.xml").
                        if (objMovnf != null)
                        {
                            arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-env-canc-ret.xml";
                        }
                        else
                        {
                            arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-ped-eve-ret.xml";
                        }
                    }
                    else if (tipo == "I")
                    {
                        // The number-range answer uses one suffix whether or not objMovnf is set.
                        arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-ped-inu-ret.xml";
                    }

                    // The file existing is the success condition here; its contents do not change
                    // the result.
                    if (File.Exists(arquivo))
                    {
                        // Disabling the resolver stops the reader from loading external resources
                        // that the answer file might reference.
                        XmlTextReader consulta = new XmlTextReader(arquivo);
                        consulta.XmlResolver = null;
                        int cStat = 0;
                        // lerCampo holds the name of the element just opened when it is one of the
                        // wanted fields; a text node is stored only while it matches, and any
                        // other start or end tag clears it, so text of other elements is skipped.
                        string lerCampo = "";
                        while (consulta.Read())
                        {
                            switch (consulta.NodeType)
                            {
                                case XmlNodeType.Element:
                                    if (consulta.Name == "cStat" || consulta.Name == "xMotivo")
                                    {
                                        lerCampo = consulta.Name;
                                    }
                                    else
                                    {
                                        lerCampo = "";
                                    }
                                    break;
                                case XmlNodeType.Text:
                                    if (lerCampo == "cStat")
                                    {
                                        // Each cStat text overwrites the previous one, so if the
                                        // element appears more than once the last value read is
                                        // kept.
                                        cStat = Convert.ToInt32(consulta.Value);
                                    }
                                    else if (lerCampo == "xMotivo")
                                    {
                                        string xMotivo = consulta.Value.ToString().ToUpper();
                                    }

                                    break;
                                case XmlNodeType.EndElement:
                                    lerCampo = "";
                                    break;
                            }
                        }

                        // The reader keeps the file open, so it is closed before the delete, which
                        // would otherwise fail while the handle is held.
                        consulta.Close();
                        File.Delete(arquivo);

                        // "OK" is returned whatever cStat or motive the file held.
                        return "OK";
                    }

                    // time counts misses. With emp_tempesp 10 and a start at 0, the calls with
                    // time 0 to 9 each miss and sleep two seconds, so the prompt or the timeout
                    // comes after about 20 seconds of waiting.
                    if (time >= emp_tempesp)
                    {
                        if (exibeMsg == "S")
                        {
                            if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Answering yes restarts the count, giving another full
                                // emp_tempesp attempts before the next prompt.
                                time = 0;
                                Thread.Sleep(2000);
                                // Retries recurse instead of looping, so every attempt adds a call
                                // frame until a result is returned.
                                return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest, 
                                    emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                            }

                            // Declining the prompt gives the same result as running without
                            // dialogs.
                            return "Tempo avalidar";
                        }
                        return "Tempo avalidar";
                    }

                    // Counts the miss and blocks the calling thread for two seconds before looking
                    // again.
                    time++;
                    Thread.Sleep(2000);
                    return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest, 
                        emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                }
                else if (pasta == "envio")
                {
                    // In this mode success means the processed document exists in the month folder
                    // under enviadas\autorizados.
                    string arquivo = "";
                    string ano = "";
                    string mes = "";
                    // The year and month of the folder come from the note when objMovnf is set,
                    // otherwise from objConhec; if both are null the property access throws and
                    // the catch returns the exception text.
                    if (objMovnf != null)
                    {
                        // The year is padded to four digits and the month to two, so a month of 3
                        // becomes "03" and the folder name is the year followed by "03".
                        ano = Convert.ToDateTime(objMovnf.nf_data).Year.ToString("0000");
                        mes = Convert.ToDateTime(objMovnf.nf_data).Month.ToString("00");
                    }
                    else
                    {
                        ano = Convert.ToDateTime(objConhec.cn_data).Year.ToString("0000");
                        mes = Convert.ToDateTime(objConhec.cn_data).Month.ToString("00");
                    }
                    if (tipo == "E")
                    {
                        if ( objMovnf != null)
                        {
                            // Example:
                            // emp_pstnfe\enviadas\autorizados\<year><month>\<key>-procnfe.xml.
                            arquivo = emp_pstnfe + @"\enviadas\autorizados" + @"\" + ano + mes + @"\" + nf_chavenf + "-procnfe.xml";
                        }
                        else
                        {
                            arquivo = emp_pstnfe + @"\enviadas\autorizados" + @"\" + ano + mes + @"\" + nf_chavenf + "-proccte.xml";
                        }
                    }
                    else if (tipo == "C")
                    {
                        if (objMovnf != null)
                        {
                            // The NF-e and CT-e cancellation event files differ in the suffix and
                            // in the sequence part, "01" against "001".
                            arquivo = emp_pstnfe + @"\enviadas\autorizados" + @"\" + ano + mes + @"\" + nf_chavenf +
                                      "_110111_01-procEventoNFe.xml";
                        }
                        else
                        {
                            arquivo = emp_pstnfe + @"\enviadas\autorizados" + @"\" + ano + mes + @"\" + nf_chavenf +
                                      "_110111_001-procEventoCTe.xml";
                        }
                    }
                    else if (tipo == "I")
                    {
                        if (objMovnf != null)
                        {
                            arquivo = emp_pstnfe + @"\enviadas\autorizados" + @"\" + ano + mes + @"\" + nf_chavenf +
                                      "-procInutNFe.xml";
                        }
                        else
                        {
                            arquivo = emp_pstnfe + @"\enviadas\autorizados" + @"\" + ano + mes + @"\" + nf_chavenf +
                                      "-procInutCTe.xml";
                        }
                    }
                    // Every envio call, retries included, waits three seconds before its first
                    // look.
                    Thread.Sleep(3000);
                    // The path is empty only for an unknown tipo, which then goes straight to the
                    // retorno checks below.
                    if (arquivo != "")
                    {
                        if (File.Exists(arquivo))
                        {
                            XmlTextReader consulta = new XmlTextReader(arquivo);
                            consulta.XmlResolver = null;
                            int cStat = 0;
                            int numLote = 0;
                            string xMotivo = "";
                            string dhRecbto = "";
                            string nProt = "";
                            string nRec = "";
                            string lerCampo = "";

                            // dhRegEvento is stored in dhRecbto, so for event files the event time
                            // takes the place of the receipt time; whichever of the two appears
                            // last in the file is kept.
                            while (consulta.Read())
                            {
                                switch (consulta.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        if (consulta.Name == "cStat" || consulta.Name == "xMotivo" ||
                                            consulta.Name == "dhRecbto" || consulta.Name == "nProt" ||
                                            consulta.Name == "dhRegEvento")
                                        {
                                            lerCampo = consulta.Name;
                                        }
                                        else
                                        {
                                            lerCampo = "";
                                        }

                                        break;
                                    case XmlNodeType.Text:
                                        if (lerCampo == "cStat")
                                        {
                                            cStat = Convert.ToInt32(consulta.Value);
                                        }
                                        else if (lerCampo == "xMotivo")
                                        {
                                            xMotivo = consulta.Value.ToString().ToUpper();
                                        }
                                        else if (lerCampo == "dhRecbto")
                                        {
                                            dhRecbto = consulta.Value.ToString().ToUpper();
                                        }
                                        else if (lerCampo == "nProt")
                                        {
                                            nProt = consulta.Value.ToString().ToUpper();
                                        }
                                        else if (lerCampo == "dhRegEvento")
                                        {
                                            dhRecbto = consulta.Value.ToString().ToUpper();
                                        }

                                        break;
                                    case XmlNodeType.EndElement:
                                        lerCampo = "";
                                        break;
                                }
                            }
                            // Removes the cancellation answer left in retorno, so a later call
                            // cannot find it through the retry checks further down.
                            if (tipo == "C")
                            {
                                if (objMovnf != null)
                                {
                                    arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-ret-env-canc.xml";
                                }
                                else
                                {
                                    arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-eve.xml";
                                }

                                if (File.Exists(arquivo))
                                {
                                    File.Delete(arquivo);
                                }

                                // Keeps at most 19 characters: a value such as
                                // "yyyy-MM-ddTHH:mm:ss-03:00" (25 characters) loses its offset,
                                // while shorter values pass unchanged.
                                dhRecbto = dhRecbto.Length >= 19 ? dhRecbto.Substring(0, 19) : dhRecbto;

                                // For cancellations no motive, lot number, note number or company
                                // note is sent (empty strings and zeros), and nRec is still empty
                                // at this point.
                                string msg = DB_Movnf.atualizaProtocolo(cStat, "", dhRecbto, nProt, nf_chavenf, 0, nRec, 0, "", tipo, tpemis,
                                    objMovnf, objListMovest, objConhec, excluiMovest, con);

                                // The failure dialog speaks of undoing the stock write-off;
                                // without dialogs the failure is not reported to the caller.
                                if (msg != "OK")
                                {
                                    if (exibeMsg == "S")
                                    {
                                        MessageBox.Show("Não foi possível desfazer a baixa no estoque. " + msg, 
                                            "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }

                                // "OK" is returned even when the update failed, as in the send
                                // branch.
                                return "OK";

                            }
                            else if (tipo == "I")
                            {
                                // The number-range answer in retorno is removed before the update.
                                arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-inu.xml";
                                if (File.Exists(arquivo))
                                {
                                    File.Delete(arquivo);
                                }

                                dhRecbto = dhRecbto.Length >= 19 ? dhRecbto.Substring(0, 19) : dhRecbto;

                                // Unlike the cancellation call, the note number is passed here.
                                string msg = DB_Movnf.atualizaProtocolo(cStat, "", dhRecbto, nProt, nf_chavenf, 0,
                                    nRec, nota, "", tipo, tpemis, objMovnf, objListMovest, objConhec, excluiMovest, con);

                                if (msg != "OK")
                                {
                                    if (exibeMsg == "S")
                                    {
                                        MessageBox.Show("Não foi possível desfazer a baixa no estoque. " + msg, 
                                            "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }

                                return "OK";
                            }
                            else
                            {
                                // Send path (tipo "E" or anything besides C and I): the lot number
                                // is read from one file and then used to name the receipt file.
                                arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-num-lot.xml";
                                if (File.Exists(arquivo))
                                {
                                    // The same reader variable and lerCampo are reused; lerCampo
                                    // was cleared by the last end tag of the previous file.
                                    consulta = new XmlTextReader(arquivo);
                                    consulta.XmlResolver = null;
                                    while (consulta.Read())
                                    {
                                        switch (consulta.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                if (consulta.Name == "NumeroLoteGerado")
                                                {
                                                    lerCampo = consulta.Name;
                                                }
                                                else
                                                {
                                                    lerCampo = "";
                                                }

                                                break;
                                            case XmlNodeType.Text:
                                                if (lerCampo == "NumeroLoteGerado")
                                                {
                                                    // Only NumeroLoteGerado is read; if the lot file is
                                                    // missing, numLote stays 0, no receipt file is
                                                    // looked for and nRec stays empty.
                                                    numLote = Convert.ToInt32(consulta.Value);
                                                }

                                                break;
                                            case XmlNodeType.EndElement:
                                                lerCampo = "";
                                                break;
                                        }
                                    }
                                    consulta.Close();
                                    File.Delete(arquivo);

                                    // The lot number is padded to 15 digits: lot 42 gives
                                    // "000000000000042-rec.xml".
                                    arquivo = emp_pstnfe + @"\retorno\" + numLote.ToString("000000000000000") + "-rec.xml";
                                    if (File.Exists(arquivo))
                                    {
                                        consulta = new XmlTextReader(arquivo);
                                        consulta.XmlResolver = null;
                                        while (consulta.Read())
                                        {
                                            switch (consulta.NodeType)
                                            {
                                                case XmlNodeType.Element:
                                                    if (consulta.Name == "nRec")
                                                    {
                                                        lerCampo = consulta.Name;
                                                    }
                                                    else
                                                    {
                                                        lerCampo = "";
                                                    }

                                                    break;
                                                case XmlNodeType.Text:
                                                    if (lerCampo == "nRec")
                                                    {
                                                        // nRec keeps the raw text, unlike the uppercased
                                                        // fields above.
                                                        nRec = consulta.Value;
                                                    }

                                                    break;
                                                case XmlNodeType.EndElement:
                                                    lerCampo = "";
                                                    break;
                                            }
                                        }

                                        consulta.Close();
                                        File.Delete(arquivo);
                                    }
                                }

                                // The note is authorised, so "OK" is returned even when the update
                                // fails (callers delete the note on any other answer); the dialog
                                // reports the failure.
                                string msg = DB_Movnf.atualizaProtocolo(cStat, xMotivo, dhRecbto, nProt, nf_chavenf, numLote, nRec, nota, notaEmpresa,
                                    tipo, tpemis, objMovnf, objListMovest, objConhec, excluiMovest, con);

                                // Only a failed update shows a dialog, and only when exibeMsg is
                                // "S".
                                if (msg != "OK")
                                {
                                    if (exibeMsg == "S")
                                    {
                                        MessageBox.Show("Não foi possível atualizar o protocolo da nota. " + msg,
                                            "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }

                                return "OK";
                            }
                        }
                    }

                    // Reached when the processed file is missing, so each envio miss costs 3 + 3
                    // seconds here plus the 2-second sleep before a retry, about 8 seconds per
                    // attempt.
                    Thread.Sleep(3000);
                    // These hold the fields read from the retorno fallback files; they start empty
                    // and zero, so the checks below compare against those values when nothing was
                    // read.
                    int cStat_time = 0;
                    int numLote_time = 0;
                    string xMotivo_time = "";
                    string dhRecbto_time = "";
                    string nProt_time = "";
                    string nRec_time = "";
                    string lerCampo_time = "";
                    // Only attempts with time 0 to 4 look at the retorno answers; from attempt 5
                    // on, the call moves on to the .err file check.
                    if (time < 5) //Espera mais um tempo pra buscar o arquivo de rejeição.
                    {
                        // For cancellations the event answer in retorno is read to learn whether
                        // the cancellation was accepted.
                        if (tipo == "C")
                        {
                            if (objMovnf != null)
                            {
                                arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-ret-env-canc.xml";
                            }
                            else
                            {
                                arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-eve.xml";
                            }

                            if (File.Exists(arquivo))
                            {
                                XmlTextReader consulta = new XmlTextReader(arquivo);
                                consulta.XmlResolver = null;
                                cStat_time = 0;
                                numLote_time = 0;
                                xMotivo_time = "";
                                dhRecbto_time = "";
                                nProt_time = "";
                                nRec_time = "";
                                lerCampo_time = "";

                                // Same tracking pattern as above, for cStat, xMotivo, dhRecbto and
                                // nProt.
                                while (consulta.Read())
                                {
                                    switch (consulta.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            if (consulta.Name == "cStat" || consulta.Name == "xMotivo" ||
                                                consulta.Name == "dhRecbto" || consulta.Name == "nProt")
                                            {
                                                lerCampo_time = consulta.Name;
                                            }
                                            else
                                            {
                                                lerCampo_time = "";
                                            }
                                            break;
                                        case XmlNodeType.Text:
                                            if (lerCampo_time == "cStat")
                                            {
                                                cStat_time = Convert.ToInt32(consulta.Value);
                                            }
                                            else if (lerCampo_time == "xMotivo")
                                            {
                                                xMotivo_time = consulta.Value.ToString().ToUpper();
                                            }
                                            else if (lerCampo_time == "dhRecbto")
                                            {
                                                dhRecbto_time = consulta.Value.ToString().ToUpper();
                                            }
                                            else if (lerCampo_time == "nProt")
                                            {
                                                nProt_time = consulta.Value.ToString().ToUpper();
                                            }
                                            else if (lerCampo_time == "dhRegEvento")
                                            {
                                                dhRecbto_time = consulta.Value.ToString().ToUpper();
                                            }

                                            break;
                                        case XmlNodeType.EndElement:
                                            lerCampo_time = "";
                                            break;
                                    }
                                }

                                consulta.Close();
                                // The reader is closed before the file is deleted or a retry is
                                // made.
                                consulta = null;

                                // A cStat of 135 leaves the event file in place and restarts the
                                // envio check with one more attempt counted, so the processed event
                                // file is looked for again.
                                if (cStat_time == 135)
                                {
                                    return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time + 1, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest,
                                        emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                                }

                                // Any other cStat, including 0 when the file had none, ends the
                                // cancellation as failed: the file is removed and the motive
                                // reported.
                                File.Delete(arquivo);

                                // The motive in the message is the uppercased text read from the
                                // file.
                                return "Não foi possível cancelar o documento fiscal. Erro: " + xMotivo_time;
                            }

                            // No event answer yet: count, wait and retry. Starting from 0, five
                            // misses bring time to 5, and that call skips this block.
                            time++;
                            Thread.Sleep(2000);
                            return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest, 
                                emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                        }
                        else
                        {
                            // Send and number-range answers after lot processing are read from the
                            // "-pro-rec.xml" file.
                            arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-pro-rec.xml";
                            if (File.Exists(arquivo))
                            {
                                // xMotivo is only trimmed, not uppercased, so the comparisons
                                // below must match the exact accents and case of the texts.
                                XmlTextReader consulta = new XmlTextReader(arquivo);
                                consulta.XmlResolver = null;
                                while (consulta.Read())
                                {
                                    switch (consulta.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            if (consulta.Name == "xMotivo")
                                            {
                                                lerCampo_time = consulta.Name;
                                            }
                                            else if (consulta.Name == "cStat")
                                            {
                                                lerCampo_time = consulta.Name;
                                            }
                                            else if (consulta.Name == "nProt")
                                            {
                                                lerCampo_time = consulta.Name;
                                            }
                                            else
                                            {
                                                lerCampo_time = "";
                                            }

                                            break;
                                        case XmlNodeType.Text:
                                            if (lerCampo_time == "xMotivo")
                                            {
                                                xMotivo_time = consulta.Value.Trim();
                                            }
                                            else if (lerCampo_time == "cStat")
                                            {
                                                cStat_time = Convert.ToInt32(consulta.Value);
                                            }
                                            else if (lerCampo_time == "nProt")
                                            {
                                                nProt_time = consulta.Value;
                                            }

                                            break;
                                        case XmlNodeType.EndElement:
                                            lerCampo_time = "";
                                            break;
                                    }
                                }

                                // Denial is recognised by either spelling of the motive or by
                                // cStat 110, 301 or 302. The update is made with tipo "D" instead
                                // of the caller's tipo, and whatever it returns the result is
                                // "Nota Fiscal Denegada".
                                if (xMotivo_time == "Denegação de Uso" || xMotivo_time == "Denegacao de Uso" || cStat_time == 110 || cStat_time == 301 || cStat_time == 302)
                                {
                                    DB_Movnf.atualizaProtocolo(cStat_time, xMotivo_time, dhRecbto_time, nProt_time, nf_chavenf, numLote_time, nRec_time, nota,
                                        notaEmpresa,"D",tpemis, objMovnf, objListMovest, objConhec, excluiMovest, con);
                                    return "Nota Fiscal Denegada";
                                }
                                else if (xMotivo_time != "Autorizado o uso da NF-e" && xMotivo_time != "Autorizado o uso do CT-e")
                                {
                                    consulta.Close();
                                    // A lot still in processing is not final: the user may wait
                                    // again with the count reset, otherwise "Tempo envio" is
                                    // returned.
                                    if (xMotivo_time == "Lote em processamento")
                                    {
                                        if (exibeMsg == "S")
                                        {
                                            if (MessageBox.Show("Lote em processamento. Deseja aguardar mais tempo?", "Atenção",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                time = 0;
                                                Thread.Sleep(2000);
                                                return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest, 
                                                    emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                                            }

                                            return "Tempo envio";
                                        }
                                        return "Tempo envio";
                                    }
                                    else
                                    {
                                        // Any other motive is treated as a rejection: with dialogs
                                        // the message is shown and "Tempo envio" returned, without
                                        // them the motive text itself is returned.
                                        if (exibeMsg == "S")
                                        {
                                            MessageBox.Show("XML NÃO validado. " + xMotivo_time, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return "Tempo envio";
                                        }
                                        else
                                        {
                                            return xMotivo_time;
                                        }
                                    }
                                }
                                else
                                {
                                    // Authorised: the call starts over to look for the processed
                                    // file in enviadas, with the same attempt count.
                                    return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest, 
                                        emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                                }
                            }

                            // No "-pro-rec.xml" yet. Since time is below 5 here, this prompt is
                            // reached only when emp_tempesp is 4 or less; with emp_tempesp 10 the
                            // count reaches 5 first and the .err check takes over.
                            if (time >= emp_tempesp)
                            {
                                if (exibeMsg == "S")
                                {
                                    if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        time = 0;
                                        Thread.Sleep(2000);
                                        return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest, 
                                            emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                                    }

                                    return "Tempo envio";
                                }
                                return "Tempo envio";
                            }

                            // Count the miss, wait two seconds and retry.
                            time++;
                            Thread.Sleep(2000);
                            return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest, 
                                emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                        }
                    }

                    // From attempt 5 on, the validator's error file is checked; a cancellation
                    // uses the same ".err" name as a submission.
                    if (tipo == "E" || tipo == "C")
                    {
                        if (objMovnf != null)
                        {
                            arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-nfe.err";
                        }
                        else
                        {
                            arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-cte.err";
                        }
                    }
                    else if (tipo == "I")
                    {
                        // Number-range requests have their own error file name.
                        arquivo = emp_pstnfe + @"\retorno\" + nf_chavenf + "-inu.err";
                    }

                    if (File.Exists(arquivo))
                    {
                        // The text is read whole and the file deleted before anything is shown, so
                        // the same error is not reported twice.
                        string text = File.ReadAllText(arquivo);

                        File.Delete(arquivo);

                        if (text.Trim() != "Autorizado o uso da NF-e" || xMotivo_time.Trim() != "Autorizado o uso do CT-e")
                        {
                            if (exibeMsg == "S")
                            {
                                MessageBox.Show("XML não validado. " + text, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest, 
                                emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                        }
                    }
                    else
                    {
                        // No error file either: the same prompt as a timeout, where yes resets
                        // time to 0 so the next call goes back through the retorno checks.
                        if (exibeMsg == "S")
                        {
                            if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                time = 0;
                                Thread.Sleep(2000);
                                return buscaRetornoAValidar(nf_chavenf, emp_pstnfe, time, pasta, tipo, nota, notaEmpresa, tpemis, objMovnf, objListMovest, 
                                    emp_tempesp, objConhec, exibeMsg, excluiMovest, con);
                            }

                            return "Tempo envio";
                        }
                        return "Tempo envio";
                    }

                    // Reached after the error file was read, deleted and reported without a retry.
                    return "Tempo envio";
                }
                else
                {
                    // Any pasta other than "avalidar" or "envio" is refused without touching the
                    // file system.
                    return "ERRO NA PASTA DE RETORNO";
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged through con and returned, so callers see a
                // result other than "OK".
                NG_Funcoes.gravaErro(ex.ToString(), con);
                return ex.ToString();
            }
        }       
    }
}
