/*
 * Builds and stores road-transport CT-e (model 57) documents. Lookup, listing and
 * insert/update/delete of a CL_Conhec pass straight through to DB_Conhec, after default values are
 * applied on save. montaXML writes the CT-e body groups into a writer the caller has already
 * opened and positioned, using company settings from CL_Empresa, shipment data from CL_Conhec and
 * country names looked up through NG_Pais on the same connection string. inutilizaCTe and
 * cancelaCTe each create their own file, write a complete number-voiding request or cancellation
 * event, and close it. Each of the three XML methods handles an exception by logging it through
 * NG_Funcoes.gravaErro, showing a message box and returning null, so callers must treat null as
 * failure.
 */
using System;
using System.Collections.Generic;
using BANCO;
using System.Windows.Forms;
using CLASSE;
using System.Xml;

namespace NEGOCIO
{
    /// <summary>
    /// Holds no fields, so its instance and static methods share no state and need no setup before
    /// use.
    /// </summary>
    public class NG_Conhec
    {
        /// <summary>
        /// Passes trip number, code, key and connection string unchanged to DB_Conhec.buscaConhec
        /// and returns its result with no checks of its own.
        /// </summary>
        public CL_Conhec buscaConhec(int cn_viagem, int cn_cod, string cn_chave, string con)
        {
            return DB_Conhec.buscaConhec(cn_viagem, cn_cod, cn_chave, con);
        }

        /// <summary>
        /// Picks the persistence operation from altera: 0 inserts using the caller's sql text, 1
        /// updates, and any other value deletes; only the insert path uses sql. Before that,
        /// NG_Funcoes.AtribuirValorPadrao is applied to the conhec and, when duprec is not null, to
        /// each of its entries, storing each result back in place, so the DB layer receives those
        /// results. The returned string is whatever the chosen DB_Conhec method returns.
        /// </summary>
        public static string gravaConhec(CL_Conhec objConhec, int altera, string sql, string con)
        {
            objConhec = NG_Funcoes.AtribuirValorPadrao(objConhec);

            // A null duprec skips the loop; an empty list simply runs zero iterations.
            if (objConhec.duprec != null)
            {
                for (int q = 0; q < objConhec.duprec.Count; q++)
                {
                    objConhec.duprec[q] = NG_Funcoes.AtribuirValorPadrao(objConhec.duprec[q]);
                }
            }

            if (altera == 0)
            {
                return DB_Conhec.gravaConhec(objConhec, sql, con);
            }
            else if (altera == 1)
            {
                return DB_Conhec.alteraConhec(objConhec, con);
            }
            else
            {
                return DB_Conhec.excluiConhec(objConhec, con);
            }
        }

        /// <summary>
        /// Writes the body groups in a fixed order straight into xmlCte without opening or closing
        /// any enclosing element, so the caller must start the parent element before the call and
        /// close it and the writer afterwards. XmlTextWriter emits elements in call order, so
        /// moving a block moves it in the output. On success the same writer instance is returned;
        /// on a failed country lookup or any exception the result is null and the writer is left
        /// with elements still open.
        /// </summary>
        public static XmlTextWriter montaXML(CL_Empresa objEmpresa, CL_Conhec objConhec, XmlTextWriter xmlCte, string con)
        {
            try
            {
                // Sets indentation on the caller's writer, which then applies to everything
                // written through it afterwards, not only to this method's part.
                xmlCte.Formatting = Formatting.Indented;
                xmlCte.WriteStartElement("ide");
                // The first two digits of the IBGE municipality code are the state code, which is
                // what cUF carries.
                xmlCte.WriteElementString("cUF", objEmpresa.emp_ibge.Substring(0, 2));
                // cCT is the CT-e number plus a value derived from the recipient's client code:
                // the code is multiplied by 2.331, passed to
                // NG_Funcoes.ObtemValorCampoDecimalTruncado with 0, added to cn_cod, and the sum
                // zero-padded to eight digits, so a sum of 1234 gives "00001234".
                double x = objConhec.destinatario.p_clicod * 2.331;
                string cCT = (objConhec.cn_cod + NG_Funcoes.ObtemValorCampoDecimalTruncado(x, 0)).ToString("00000000");
                xmlCte.WriteElementString("cCT", cCT);
                xmlCte.WriteElementString("CFOP", objConhec.cn_cfisc);
                xmlCte.WriteElementString("natOp", "Transporte");
                // Model 57 is the CT-e model code; nCT is the unpadded cn_cod, while serie is
                // cn_serie exactly as stored.
                xmlCte.WriteElementString("mod", "57");
                xmlCte.WriteElementString("serie", objConhec.cn_serie);
                xmlCte.WriteElementString("nCT", objConhec.cn_cod.ToString());
                // cn_data goes through the current culture's short-date string and is parsed back,
                // which drops any time of day; both conversions use the same culture, and the
                // parts are then rebuilt as zero-padded year-month-day joined by hyphens.
                string data = Convert.ToDateTime(objConhec.cn_data).ToShortDateString();
                string dtAno = Convert.ToDateTime(data).Year.ToString("0000");
                string dtMes = Convert.ToDateTime(data).Month.ToString("00");
                string dtDia = Convert.ToDateTime(data).Day.ToString("00");
                string dataX = dtAno + "-" + dtMes + "-" + dtDia;
                // dhEmi joins the document date with the current clock time, not a time from
                // cn_data, and appends a fixed offset: -02:00 when emp_horario is "S", otherwise
                // -03:00. ToLongTimeString follows the current culture's long time pattern.
                if (objEmpresa.emp_horario == "S")
                {
                    dataX = dataX + "T" + DateTime.Now.ToLongTimeString() + "-02:00";
                }
                else
                {
                    dataX = dataX + "T" + DateTime.Now.ToLongTimeString() + "-03:00";
                }
                xmlCte.WriteElementString("dhEmi", dataX);
                xmlCte.WriteElementString("tpImp", "1");
                // tpEmis is "1" when emp_eminfe is empty or "1"; any other stored value is written
                // through unchanged.
                if (objEmpresa.emp_eminfe == "" || objEmpresa.emp_eminfe == "1")
                { xmlCte.WriteElementString("tpEmis", "1"); }
                else
                { xmlCte.WriteElementString("tpEmis", objEmpresa.emp_eminfe); }
                // cn_chavect must already hold the full access key, whose last character is its
                // check digit and is copied as cDV; an empty key makes Substring throw, which
                // lands in the catch and yields null.
                xmlCte.WriteElementString("cDV", objConhec.cn_chavect.Substring(objConhec.cn_chavect.Length - 1, 1));
                // tpAmb is 1 (production) only when emp_tipnfe is "P" and 2 (homologation) for any
                // other value; the same test selects the placeholder xNome text for the parties
                // further down.
                if (objEmpresa.emp_tipnfe == "P")
                { xmlCte.WriteElementString("tpAmb", "1"); }
                else
                { xmlCte.WriteElementString("tpAmb", "2"); }
                xmlCte.WriteElementString("tpCTe", "0"); //0-Normal;1-Complemento de Valores;2-Anulacao de Valores;3-Substituto
                xmlCte.WriteElementString("procEmi", "0"); //0-Emissão de CT-e com aplicativo do contribuinte
                // verProc takes the four characters of emp_versao starting at index 4 and drops
                // the last one when it is a dot, keeping all four otherwise; a shorter emp_versao
                // makes Substring throw.
                string versao = objEmpresa.emp_versao.Substring(4, 4);
                versao = versao.Substring(versao.Length - 1, 1) == "." ? versao.Substring(0, versao.Length - 1) : versao;
                xmlCte.WriteElementString("verProc", versao);
                xmlCte.WriteElementString("cMunEnv", objEmpresa.emp_ibge);
                xmlCte.WriteElementString("xMunEnv", objEmpresa.emp_cida);
                xmlCte.WriteElementString("UFEnv", objEmpresa.emp_est);
                xmlCte.WriteElementString("modal", "01");// 01-Rodoviario;02-Aéreo;03-Aquaviário;04-Ferroviário;05-Dutoviário
                xmlCte.WriteElementString("tpServ", objConhec.cn_tpser);
                // Start and end municipality of the service come from the sender's and the
                // recipient's addresses, not from the company's.
                xmlCte.WriteElementString("cMunIni", objConhec.remetente.p_ibge);
                xmlCte.WriteElementString("xMunIni", objConhec.remetente.p_cida);
                xmlCte.WriteElementString("UFIni", objConhec.remetente.p_est);
                xmlCte.WriteElementString("cMunFim", objConhec.destinatario.p_ibge);
                xmlCte.WriteElementString("xMunFim", objConhec.destinatario.p_cida);
                xmlCte.WriteElementString("UFFim", objConhec.destinatario.p_est);
                string iETomador = "";
                // For cn_tptoma "0" the value starts at 1 and depends on the sender: an
                // 18-character document with IE "ISENTO" gives 2, another length with IE "ISENTO"
                // gives 9, and any other IE keeps 1.
                if (objConhec.cn_tptoma == "0")
                {
                    iETomador = "1";
                    // Throughout the method an 18-character document is taken as a formatted CNPJ
                    // (14 digits plus four separators) and any other length as a CPF.
                    if (objConhec.remetente.p_cgc.Length == 18)
                    {
                        if (objConhec.remetente.p_iest == "ISENTO")
                        {
                            iETomador = "2";
                        }
                    }
                    else
                    {
                        if (objConhec.remetente.p_iest == "ISENTO")
                        {
                            iETomador = "9";
                        }
                    }
                }
                else if (objConhec.cn_tptoma == "1")
                {
                    // For cn_tptoma "1" the result is 9 only when the company's CNPJ matches
                    // neither the recipient's nor the sender's, else 1; the formatted strings are
                    // compared as stored, so the same number with different punctuation counts as
                    // different.
                    if (objEmpresa.emp_cgc != objConhec.destinatario.p_cgc
                        && objEmpresa.emp_cgc != objConhec.remetente.p_cgc
                        )
                    {
                        iETomador = "9";
                    }
                    else
                    {
                        iETomador = "1";
                    }
                }
                else
                {
                    // Any other cn_tptoma looks only at the recipient: an empty or "ISENTO" IE
                    // gives 9, anything else 1.
                    if (objConhec.destinatario.p_iest == "" || objConhec.destinatario.p_iest == "ISENTO")
                    {
                        iETomador = "9";
                    }
                    else
                    {
                        iETomador = "1";
                    }
                }

                // cn_tomador 0 writes retira 1 and a toma3 group holding only cn_tipofre; any
                // other value writes retira 0 and a toma4 group with toma fixed at 4 plus the full
                // identification and address of objConhec.tomador. indIEToma comes before the
                // group in both branches.
                if (objConhec.cn_tomador == 0)
                {
                    xmlCte.WriteElementString("retira", "1");
                    xmlCte.WriteElementString("indIEToma", iETomador);//1-Contribuinte;9-Sem Incrição Estadual
                    xmlCte.WriteStartElement("toma3");
                    xmlCte.WriteElementString("toma", objConhec.cn_tipofre);
                    xmlCte.WriteEndElement();
                }
                else
                {
                    xmlCte.WriteElementString("retira", "0");
                    xmlCte.WriteElementString("indIEToma", iETomador);//1-Contribuinte;9-Sem Incrição Estadual
                    xmlCte.WriteStartElement("toma4");
                    xmlCte.WriteElementString("toma", "4");
                    // Dots, slashes and hyphens are removed before writing, so an 18-character
                    // formatted CNPJ leaves its 14 digits.
                    if (objConhec.tomador.p_cgc.Length == 18)
                    {
                        xmlCte.WriteElementString("CNPJ", objConhec.tomador.p_cgc.Replace(".", "")
                                       .Replace("/", "")
                                       .Replace("-", "")
                                       .Trim());
                    }
                    else
                    {
                        xmlCte.WriteElementString("CPF", objConhec.tomador.p_cgc.Replace(".", "")
                                       .Replace("/", "")
                                       .Replace("-", "")
                                       .Trim());
                    }
                    xmlCte.WriteElementString("IE", objConhec.tomador.p_iest.Replace(".", "")
                                     .Replace("/", "")
                                     .Replace("-", "")
                                     .Trim());
                    // When emp_tipnfe is not "P" the real name is replaced by the fixed
                    // homologation text; emitter, sender and recipient follow the same rule below.
                    if (objEmpresa.emp_tipnfe == "P")
                    {
                        xmlCte.WriteElementString("xNome", objConhec.tomador.p_nome);
                    }
                    else
                    {
                        xmlCte.WriteElementString("xNome", "CTE EMITIDO EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                    }
                    // Optional fields such as xFant, fone and email are omitted rather than
                    // written blank. The phone test strips hyphens, parentheses and spaces first,
                    // so a value made only of those characters counts as empty.
                    if (objConhec.tomador.p_fantas != "")
                    {
                        xmlCte.WriteElementString("xFant", objConhec.tomador.p_fantas);
                    }
                    if (objConhec.tomador.p_fone.Replace("-", "")
                                              .Replace("(", "")
                                              .Replace(")", "")
                                              .Replace(" ", "")
                                              .Trim() != "")
                    {
                        xmlCte.WriteElementString("fone", objConhec.tomador.p_fone.Replace("-", "")
                                                 .Replace("(", "")
                                                 .Replace(")", "")
                                                 .Replace(" ", "")
                                                 .Trim());
                    }
                    // enderToma is closed before email is written, and the final end call of this
                    // branch closes toma4.
                    xmlCte.WriteStartElement("enderToma");
                    xmlCte.WriteElementString("xLgr", objConhec.tomador.p_ende);
                    xmlCte.WriteElementString("nro", objConhec.tomador.p_nr);
                    xmlCte.WriteElementString("xBairro", objConhec.tomador.p_bairro);
                    xmlCte.WriteElementString("cMun", objConhec.tomador.p_ibge);
                    xmlCte.WriteElementString("xMun", objConhec.tomador.p_cida);
                    // Only hyphens are removed from the CEP, so "12345-678" becomes "12345678".
                    xmlCte.WriteElementString("CEP", objConhec.tomador.p_cep.Replace("-", "").Trim());
                    xmlCte.WriteElementString("UF", objConhec.tomador.p_est);
                    xmlCte.WriteEndElement();
                    if (objConhec.tomador.p_email != "")
                    {
                        xmlCte.WriteElementString("email", objConhec.tomador.p_email);
                    }
                    xmlCte.WriteEndElement();

                }
                // Closes ide, opened at the start of the try block; toma3 or toma4 is already
                // closed by this point.
                xmlCte.WriteEndElement();

                // compl always gets exactly one xObs, from whichever branch below runs, and then
                // an ObsCont when cn_pedido is not "0".
                xmlCte.WriteStartElement("compl");
                string obsCTe = "";
                // All three branches write an xObs with the tariff. They differ only in the label
                // used and in the optional CNPJ, which the "SOLTEBEX" emitter adds when a driver
                // or plate is present.
                if (objConhec.cn_motoris != "" || objConhec.cn_placa1.Replace("-", "").Trim() != "")
                {
                    // emp_emissor compared with a fixed value selects the alternative wording
                    // below; every other emitter gets the Motorista/Placas text.
                    if (objEmpresa.emp_emissor != "SOLTEBEX")
                    {
                        // The tariff is (cn_total - cn_sec) / cn_qtdade with two decimals, and the
                        // comma is swapped for a dot because F2 follows the current culture; total
                        // 1100, cn_sec 100 and quantity 40 give "25.00".
                        string valorFT = ((objConhec.cn_total - objConhec.cn_sec) / objConhec.cn_qtdade).ToString("F2").Replace(",", ".");
                        obsCTe = "Motorista: " + objConhec.cn_motoris +
                                ";Placas: " + objConhec.cn_placa1 + " " + objConhec.cn_placa2 + " " + objConhec.cn_placa3;
                        obsCTe += "; Valor Tarifa: R$ " + valorFT;
                        // The ICMS pauta text is appended only when cn_icmpaut is non-zero,
                        // formatted like the tariff.
                        if (objConhec.cn_icmpaut != 0)
                        {
                            string pautaFT = objConhec.cn_icmpaut.ToString("F2").Replace(",", ".");
                            obsCTe += ";Valor da Pauta ICMs: R$ " + pautaFT + " p/ tonelada";
                        }
                    }
                    else
                    {
                        string valorFT = ((objConhec.cn_total - objConhec.cn_sec) / objConhec.cn_qtdade).ToString("F2").Replace(",", ".");
                        obsCTe = "Transportador: " + objConhec.cn_motoris;
                        // CNPJ is appended only when cn_cgc is non-empty, and in this wording the
                        // plates are preceded by a space instead of a semicolon.
                        if (objConhec.cn_cgc != "")
                        {
                            obsCTe += "; CNPJ: " + objConhec.cn_cgc;
                        }
                        obsCTe += " Placas: " + objConhec.cn_placa1 + " " + objConhec.cn_placa2 + " " + objConhec.cn_placa3;
                        obsCTe += "; Valor Tarifa: R$ " + valorFT;
                        if (objConhec.cn_icmpaut != 0)
                        {
                            string pautaFT = objConhec.cn_icmpaut.ToString("F2").Replace(",", ".");
                            obsCTe += ";Valor da Pauta ICMs: R$ " + pautaFT + " p/ tonelada";
                        }
                    }
                    xmlCte.WriteElementString("xObs", obsCTe);
                }
                else
                {
                    // Reached when cn_motoris is empty and cn_placa1 is blank once hyphens are
                    // removed; the labels are still written, with whatever cn_placa2 and cn_placa3
                    // hold.
                    string valorFT = ((objConhec.cn_total - objConhec.cn_sec) / objConhec.cn_qtdade).ToString("F2").Replace(",", ".");
                    obsCTe = "Motorista: " + objConhec.cn_motoris +
                            ";Placas: " + objConhec.cn_placa1 + " " + objConhec.cn_placa2 + " " + objConhec.cn_placa3;
                    obsCTe += "; Valor Tarifa: R$ " + valorFT;
                    if (objConhec.cn_icmpaut != 0)
                    {
                        string pautaFT = objConhec.cn_icmpaut.ToString("F2").Replace(",", ".");
                        obsCTe += ";Valor da Pauta ICMs: R$ " + pautaFT + " p/ tonelada";
                    }
                    xmlCte.WriteElementString("xObs", obsCTe);
                }
                // obsCTe is cleared here and reused later for the fiscal notes inside imp.
                obsCTe = "";
                // Only the exact value "0" suppresses ObsCont; any other value, empty included,
                // writes cn_pedido as xCampo and cn_comped as xTexto.
                if (objConhec.cn_pedido != "0")
                {
                    xmlCte.WriteStartElement("ObsCont");
                    xmlCte.WriteElementString("xCampo", objConhec.cn_pedido);
                    xmlCte.WriteElementString("xTexto", objConhec.cn_comped);
                    xmlCte.WriteEndElement();
                }
                xmlCte.WriteEndElement();

                // emit carries the company's identity; CNPJ and IE have dots, slashes and hyphens
                // removed before writing.
                xmlCte.WriteStartElement("emit");
                xmlCte.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim());
                xmlCte.WriteElementString("IE", objEmpresa.emp_iscest.Replace(".", "").Replace("/", "").Replace("-", "").Trim());
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlCte.WriteElementString("xNome", objEmpresa.emp_nome);
                }
                else
                {
                    xmlCte.WriteElementString("xNome", "CTE EMITIDO EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                }
                xmlCte.WriteElementString("xFant", objEmpresa.emp_fantas);
                xmlCte.WriteStartElement("enderEmit");
                xmlCte.WriteElementString("xLgr", objEmpresa.emp_ende);
                xmlCte.WriteElementString("nro", objEmpresa.emp_nr.ToString());
                xmlCte.WriteElementString("xBairro", objEmpresa.emp_bairro);
                xmlCte.WriteElementString("cMun", objEmpresa.emp_ibge);
                xmlCte.WriteElementString("xMun", objEmpresa.emp_cida);
                xmlCte.WriteElementString("CEP", objEmpresa.emp_cep.Replace("-", "").Trim());
                xmlCte.WriteElementString("UF", objEmpresa.emp_est);
                // Unlike the party phones, the company phone is tested for null as well as empty
                // and is written with its punctuation as stored.
                if (objEmpresa.emp_fone != "" && objEmpresa.emp_fone != null)
                {
                    xmlCte.WriteElementString("fone", objEmpresa.emp_fone);
                }
                xmlCte.WriteEndElement();
                // CRT comes after enderEmit is closed, as the last child of emit.
                xmlCte.WriteElementString("CRT", objEmpresa.emp_crt);
                xmlCte.WriteEndElement();


                // rem uses the same layout as toma4: document element chosen by length, IE only
                // when non-empty, placeholder name outside production, optional fantasy name and
                // phone, then the address group.
                xmlCte.WriteStartElement("rem");
                if (objConhec.remetente.p_cgc.Length == 18)
                {
                    xmlCte.WriteElementString("CNPJ", objConhec.remetente.p_cgc.Replace(".", "")
                                       .Replace("/", "")
                                       .Replace("-", "")
                                       .Trim());
                }
                else
                {
                    xmlCte.WriteElementString("CPF", objConhec.remetente.p_cgc.Replace(".", "")
                                       .Replace("/", "")
                                       .Replace("-", "")
                                       .Trim());
                }
                if (objConhec.remetente.p_iest != "")
                {
                    xmlCte.WriteElementString("IE", objConhec.remetente.p_iest.Replace(".", "")
                                   .Replace("/", "")
                                   .Replace("-", "")
                                   .Trim());
                }
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlCte.WriteElementString("xNome", objConhec.remetente.p_nome);
                }
                else
                {
                    xmlCte.WriteElementString("xNome", "CTE EMITIDO EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                }
                if (objConhec.remetente.p_fantas != "")
                {
                    xmlCte.WriteElementString("xFant", objConhec.remetente.p_fantas);
                }
                if (objConhec.remetente.p_fone.Replace("-", "")
                                          .Replace("(", "")
                                          .Replace(")", "")
                                          .Replace(" ", "")
                                          .Trim() != "")
                {
                    xmlCte.WriteElementString("fone", objConhec.remetente.p_fone.Replace("-", "")
                                             .Replace("(", "")
                                             .Replace(")", "")
                                             .Replace(" ", "")
                                             .Trim());
                }
                xmlCte.WriteStartElement("enderReme");
                xmlCte.WriteElementString("xLgr", objConhec.remetente.p_ende);
                xmlCte.WriteElementString("nro", objConhec.remetente.p_nr);
                xmlCte.WriteElementString("xBairro", objConhec.remetente.p_bairro);
                xmlCte.WriteElementString("cMun", objConhec.remetente.p_ibge);
                xmlCte.WriteElementString("xMun", objConhec.remetente.p_cida);
                xmlCte.WriteElementString("CEP", objConhec.remetente.p_cep.Replace("-", "").Trim());
                xmlCte.WriteElementString("UF", objConhec.remetente.p_est);
                // Looks up the sender's country by code through a new NG_Pais on the same
                // connection. When found, cPais is the stored code and xPais the looked-up name,
                // and enderReme is closed; when not, a message box is shown and the method returns
                // null at once without passing through the catch, leaving rem and enderReme open.
                CL_Pais pais = new NG_Pais().buscaPais(objConhec.remetente.p_pais, con);
                if (pais != null)
                {
                    xmlCte.WriteElementString("cPais", objConhec.remetente.p_pais);
                    xmlCte.WriteElementString("xPais", pais.p_nome);
                    xmlCte.WriteEndElement();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados do país do remetente", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (objConhec.remetente.p_email != "")
                {
                    xmlCte.WriteElementString("email", objConhec.remetente.p_email);
                }
                // Closes rem; email sits after the address group, directly inside rem.
                xmlCte.WriteEndElement();

                // dest follows the rem layout except that no xFant is written for the recipient.
                xmlCte.WriteStartElement("dest");
                if (objConhec.destinatario.p_cgc.Length == 18)
                {
                    xmlCte.WriteElementString("CNPJ", objConhec.destinatario.p_cgc.Replace(".", "")
                                              .Replace("/", "")
                                              .Replace("-", "")
                                              .Trim());
                }
                else
                {
                    xmlCte.WriteElementString("CPF", objConhec.destinatario.p_cgc.Replace(".", "")
                                              .Replace("/", "")
                                              .Replace("-", "")
                                              .Trim());
                }
                if (objConhec.destinatario.p_iest != "")
                {
                    xmlCte.WriteElementString("IE", objConhec.destinatario.p_iest.Replace(".", "")
                                      .Replace("/", "")
                                      .Replace("-", "")
                                      .Trim());
                }
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlCte.WriteElementString("xNome", objConhec.destinatario.p_nome);
                }
                else
                {
                    xmlCte.WriteElementString("xNome", "CTE EMITIDO EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                }
                if (objConhec.destinatario.p_fone.Replace("-", "")
                                             .Replace("(", "")
                                             .Replace(")", "")
                                             .Replace(" ", "")
                                             .Trim() != "")
                {
                    xmlCte.WriteElementString("fone", objConhec.destinatario.p_fone.Replace("-", "")
                                            .Replace("(", "")
                                            .Replace(")", "")
                                            .Replace(" ", "")
                                            .Trim());
                }
                xmlCte.WriteStartElement("enderDest");
                xmlCte.WriteElementString("xLgr", objConhec.destinatario.p_ende);
                xmlCte.WriteElementString("nro", objConhec.destinatario.p_nr);
                xmlCte.WriteElementString("xBairro", objConhec.destinatario.p_bairro);
                xmlCte.WriteElementString("cMun", objConhec.destinatario.p_ibge);
                xmlCte.WriteElementString("xMun", objConhec.destinatario.p_cida);
                xmlCte.WriteElementString("CEP", objConhec.destinatario.p_cep.Replace("-", "").Trim());
                xmlCte.WriteElementString("UF", objConhec.destinatario.p_est);
                // Same lookup and failure handling as for the sender, reusing the pais variable
                // for the recipient's country.
                pais = new NG_Pais().buscaPais(objConhec.destinatario.p_pais, con);
                if (pais != null)
                {
                    xmlCte.WriteElementString("cPais", objConhec.destinatario.p_pais);
                    xmlCte.WriteElementString("xPais", pais.p_nome);
                    xmlCte.WriteEndElement();
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados do país do destinatário", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (objConhec.destinatario.p_email != "")
                {
                    xmlCte.WriteElementString("email", objConhec.destinatario.p_email);
                }
                xmlCte.WriteEndElement();

                // vTPrest and vRec both take cn_total, so the received amount written here always
                // equals the total. Each component (weight freight, value freight, toll,
                // insurance, expenses) gets a Comp entry only when non-zero, and the components
                // are written as stored without being summed against cn_total.
                xmlCte.WriteStartElement("vPrest");
                xmlCte.WriteElementString("vTPrest", objConhec.cn_total.ToString("F2").Replace(",", "."));
                xmlCte.WriteElementString("vRec", objConhec.cn_total.ToString("F2").Replace(",", "."));
                if (objConhec.cn_fpv != 0)
                {
                    xmlCte.WriteStartElement("Comp");
                    xmlCte.WriteElementString("xNome", "FRETE PESO");
                    xmlCte.WriteElementString("vComp", objConhec.cn_fpv.ToString("F2").Replace(",", "."));
                    xmlCte.WriteEndElement();
                }
                if (objConhec.cn_frtvlr != 0)
                {
                    xmlCte.WriteStartElement("Comp");
                    xmlCte.WriteElementString("xNome", "FRETE VALOR");
                    xmlCte.WriteElementString("vComp", objConhec.cn_frtvlr.ToString("F2").Replace(",", "."));
                    xmlCte.WriteEndElement();
                }
                if (objConhec.cn_pedag != 0)
                {
                    xmlCte.WriteStartElement("Comp");
                    xmlCte.WriteElementString("xNome", "PEDAGIO");
                    xmlCte.WriteElementString("vComp", objConhec.cn_pedag.ToString("F2").Replace(",", "."));
                    xmlCte.WriteEndElement();
                }
                if (objConhec.cn_sec != 0)
                {
                    xmlCte.WriteStartElement("Comp");
                    xmlCte.WriteElementString("xNome", "SEGURO");
                    xmlCte.WriteElementString("vComp", objConhec.cn_sec.ToString("F2").Replace(",", "."));
                    xmlCte.WriteEndElement();
                }
                if (objConhec.cn_acesso != 0)
                {
                    xmlCte.WriteStartElement("Comp");
                    xmlCte.WriteElementString("xNome", "DESPESAS");
                    xmlCte.WriteElementString("vComp", objConhec.cn_acesso.ToString("F2").Replace(",", "."));
                    xmlCte.WriteEndElement();
                }
                xmlCte.WriteEndElement();

                // imp holds ICMS, then the optional infAdFisco, then, under the tax-reform flag,
                // IBSCBS and vTotDFe; it is closed only after all of them.
                xmlCte.WriteStartElement("imp");
                xmlCte.WriteStartElement("ICMS");
                // A non-zero cn_icm with any CST other than "60" is written as ICMS00 with CST
                // "00" whatever cn_csticm holds. Otherwise an empty CST is set to "40" on
                // objConhec itself, so the caller sees the change; "40" goes into an ICMS45 group,
                // "60" into ICMS60 with base, value and rate, and any other CST leaves ICMS
                // without a child group.
                if (objConhec.cn_icm != 0 && objConhec.cn_csticm != "60")
                {
                    xmlCte.WriteStartElement("ICMS00");
                    xmlCte.WriteElementString("CST", "00");
                    xmlCte.WriteElementString("vBC", objConhec.cn_icmbase.ToString("F2").Replace(",", "."));
                    xmlCte.WriteElementString("pICMS", objConhec.cn_icmaliq.ToString("F2").Replace(",", "."));
                    xmlCte.WriteElementString("vICMS", objConhec.cn_icm.ToString("F2").Replace(",", "."));
                    xmlCte.WriteEndElement();
                }
                else
                {
                    if (objConhec.cn_csticm == "")
                    {
                        objConhec.cn_csticm = "40";
                    }
                    if (objConhec.cn_csticm == "40")
                    {
                        xmlCte.WriteStartElement("ICMS45");
                        xmlCte.WriteElementString("CST", objConhec.cn_csticm);
                        xmlCte.WriteEndElement();
                    }
                    if (objConhec.cn_csticm == "60")
                    {
                        xmlCte.WriteStartElement("ICMS60");
                        xmlCte.WriteElementString("CST", objConhec.cn_csticm);
                        xmlCte.WriteElementString("vBCSTRet", objConhec.cn_icmbase.ToString("F2").Replace(",", "."));
                        xmlCte.WriteElementString("vICMSSTRet", objConhec.cn_icm.ToString("F2").Replace(",", "."));
                        xmlCte.WriteElementString("pICMSSTRet", objConhec.cn_icmaliq.ToString("F2").Replace(",", "."));
                        xmlCte.WriteEndElement();
                    }
                }
                // The six observation fields are joined with single spaces; when all are empty the
                // result is five spaces, which Trim turns into an empty string so infAdFisco is
                // skipped.
                obsCTe = objConhec.cn_obs1 + " " + objConhec.cn_obs2 + " " + objConhec.cn_obs3 + " " + objConhec.cn_obs4 + " " + objConhec.cn_obs5 + " " + objConhec.cn_obs6;
                // Closes ICMS, so infAdFisco is written as its sibling inside imp.
                xmlCte.WriteEndElement();
                if (obsCTe.Trim() != "")
                {
                    xmlCte.WriteElementString("infAdFisco", obsCTe.Trim());
                }

                // Written only when emp_reftri is "S": CST and cClassTrib are always present in
                // IBSCBS, while the gIBSCBS detail appears only when classiftribut.t_modxml is
                // "S". Rates are written with four decimals and amounts with two, all with a dot
                // as separator.
                if (objEmpresa.emp_reftri == "S") {
                    xmlCte.WriteStartElement("IBSCBS");
                    xmlCte.WriteElementString("CST", objConhec.rtcst);
                    xmlCte.WriteElementString("cClassTrib", objConhec.rtclstrb);
                    if (objConhec.classiftribut.t_modxml == "S") {
                        xmlCte.WriteStartElement("gIBSCBS");
                        xmlCte.WriteElementString("vBC", objConhec.rtbasecalc.ToString("F2").Replace(",", "."));
                        xmlCte.WriteStartElement("gIBSUF");
                        xmlCte.WriteElementString("pIBSUF", objConhec.pibsuf.ToString("F4").Replace(",", "."));  //ALIQUOTA GERAL ESTADUAL
                        xmlCte.WriteStartElement("gDevTrib");
                        xmlCte.WriteElementString("vDevTrib", objConhec.ibsufdvtrb.ToString("F2").Replace(",", "."));
                        xmlCte.WriteEndElement();
                        xmlCte.WriteElementString("vIBSUF", objConhec.vibsuf.ToString("F2").Replace(",", "."));
                        xmlCte.WriteEndElement();
                        xmlCte.WriteStartElement("gIBSMun");
                        xmlCte.WriteElementString("pIBSMun", objConhec.pibsmu.ToString("F4").Replace(",", "."));  //ALIQUOTA GERAL MUNICIPAL
                        xmlCte.WriteStartElement("gDevTrib");
                        xmlCte.WriteElementString("vDevTrib", objConhec.ibsmudvtr.ToString("F2").Replace(",", "."));
                        xmlCte.WriteEndElement();
                        xmlCte.WriteElementString("vIBSMun", objConhec.vibsmun.ToString("F2").Replace(",", "."));
                        xmlCte.WriteEndElement();
                        // vIBS is the sum of the state and municipal amounts, so 12.34 and 1.50
                        // give "13.84".
                        xmlCte.WriteElementString("vIBS", (objConhec.vibsuf + objConhec.vibsmun).ToString("F2").Replace(",", "."));
                        xmlCte.WriteStartElement("gCBS");
                        xmlCte.WriteElementString("pCBS", objConhec.pcbs.ToString("F4").Replace(",", "."));
                        xmlCte.WriteElementString("vCBS", objConhec.vcbs.ToString("F2").Replace(",", "."));
                        xmlCte.WriteEndElement();
                        xmlCte.WriteEndElement();
                    }
                    // Closes IBSCBS; vTotDFe then repeats cn_total as a sibling inside imp.
                    xmlCte.WriteEndElement();

                    xmlCte.WriteElementString("vTotDFe", objConhec.cn_total.ToString("F2").Replace(",", "."));
                }

                // Closes imp.
                xmlCte.WriteEndElement();

                // infCTeNorm holds cargo, source documents and modal data, and stays open until
                // after infModal. infCarga writes two infQ quantities, gross weight from cn_peso
                // and a second named by objConhec.unmedida.u_nome with cn_qtdade, both with four
                // decimals.
                xmlCte.WriteStartElement("infCTeNorm");
                xmlCte.WriteStartElement("infCarga");
                xmlCte.WriteElementString("vCarga", objConhec.cn_vlmerc.ToString("F2").Replace(",", "."));
                xmlCte.WriteElementString("proPred", objConhec.cn_mercad);

                xmlCte.WriteStartElement("infQ");
                xmlCte.WriteElementString("cUnid", "01");
                xmlCte.WriteElementString("tpMed", "PESO BRUTO");
                xmlCte.WriteElementString("qCarga", objConhec.cn_peso.ToString("F4").Replace(",", "."));
                xmlCte.WriteEndElement();

                xmlCte.WriteStartElement("infQ");
                xmlCte.WriteElementString("cUnid", "05");
                xmlCte.WriteElementString("tpMed", objConhec.unmedida.u_nome);
                xmlCte.WriteElementString("qCarga", objConhec.cn_qtdade.ToString("F4").Replace(",", "."));
                xmlCte.WriteEndElement();

                xmlCte.WriteEndElement();

                // Source documents depend on cn_modnf and on whether cn_chvnfe is empty; only that
                // first key decides the branch. Model "01" with no key writes infNF when cn_nrdoc
                // is non-zero and no infDoc at all when it is zero; model "99" with no key writes
                // infOutros with tpDoc 99; every other case writes infDoc with the keys.
                if (objConhec.cn_modnf == "01" && objConhec.cn_chvnfe == "")
                {
                    if (objConhec.cn_nrdoc != 0)
                    {
                        xmlCte.WriteStartElement("infDoc");
                        xmlCte.WriteStartElement("infNF");
                        xmlCte.WriteElementString("mod", objConhec.cn_modnf);
                        xmlCte.WriteElementString("serie", objConhec.cn_serdoc);
                        // nDoc is padded to ten digits, so 123 becomes "0000000123"; dEmi and
                        // dPrev use the same culture round trip as the emission date, without a
                        // time.
                        xmlCte.WriteElementString("nDoc", objConhec.cn_nrdoc.ToString("0000000000"));
                        string data1 = objConhec.cn_emidoc.ToShortDateString();
                        dtAno = Convert.ToDateTime(data1).Year.ToString("0000");
                        dtMes = Convert.ToDateTime(data1).Month.ToString("00");
                        dtDia = Convert.ToDateTime(data1).Day.ToString("00");
                        dataX = dtAno + "-" + dtMes + "-" + dtDia;
                        xmlCte.WriteElementString("dEmi", dataX);
                        xmlCte.WriteElementString("vBC", objConhec.cn_bcdoc.ToString("F2").Replace(",", "."));
                        xmlCte.WriteElementString("vICMS", objConhec.cn_icmdoc.ToString("F2").Replace(",", "."));
                        xmlCte.WriteElementString("vBCST", objConhec.cn_bcstdoc.ToString("F2").Replace(",", "."));
                        xmlCte.WriteElementString("vST", objConhec.cn_vstdoc.ToString("F2").Replace(",", "."));
                        xmlCte.WriteElementString("vProd", objConhec.cn_proddoc.ToString("F2").Replace(",", "."));
                        xmlCte.WriteElementString("vNF", objConhec.cn_vnfdoc.ToString("F2").Replace(",", "."));
                        xmlCte.WriteElementString("nCFOP", objConhec.cn_cfopdoc);
                        string data2 = objConhec.cn_dprev.ToShortDateString();
                        dtAno = Convert.ToDateTime(data2).Year.ToString("0000");
                        dtMes = Convert.ToDateTime(data2).Month.ToString("00");
                        dtDia = Convert.ToDateTime(data2).Day.ToString("00");
                        dataX = dtAno + "-" + dtMes + "-" + dtDia;
                        xmlCte.WriteElementString("dPrev", dataX);
                        xmlCte.WriteEndElement();
                        xmlCte.WriteEndElement();
                    }
                }
                else if (objConhec.cn_modnf == "99" && objConhec.cn_chvnfe == "")
                {
                    xmlCte.WriteStartElement("infDoc");
                    xmlCte.WriteStartElement("infOutros");
                    xmlCte.WriteElementString("tpDoc", "99");
                    xmlCte.WriteEndElement();
                    xmlCte.WriteEndElement();
                }
                else
                {
                    // One infNFe is written per non-empty key among the nine fields, each checked
                    // on its own, so gaps between filled fields are skipped; with every key empty,
                    // infDoc is written with no children.
                    xmlCte.WriteStartElement("infDoc");
                    if (objConhec.cn_chvnfe != "")
                    {
                        xmlCte.WriteStartElement("infNFe");
                        xmlCte.WriteElementString("chave", objConhec.cn_chvnfe);
                        xmlCte.WriteEndElement();
                    }
                    if (objConhec.cn_chvnfe2 != "")
                    {
                        xmlCte.WriteStartElement("infNFe");
                        xmlCte.WriteElementString("chave", objConhec.cn_chvnfe2);
                        xmlCte.WriteEndElement();
                    }
                    if (objConhec.cn_chvnfe3 != "")
                    {
                        xmlCte.WriteStartElement("infNFe");
                        xmlCte.WriteElementString("chave", objConhec.cn_chvnfe3);
                        xmlCte.WriteEndElement();
                    }
                    if (objConhec.cn_chvnfe4 != "")
                    {
                        xmlCte.WriteStartElement("infNFe");
                        xmlCte.WriteElementString("chave", objConhec.cn_chvnfe4);
                        xmlCte.WriteEndElement();
                    }
                    if (objConhec.cn_chvnfe5 != "")
                    {
                        xmlCte.WriteStartElement("infNFe");
                        xmlCte.WriteElementString("chave", objConhec.cn_chvnfe5);
                        xmlCte.WriteEndElement();
                    }
                    if (objConhec.cn_chvnfe6 != "")
                    {
                        xmlCte.WriteStartElement("infNFe");
                        xmlCte.WriteElementString("chave", objConhec.cn_chvnfe6);
                        xmlCte.WriteEndElement();
                    }
                    if (objConhec.cn_chvnfe7 != "")
                    {
                        xmlCte.WriteStartElement("infNFe");
                        xmlCte.WriteElementString("chave", objConhec.cn_chvnfe7);
                        xmlCte.WriteEndElement();
                    }
                    if (objConhec.cn_chvnfe8 != "")
                    {
                        xmlCte.WriteStartElement("infNFe");
                        xmlCte.WriteElementString("chave", objConhec.cn_chvnfe8);
                        xmlCte.WriteEndElement();
                    }
                    if (objConhec.cn_chvnfe9 != "")
                    {
                        xmlCte.WriteStartElement("infNFe");
                        xmlCte.WriteElementString("chave", objConhec.cn_chvnfe9);
                        xmlCte.WriteEndElement();
                    }
                    xmlCte.WriteEndElement();
                }


                // infModal declares versaoModal 4.00 and carries only the RNTRC inside rodo.
                xmlCte.WriteStartElement("infModal");
                xmlCte.WriteAttributeString("versaoModal", "4.00");
                xmlCte.WriteStartElement("rodo");
                xmlCte.WriteElementString("RNTRC", objConhec.cn_rntrc);
                xmlCte.WriteEndElement();
                xmlCte.WriteEndElement();

                // Closes infCTeNorm.
                xmlCte.WriteEndElement();

                // This autXML entry is written on every successful run, with a fixed CNPJ, ahead
                // of the optional ones.
                xmlCte.WriteStartElement("autXML");
                xmlCte.WriteElementString("CNPJ", "00000000000000");
                xmlCte.WriteEndElement();

                // Each of the five configured documents in objEmpresa.parametros adds an autXML
                // entry when non-empty. CNPJ or CPF is chosen from the length of the raw stored
                // value, before trimming, while the written value is trimmed and stripped of dots,
                // hyphens and slashes; an 18-character CNPJ gives 14 digits under CNPJ.
                if(objEmpresa.parametros.p_bxaxml1 != "")
                {
                    string doc1 = objEmpresa.parametros.p_bxaxml1.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlCte.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml1.Length == 18)
                    {
                        xmlCte.WriteElementString("CNPJ", doc1);
                    }
                    else
                    {
                        xmlCte.WriteElementString("CPF", doc1);
                    }
                    xmlCte.WriteEndElement();
                }

                if (objEmpresa.parametros.p_bxaxml2 != "")
                {
                    string doc2 = objEmpresa.parametros.p_bxaxml2.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlCte.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml2.Length == 18)
                    {
                        xmlCte.WriteElementString("CNPJ", doc2);
                    }
                    else
                    {
                        xmlCte.WriteElementString("CPF", doc2);
                    }
                    xmlCte.WriteEndElement();
                }

                if (objEmpresa.parametros.p_bxaxml3 != "")
                {
                    string doc3 = objEmpresa.parametros.p_bxaxml3.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlCte.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml3.Length == 18)
                    {
                        xmlCte.WriteElementString("CNPJ", doc3);
                    }
                    else
                    {
                        xmlCte.WriteElementString("CPF", doc3);
                    }
                    xmlCte.WriteEndElement();
                }

                if (objEmpresa.parametros.p_bxaxml4 != "")
                {
                    string doc4 = objEmpresa.parametros.p_bxaxml4.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlCte.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml4.Length == 18)
                    {
                        xmlCte.WriteElementString("CNPJ", doc4);
                    }
                    else
                    {
                        xmlCte.WriteElementString("CPF", doc4);
                    }
                    xmlCte.WriteEndElement();
                }

                if (objEmpresa.parametros.p_bxaxml5 != "")
                {
                    string doc5 = objEmpresa.parametros.p_bxaxml5.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlCte.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml5.Length == 18)
                    {
                        xmlCte.WriteElementString("CNPJ", doc5);
                    }
                    else
                    {
                        xmlCte.WriteElementString("CPF", doc5);
                    }
                    xmlCte.WriteEndElement();
                }

                // Returns the caller's writer, still open, for the caller to finish and close.
                return xmlCte;
            }
            catch (Exception x)
            {
                // Any exception in the body, such as a failed Substring, a null related object or
                // a failed conversion, is logged with its full text, shown to the user and turned
                // into a null return; the writer may already hold part of the document.
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Delegates to DB_Conhec.listar with the date string as given; no parsing or filtering
        /// happens here.
        /// </summary>
        public List<CL_Conhec> listar(string data, string con)
        {
            return DB_Conhec.listar(data, con);
        }

        /// <summary>
        /// Writes a number-voiding request for a single CT-e number to its own file and closes it;
        /// the range runs from cn_cod to cn_cod, tpAmb follows emp_tipnfe, and the justification
        /// text is fixed.
        /// </summary>
        public static XmlTextWriter inutilizaCTe(CL_Conhec objConhec, CL_Empresa objEmpresa, string con)
        {
            try
            {
                String ufCTe = objEmpresa.emp_ibge.Substring(0, 2);
                String CNPJemit = objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "");
                String chaveCTe = "";
                // ano is the last two digits of the current year, taken from the clock rather than
                // from the document.
                String ano = DateTime.Now.Year.ToString().Substring(2, 2);
                // The Id is the state code, the unformatted CNPJ, cn_moddoc, the series padded to
                // three digits and cn_cod padded to nine digits twice, as start and end of the
                // range; series "1" and number 45 contribute "001", "000000045" and "000000045". A
                // non-numeric series makes Convert.ToInt32 throw and the method return null.
                chaveCTe = ufCTe + CNPJemit + objConhec.cn_moddoc + Convert.ToInt32(objConhec.cn_serie).ToString("000") + objConhec.cn_cod.ToString("000000000") + objConhec.cn_cod.ToString("000000000");
                // Overwrites cn_chavect on the caller's object with this Id, which the file name
                // and the Id attribute then use; the caller sees the access key replaced.
                objConhec.cn_chavect = chaveCTe;
                // The file goes into a teste subfolder of emp_pstnfe and is named after the Id; a
                // null encoding makes XmlTextWriter write UTF-8, and no XML declaration is written
                // because WriteStartDocument is never called.
                XmlTextWriter xmlDoc = new XmlTextWriter(@objEmpresa.emp_pstnfe + "\\teste\\" + objConhec.cn_chavect + "-ped-inu.xml", null);
                xmlDoc.Formatting = Formatting.Indented;
                xmlDoc.WriteStartElement("inutCTe");
                // Writing the namespace as an xmlns attribute on the root places every descendant
                // in that namespace.
                xmlDoc.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/cte");
                xmlDoc.WriteAttributeString("versao", "4.00");
                xmlDoc.WriteStartElement("infInut");
                xmlDoc.WriteAttributeString("Id", "ID" + objConhec.cn_chavect);
                if (objEmpresa.emp_tipnfe == "P")
                { xmlDoc.WriteElementString("tpAmb", "1"); }
                else
                { xmlDoc.WriteElementString("tpAmb", "2"); }
                xmlDoc.WriteElementString("xServ", "INUTILIZAR");
                xmlDoc.WriteElementString("cUF", ufCTe);
                xmlDoc.WriteElementString("ano", ano);
                xmlDoc.WriteElementString("CNPJ", CNPJemit);
                xmlDoc.WriteElementString("mod", objConhec.cn_moddoc);
                // Here the series is written without padding, so "001" becomes "1", unlike the
                // three-digit form inside the Id.
                xmlDoc.WriteElementString("serie", Convert.ToInt32(objConhec.cn_serie).ToString());
                xmlDoc.WriteElementString("nCTIni", objConhec.cn_cod.ToString());
                xmlDoc.WriteElementString("nCTFin", objConhec.cn_cod.ToString());
                xmlDoc.WriteElementString("xJust", "ERRO NA EMISSAO DO CTE");
                xmlDoc.WriteEndElement();
                xmlDoc.WriteEndElement();
                // Closing flushes and releases the file before returning, so the returned writer
                // can take no more output.
                xmlDoc.Close();

                return xmlDoc;
            }
            catch (Exception x)
            {
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Writes a cancellation event (type 110111, sequence 1) for the CT-e whose access key is
        /// already in cn_chavect, citing cn_protoc as the authorization protocol, to its own file
        /// and then closes it.
        /// </summary>
        public static XmlTextWriter cancelaCTe(CL_Conhec objConhec, CL_Empresa objEmpresa, string con)
        {
            try
            {
                DateTime diaHoje = DateTime.Now;
                string ano = diaHoje.Year.ToString("0000");
                string mes = diaHoje.Month.ToString("00");
                string dia = diaHoje.Day.ToString("00");
                String data = "";
                // dhEvento is built from the current date and time with the same fixed offset rule
                // as the emission date in montaXML, -02:00 when emp_horario is "S" and -03:00
                // otherwise.
                String horario = DateTime.Now.ToLongTimeString();


                XmlTextWriter xmlDoc = new XmlTextWriter(@objEmpresa.emp_pstnfe + "\\teste\\" + objConhec.cn_chavect + "-ped-eve.xml", null);
                xmlDoc.Formatting = Formatting.Indented;
                xmlDoc.WriteStartElement("eventoCTe");
                xmlDoc.WriteAttributeString("versao", "4.00");
                xmlDoc.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/cte");
                xmlDoc.WriteStartElement("infEvento");
                // The Id is "ID", the event type, the access key and the sequence number padded to
                // two digits, so it must stay in step with tpEvento and nSeqEvento written below.
                xmlDoc.WriteAttributeString("Id", "ID" + "110111" + objConhec.cn_chavect + "01");
                // The first two characters of the access key are its state code, used here as
                // cOrgao.
                xmlDoc.WriteElementString("cOrgao", objConhec.cn_chavect.Substring(0, 2));
                if (objEmpresa.emp_tipnfe == "P")
                { xmlDoc.WriteElementString("tpAmb", "1"); }
                else
                { xmlDoc.WriteElementString("tpAmb", "2"); }
                xmlDoc.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", ""));
                xmlDoc.WriteElementString("chCTe", objConhec.cn_chavect);

                if (objEmpresa.emp_horario == "S")
                {
                    data = ano + "-" + mes + "-" + dia + "T" + horario + "-02:00";
                }
                else
                {
                    data = ano + "-" + mes + "-" + dia + "T" + horario + "-03:00";
                }
                xmlDoc.WriteElementString("dhEvento", data);
                xmlDoc.WriteElementString("tpEvento", "110111");
                xmlDoc.WriteElementString("nSeqEvento", "1");
                xmlDoc.WriteStartElement("detEvento");
                xmlDoc.WriteAttributeString("versaoEvento", "4.00");
                xmlDoc.WriteStartElement("evCancCTe");
                xmlDoc.WriteElementString("descEvento", "Cancelamento");
                xmlDoc.WriteElementString("nProt", objConhec.cn_protoc);
                xmlDoc.WriteElementString("xJust", "ERRO NA EMISSAO DO CTE");
                // These four end calls close evCancCTe, detEvento, infEvento and eventoCTe, in
                // that order.
                xmlDoc.WriteEndElement();
                xmlDoc.WriteEndElement();
                xmlDoc.WriteEndElement();
                xmlDoc.WriteEndElement();
                // The file is complete on disk once Close returns, and the returned writer is
                // already closed.
                xmlDoc.Close();

                return xmlDoc;
            }
            catch (Exception x)
            {
                // Same failure handling as the other two XML methods: the error is logged, shown
                // in a message box, and null is returned.
                NG_Funcoes.gravaErro(x.ToString(), con);
                MessageBox.Show("ERRO: " + x.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
