/*
 * Builds the XML for a service invoice in two layouts and waits for the response files that come
 * back for a submitted document. nfseNacional and nfseIPM each write one root element onto a
 * writer the caller has already opened. They read the invoice, its items and customer from
 * CL_Movnf and the issuer from CL_Empresa, and look up codes through database helpers using the
 * connection string con. Each returns that same writer, or null after a message box when a lookup
 * fails or an exception is thrown. buscaRetornoDFe then polls once per second for a return, error
 * or service file, records the protocol through DB_Movnf.atualizaProtocolo, deletes some of the
 * files it reads, and reports the outcome as a string that starts with OK on success; nothing here
 * flushes or closes the writer.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BANCO;
using CLASSE;
using CLASSE.SerializerXmlNFSe;
using CLASSE.ValidacaoDFe;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Writes one DPS element with all its nested groups and returns the writer that was passed
        /// in, or null. The writer must be at a point where an element may start. The caller owns
        /// it and must check for null before writing or saving anything further.
        /// </summary>
        public static System.Xml.XmlTextWriter nfseNacional(CL_Movnf objMovnf, CL_Empresa objEmpresa, System.Xml.XmlTextWriter xmlNota, string con)
        {
            try
            {
                // Indentation is set on the shared writer object, so it also applies to whatever
                // the caller writes after this method returns.
                xmlNota.Formatting = System.Xml.Formatting.Indented;

                //Grupo DPS - informações da DPS e sua assinatura
                xmlNota.WriteStartElement("DPS");
                xmlNota.WriteAttributeString("xmlns", "http://www.sped.fazenda.gov.br/nfse");
                xmlNota.WriteAttributeString("versao", "1.01");

                //Grupo infDPS - informações principais da DPS (Declaração de Prestação de Serviços)
                xmlNota.WriteStartElement("infDPS");
                // The Id attribute is the literal prefix DPS followed by nf_dps exactly as stored,
                // with no padding or trimming applied here.
                xmlNota.WriteAttributeString("Id", "DPS" + objMovnf.nf_dps);

                //tpAmb - Tipo de Ambiente
                xmlNota.WriteElementString("tpAmb", (objEmpresa.emp_tipnfe == "P") ? "1" : "2");   //Ambiente de Geração da NFS-e -1 - Produção  -2 – Homologação

                //dhEmi - Data e hora de emissão da DPS
                string mDataE, mMesE, mAnoE, mHoraE, mDataEmissao;
                DateTime objData = DateTime.Now;
                // The current date goes through its short date string and is parsed back, which
                // drops the time part. Year, month and day are then padded to four, two and two
                // digits and joined with dashes into yyyy-MM-dd, so day 5 of month 3 ends in
                // -03-05.
                string dataFormatada = Convert.ToDateTime(objData.ToShortDateString()).ToShortDateString();
                mAnoE = Convert.ToDateTime(dataFormatada).Year.ToString("0000");
                mMesE = Convert.ToDateTime(dataFormatada).Month.ToString("00");
                mDataE = Convert.ToDateTime(dataFormatada).Day.ToString("00");
                mDataEmissao = mAnoE + "-" + mMesE + "-" + mDataE;

                // The time is taken 15 minutes before now and followed by a fixed offset: -02:00
                // when emp_horario is S, -03:00 for any other value. ToLongTimeString follows the
                // current culture, so the text after T is whatever that culture produces.
                if (objEmpresa.emp_horario == "S")
                    mHoraE = "T" + DateTime.Now.AddMinutes(-15).ToLongTimeString() + "-02:00";
                else
                    mHoraE = "T" + DateTime.Now.AddMinutes(-15).ToLongTimeString() + "-03:00";
                mDataEmissao = mDataEmissao + mHoraE;
                xmlNota.WriteElementString("dhEmi", mDataEmissao);

                // verAplic - Versão do Aplicativo
                string verAplic = objEmpresa.emp_versao.Substring(4, 4);
                // verAplic is the four characters of emp_versao starting at index 4, so emp_versao
                // needs at least eight characters or Substring throws into the catch below. A
                // trailing dot is dropped, so a slice reading 2.5. becomes 2.5, while 2.51 is kept
                // as it is.
                verAplic = (verAplic.Substring(verAplic.Length - 1, 1) == ".") ? verAplic.Substring(0, verAplic.Length - 1) : verAplic;
                xmlNota.WriteElementString("verAplic", verAplic);

                //Bloco Valores da DPS (nDPS até nBS)
                xmlNota.WriteElementString("serie", objMovnf.nf_serie);
                // nDPS takes the note number nf_nota in its default text form, not the nf_dps
                // value used for the Id above.
                xmlNota.WriteElementString("nDPS", objMovnf.nf_nota.ToString());

                // dCompet repeats the same yyyy-MM-dd construction, but from the stored nf_data
                // instead of the clock, so competence is the invoice date while dhEmi is the
                // moment of generation.
                objData = Convert.ToDateTime(objMovnf.nf_data);
                dataFormatada = Convert.ToDateTime(objData.ToShortDateString()).ToShortDateString();
                mAnoE = Convert.ToDateTime(dataFormatada).Year.ToString("0000");
                mMesE = Convert.ToDateTime(dataFormatada).Month.ToString("00");
                mDataE = Convert.ToDateTime(dataFormatada).Day.ToString("00");
                string mDataCompet = mAnoE + "-" + mMesE + "-" + mDataE;
                xmlNota.WriteElementString("dCompet", mDataCompet);
                // tpEmit is always 1. cLocEmi is the company's emp_ibge, the same code used below
                // as the default place of service.
                xmlNota.WriteElementString("tpEmit", "1");
                xmlNota.WriteElementString("cLocEmi", objEmpresa.emp_ibge);

                // --------------------------Grupo Prestador--------------------------
                xmlNota.WriteStartElement("prest");
                // Only dots, dashes and slashes are stripped from emp_cgc, so any other character
                // inside the value reaches the CNPJ element unchanged; Trim removes only outer
                // blanks.
                xmlNota.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());

                // The provider's IM element is optional and is written only when the parametros
                // flag p_envim is S.
                if (objEmpresa.parametros.p_envim == "S")
                {
                    xmlNota.WriteElementString("IM", objEmpresa.emp_imunic.ToString().Trim());
                }

                // Bloco Regime Tributario do Prestador do Serviço
                xmlNota.WriteStartElement("regTrib");
                string mSimplesNac = "";

                if (objEmpresa.emp_tpest == "S")                        // Optante pelo Simples Nacional
                    mSimplesNac = "3";
                else if (objEmpresa.emp_tpest == "M")                   // Optante pelo MEI      
                    mSimplesNac = "2";
                else
                    mSimplesNac = "1";                                  // Não é optante pelo Simples Nacional

                // mSimplesNac is read again under valores: pAliq is written only when it is not 1,
                // so this three-way choice also controls whether the ISS rate is sent.
                xmlNota.WriteElementString("opSimpNac", mSimplesNac);

                // regApTribSN is written only in the 3 case (emp_tpest S); MEI and all other
                // values skip it.
                if (mSimplesNac == "3")
                {
                    xmlNota.WriteElementString("regApTribSN", objEmpresa.parametros.p_tiprgsn);
                }

                // regEspTrib is always written from p_tiprgesp, whatever the regime chosen above.
                xmlNota.WriteElementString("regEspTrib", objEmpresa.parametros.p_tiprgesp);
                xmlNota.WriteEndElement();      //  fecha regTrib 
                xmlNota.WriteEndElement();      //  fecha prest  -- Grupo Prestador

                // -------------------------Grupo Tomador do Serviço--------------- TOMADOR é que recebe o Serviço

                xmlNota.WriteStartElement("toma");
                // The customer document is classified by digit count after removing dots, slashes
                // and dashes. A punctuated 18-character CNPJ leaves 14 digits and goes to CNPJ. An
                // 11-digit CPF goes to CPF, and so does any other length, including an empty
                // value.
                if (objMovnf.particip.p_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Length == 14)
                {
                    xmlNota.WriteElementString("CNPJ", objMovnf.particip.p_cgc.Replace(".", "").Replace("/", "").Replace("-", ""));
                }
                else 
                {
                    xmlNota.WriteElementString("CPF", objMovnf.particip.p_cgc.Replace(".", "").Replace("/", "").Replace("-", ""));
                }

                // IM is skipped when the text of p_imunic is empty. Because ToString is called on
                // it first, a null p_imunic throws into the catch instead of being skipped.
                if (objMovnf.particip.p_imunic.ToString() != "")
                {
                    xmlNota.WriteElementString("IM", objMovnf.particip.p_imunic.ToString());
                }

                xmlNota.WriteElementString("xNome", objMovnf.particip.p_nome);

                // end holds endNac, with the municipality code and the CEP with its dash removed,
                // followed by street, number, optional complement and district. xCpl is left out
                // only when p_comend is exactly empty.
                xmlNota.WriteStartElement("end");
                xmlNota.WriteStartElement("endNac");
                xmlNota.WriteElementString("cMun", objMovnf.particip.p_ibge);
                xmlNota.WriteElementString("CEP", objMovnf.particip.p_cep.Replace("-", ""));
                xmlNota.WriteEndElement();
                xmlNota.WriteElementString("xLgr", objMovnf.particip.p_ende);
                xmlNota.WriteElementString("nro", objMovnf.particip.p_nr.ToString());
                if(objMovnf.particip.p_comend != "")
                {
                    xmlNota.WriteElementString("xCpl", objMovnf.particip.p_comend);
                }
                xmlNota.WriteElementString("xBairro", objMovnf.particip.p_bairro);
                xmlNota.WriteEndElement();

                // Parentheses, dashes, spaces and dots are removed, so (12) 3456-7890 becomes
                // 1234567890. fone is omitted when nothing is left, while email is written even
                // when empty.
                string fone = objMovnf.particip.p_fone.Replace("(", "").Replace(")","").Replace("-", "").Replace(" ","").Replace(".","").Trim();
                if (fone != "")
                    xmlNota.WriteElementString("fone", fone);

                xmlNota.WriteElementString("email", objMovnf.particip.p_email);

                xmlNota.WriteEndElement();                  // Fecha Toma

                // -------------------------Grupo Serviço--------------------------

                xmlNota.WriteStartElement("serv");              // Abre Serviço

                // Local da Prestação do Serviço
                xmlNota.WriteStartElement("locPrest");
                // cLocPrestacao falls back to the company's IBGE code when the invoice has no
                // separate service municipality in nf_ibgeser.
                if (objMovnf.nf_ibgeser == "")
                    xmlNota.WriteElementString("cLocPrestacao", objEmpresa.emp_ibge);
                else
                    xmlNota.WriteElementString("cLocPrestacao", objMovnf.nf_ibgeser);

                xmlNota.WriteEndElement();                      // Fecha Local da Prestação do Serviço

                xmlNota.WriteStartElement("cServ");             // Abre Tabuladores de Serviço

                // Loop para Informar a descrição do Serviços              
                string mCodTribNac = "";            // Código de Tributação Nacional
                string mDescServ = "";
                string mNBS = "";
                string mIndOp = "";
                string mCstRed = "";
                string mClastRed = "";
                string mVlFederal = "";
                string mVlMunicipal = "";
                string mVlEstadual = "";
                string mVlAliq = "";
                string mTribISSQN = "";
                string mCTribMun = "";
                string mICMS_NA_NS = "";

                // The three totals start at zero and accumulate across items. The string variables
                // above are overwritten on each processed item, so the last processed item decides
                // the codes, rates and indicators written after the loop.
                double mAliqIss = 0;
                double mTotFederal = 0;
                double mTotEstadual = 0;
                double mTotMunicipal = 0;

                // An item is skipped only when emp_emissor is BOSS and its est_cod is 99; for any
                // other emitter every item is processed. If no item is processed, the strings stay
                // empty and empty elements such as cTribNac, cTribMun, cNBS and vTotTribFed are
                // still written.
                foreach (CL_Movest x in objMovnf.movest)
                {
                    if (objEmpresa.emp_emissor != "BOSS" || x.est_cod != "99")
                    {
                        // The ISS rate, the tpRetISSQN value taken from tri_trbiss, and the
                        // cIntContrib text taken from est_trimun all come from the current item.
                        mAliqIss = (x.stribest.tribut.tri_pcissq);
                        mTribISSQN = "1";
                        mICMS_NA_NS = x.stribest.tribut.tri_trbiss;

                        mVlAliq = x.est.est_trimun.ToString();

                        CL_CodServ codBusc = new CL_CodServ();
                        NG_CodServ ng_codServ = new NG_CodServ();
                        // The service code is fetched from the database once for every processed
                        // item, keyed by that item's est.est_codser.
                        codBusc = ng_codServ.buscaCodServ(x.est.est_codser, con);

                        if (codBusc != null)
                        {
                            mCodTribNac = codBusc.cs_codnac;
                            mNBS = codBusc.cs_nbs;
                            // cs_tribmun is formatted to three digits, so 7 becomes 007 and 0
                            // becomes 000; the 000 value later suppresses cTribMun.
                            mCTribMun = (codBusc.cs_tribmun).ToString("000");
                        }
                        else
                        {
                            // A missing service code stops generation: after the message, null is
                            // returned while DPS and its groups are still open, so the caller must
                            // discard this writer.
                            MessageBox.Show("Não foi buscar os dados do código do serviço", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return null;
                        }

                        CL_OperServico codOperBusc = new CL_OperServico();
                        NG_OperServico ng_operServ = new NG_OperServico();
                        // The operation indicator is looked up by tri_idoper. Its value is written
                        // only inside IBSCBS, yet a failed lookup aborts generation even when
                        // emp_reftri is not S.
                        codOperBusc = ng_operServ.buscaOperServ(x.stribest.tribut.tri_idoper, con);

                        if (codOperBusc != null)
                        {
                            mIndOp = codOperBusc.o_indop.ToString();
                        }
                        else
                        {
                            MessageBox.Show("Não foi buscar os dados do indicador de operação", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return null;
                        }

                        // CST and cClassTrib are captured only when emp_reftri is S, which is the
                        // same condition that writes the IBSCBS group at the end.
                        if (objEmpresa.emp_reftri == "S")
                        {
                            mCstRed = x.classiftribut.t_cst;
                            mClastRed = x.classiftribut.t_clastrib.Trim();
                        }
                        

                        // est_nome is appended with nothing between it and est_nome2, and each
                        // item's text follows the previous one directly. The whole description is
                        // trimmed once before it is written.
                        mDescServ += x.est_nome;
                        mDescServ += x.est_nome2 + " " + x.est_nome3 + " " + x.est_nome4;

                        // Each total adds mov_valor1 times the class rate divided by 100, so an
                        // item of 200.00 with cf_aliqnac 13.45 adds 26.90 to the federal total.
                        // Totals are reformatted after every item with two decimals, and commas
                        // are turned into dots because F2 uses the current culture's separator.
                        mTotFederal += Convert.ToDouble((x.mov_valor1) * (x.clasite.cf_aliqnac / 100));
                        mTotEstadual += Convert.ToDouble((x.mov_valor1) * (x.clasite.cf_aliqest / 100));
                        mTotMunicipal += Convert.ToDouble((x.mov_valor1) * (x.clasite.cf_aliqmun / 100));
                        mVlFederal = mTotFederal.ToString("F2").Replace(",", ".").Trim();
                        mVlEstadual = mTotEstadual.ToString("F2").Replace(",", ".").Trim();
                        mVlMunicipal = mTotMunicipal.ToString("F2").Replace(",", ".").Trim();

                    }
                }

                xmlNota.WriteElementString("cTribNac", mCodTribNac);
                // cTribMun is omitted only when the three-digit code is 000.
                if (mCTribMun != "000")
                {
                    xmlNota.WriteElementString("cTribMun", mCTribMun);
                }

                xmlNota.WriteElementString("xDescServ", mDescServ.Trim());
                xmlNota.WriteElementString("cNBS", mNBS);

                // cIntContrib is omitted only when the text of est_trimun is exactly 0.
                if (mVlAliq != "0")
                {
                    xmlNota.WriteElementString("cIntContrib", mVlAliq);
                }

                xmlNota.WriteEndElement();                      // Fecha Tabuladores de Serviço

                // -------------------------Grupo Informações Complementares--------------------------

                string mInfoCompNota = "";
                // The twelve nf_linha fields are joined with single spaces. When all of them are
                // empty, the trimmed result is empty and infoCompl is not written at all.
                mInfoCompNota = objMovnf.nf_linha1 + " " + objMovnf.nf_linha2 + " " + objMovnf.nf_linha3 + " " + objMovnf.nf_linha4 + " " + objMovnf.nf_linha5 + " " +
                                  objMovnf.nf_linha6 + " " + objMovnf.nf_linha7 + " " + objMovnf.nf_linha8 + " " + objMovnf.nf_linha9 + " " + objMovnf.nf_linha10 + " " +
                                  objMovnf.nf_linha11 + " " + objMovnf.nf_linha12;
                mInfoCompNota = mInfoCompNota.Trim();

                if (mInfoCompNota != "")
                {
                    xmlNota.WriteStartElement("infoCompl");
                    xmlNota.WriteElementString("xInfComp", mInfoCompNota);
                    xmlNota.WriteEndElement();
                }

                xmlNota.WriteEndElement();                      // Fecha Serviços

                // -------------------------Grupo Valores --------------------------
                xmlNota.WriteStartElement("valores");           // Abre Valores

                //Valores do serviço prestado
                xmlNota.WriteStartElement("vServPrest");

                // vServ comes from nf_totserv with two decimals and a dot separator, independently
                // of the item values summed in the loop.
                xmlNota.WriteElementString("vServ", objMovnf.nf_totserv.ToString("F2").Replace(",", ".").Trim());
                xmlNota.WriteEndElement();

                xmlNota.WriteStartElement("trib");
                xmlNota.WriteStartElement("tribMun");
                // tribISSQN is 1 when at least one item was processed and empty otherwise.
                // tpRetISSQN holds the last processed item's tri_trbiss.
                xmlNota.WriteElementString("tribISSQN", mTribISSQN.ToString());
                xmlNota.WriteElementString("tpRetISSQN", mICMS_NA_NS.ToString());
                // pAliq is written only for Simples or MEI companies (opSimpNac 3 or 2) whose last
                // processed item has a positive ISS rate. For 1 it is left out even when the rate
                // is positive.
                if (mSimplesNac != "1" && mAliqIss > 0)
                {
                    xmlNota.WriteElementString("pAliq", mAliqIss.ToString("F2").Replace(",", ".").Trim());
                }
                xmlNota.WriteEndElement();

                // totTrib wraps vTotTrib, and its three values are the totals already formatted
                // inside the loop.
                xmlNota.WriteStartElement("totTrib");

                xmlNota.WriteStartElement("vTotTrib");
                xmlNota.WriteElementString("vTotTribFed", mVlFederal);
                xmlNota.WriteElementString("vTotTribEst", mVlEstadual);
                xmlNota.WriteElementString("vTotTribMun", mVlMunicipal);
                xmlNota.WriteEndElement();

                // These closes end totTrib, then trib, then valores. Any element added or removed
                // above must keep this count of closes in step, or later groups nest under the
                // wrong parent.
                xmlNota.WriteEndElement();

                xmlNota.WriteEndElement();

                xmlNota.WriteEndElement();          // Fecha Valores
                
                if (objEmpresa.emp_reftri == "S")
                {
                    // IBSCBS carries fixed 0 values for finNFSe, indFinal and indDest, the cIndOp
                    // from the last operation lookup, and the CST and cClassTrib captured in the
                    // loop. They are nested as valores, trib, gIBSCBS, and the four closes below
                    // end those four elements.
                    xmlNota.WriteStartElement("IBSCBS");
                    xmlNota.WriteElementString("finNFSe", "0");
                    xmlNota.WriteElementString("indFinal", "0");
                    xmlNota.WriteElementString("cIndOp", mIndOp);
                    xmlNota.WriteElementString("indDest", "0");

                    xmlNota.WriteStartElement("valores");
                    xmlNota.WriteStartElement("trib");
                    xmlNota.WriteStartElement("gIBSCBS");
                    xmlNota.WriteElementString("CST", mCstRed);
                    xmlNota.WriteElementString("cClassTrib", mClastRed);
                    xmlNota.WriteEndElement();
                    xmlNota.WriteEndElement(); 
                    xmlNota.WriteEndElement(); 
                    xmlNota.WriteEndElement();
                }

                xmlNota.WriteEndElement();      // Fecha InfDPS

                xmlNota.WriteEndElement();       // Fecha DPS

                // The writer is returned with infDPS and DPS closed. A null return is the only
                // failure signal this method gives its callers.
                return xmlNota;

            }
            catch (Exception erro)
            {
                // Any exception, such as Substring on a short emp_versao or a null field, is
                // logged through gravaErro, shown in full and turned into a null return.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Writes one nfse element in a different layout from nfseNacional: identificador, rps, nf,
        /// prestador, tomador and itens, with amounts as pt-BR text. identif is written exactly as
        /// given. It returns the same writer, or null after a message box.
        /// </summary>
        public static System.Xml.XmlTextWriter nfseIPM(CL_Movnf objMovnf, CL_Empresa objEmpresa, System.Xml.XmlTextWriter xmlNota, string identif, string lote, string con)
        {
            try
            {
                xmlNota.Formatting = System.Xml.Formatting.Indented;
                xmlNota.WriteStartElement("nfse");                                                  // Abre Tabuladores da NFSe

                xmlNota.WriteElementString("identificador", identif);

                xmlNota.WriteStartElement("rps");                                                   // Abre Tabuladores de RPS
                xmlNota.WriteElementString("nro_recibo_provisorio", objMovnf.nf_nota.ToString());
                xmlNota.WriteElementString("serie_recibo_provisorio", objMovnf.nf_serie);
                // The RPS date and time are read from the clock at generation, while
                // data_fato_gerador below uses the stored nf_data.
                xmlNota.WriteElementString("data_emissao_recibo_provisorio", DateTime.Now.ToString("dd/MM/yyyy"));
                xmlNota.WriteElementString("hora_emissao_recibo_provisorio", DateTime.Now.ToString("HH:mm:ss"));
                xmlNota.WriteEndElement();                                                          // Fecha Tabuladores RPS

                // Tabuladores da NF SE

                xmlNota.WriteStartElement("nf");                                            // Abre Tabuladores NF
                xmlNota.WriteElementString("data_fato_gerador", objMovnf.nf_data.ToString("dd/MM/yyyy"));
                // Amounts use the format 0.00 with the pt-BR culture, so 1234.5 becomes 1234,50,
                // with a comma and no thousands separator. The literal 0,00 values for INSS, RPS
                // and deductions follow the same form.
                xmlNota.WriteElementString("valor_total", objMovnf.nf_totnota.ToString("0.00", new CultureInfo("pt-BR")));
                xmlNota.WriteElementString("valor_desconto", objMovnf.nf_totdesc.ToString("0.00", new CultureInfo("pt-BR")));
                xmlNota.WriteElementString("valor_ir", objMovnf.nf_irrf.ToString("0.00", new CultureInfo("pt-BR")));
                xmlNota.WriteElementString("valor_inss", "0,00");
                xmlNota.WriteElementString("valor_contribuicao_social", objMovnf.nf_cslret.ToString("0.00", new CultureInfo("pt-BR")));
                xmlNota.WriteElementString("valor_rps", "0,00");
                xmlNota.WriteElementString("valor_pis", objMovnf.nf_pisret.ToString("0.00", new CultureInfo("pt-BR")));
                xmlNota.WriteElementString("valor_cofins", objMovnf.nf_cofret.ToString("0.00", new CultureInfo("pt-BR")));

                string mInfoCompNota = "";
                // The five obs fields are joined with spaces, and the thirteen nf_linha fields are
                // appended right after obs5 with nothing between the two groups. Unlike
                // nfseNacional, observacao is neither trimmed nor omitted when empty.
                mInfoCompNota = objMovnf.nf_obs1 + " " + objMovnf.nf_obs2 + " " + objMovnf.nf_obs3 + " " + objMovnf.nf_obs4 + " " + objMovnf.nf_obs5;
                mInfoCompNota += objMovnf.nf_linha1 + " " + objMovnf.nf_linha2 + " " + objMovnf.nf_linha3 + " " + objMovnf.nf_linha4 + " " + objMovnf.nf_linha5 + " " + 
                                    objMovnf.nf_linha6 + " " + objMovnf.nf_linha7 + " " + objMovnf.nf_linha8 + " " + objMovnf.nf_linha9 + " " + objMovnf.nf_linha10 + " " + 
                                    objMovnf.nf_linha11 + " " + objMovnf.nf_linha12 + " " + objMovnf.nf_linha13;

                xmlNota.WriteElementString("observacao", mInfoCompNota);

                xmlNota.WriteEndElement();                          // Fim da NF

                // -------------------------Grupo Prestador--------------------------
                int mCidadeP = 0;
                int mCidadeT = 0;

                xmlNota.WriteStartElement("prestador");                                                     // Abre Tabuladores Prestador
                xmlNota.WriteElementString("cpfcnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());

                // Both city codes come from buscaCadmun, called by IBGE code with the same second
                // argument 1. munsiafi is written as text and also parsed to int for the item
                // loop, so a non-numeric value throws into the catch.
                CL_Cadmun cadmun = new CL_Cadmun();
                NG_Cadmun ng_cadmun = new NG_Cadmun();
                cadmun = ng_cadmun.buscaCadmun(objEmpresa.emp_ibge, "1", con);

                if (cadmun != null)
                {
                    xmlNota.WriteElementString("cidade", cadmun.munsiafi);
                    mCidadeP = Convert.ToInt32(cadmun.munsiafi);
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar o codigo do municipio da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }

                xmlNota.WriteEndElement();                                                              // Fecha Tabuladores do Prestador

                // -------------------------Grupo Tomador--------------------------

                xmlNota.WriteStartElement("tomador");                                                   // Abre Tabuladores do Tomador
                xmlNota.WriteElementString("endereco_informado", "1");
                
                // The person type depends on the raw p_cgc. Exactly 18 characters, as in a
                // punctuated CNPJ, gives J. Anything else, including an unpunctuated 14-digit
                // CNPJ, gives F.
                if (objMovnf.particip.p_cgc.Length == 18)
                    xmlNota.WriteElementString("tipo", "J");
                else
                    xmlNota.WriteElementString("tipo", "F");
                
                // The document number itself is sent with dots, dashes and slashes removed.
                xmlNota.WriteElementString("cpfcnpj", objMovnf.particip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                // ie, trade name, complement and the other address fields are written even when
                // they are empty.
                xmlNota.WriteElementString("ie", objMovnf.particip.p_iest);
                xmlNota.WriteElementString("nome_razao_social", objMovnf.particip.p_nome);
                xmlNota.WriteElementString("sobrenome_nome_fantasia", objMovnf.particip.p_fantas);
                xmlNota.WriteElementString("logradouro", objMovnf.particip.p_ende);
                xmlNota.WriteElementString("email", objMovnf.particip.p_email);
                xmlNota.WriteElementString("numero_residencia", objMovnf.particip.p_nr);
                xmlNota.WriteElementString("complemento", objMovnf.particip.p_comend);
                xmlNota.WriteElementString("bairro", objMovnf.particip.p_bairro);

                // The customer's municipality uses the same helper and reuses the cadmun variable.
                // A failed lookup aborts with null, just like the company lookup.
                cadmun = ng_cadmun.buscaCadmun(objMovnf.particip.p_ibge, "1", con);

                if (cadmun != null)
                {
                    xmlNota.WriteElementString("cidade", cadmun.munsiafi);
                    mCidadeT = Convert.ToInt32(cadmun.munsiafi);
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar o codigo do municipio da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }

                // cep has its dash removed and follows cidade inside tomador.
                xmlNota.WriteElementString("cep", objMovnf.particip.p_cep.Replace("-", "").Trim());
                xmlNota.WriteEndElement();                          // Fecha tomador              

                // -------------------------Grupo Movest--------------------------
                xmlNota.WriteStartElement("itens");                 // Abre movest

                // One lista element is written for each movest item with no filtering, unlike the
                // BOSS/99 exclusion in nfseNacional.
                foreach (CL_Movest saidaServico in objMovnf.movest)
                {
                    xmlNota.WriteStartElement("lista");

                    // When the service happens in the company's municipality (or none is given), the
                    // provider's city is sent with flag 1. Otherwise the customer's city is sent with flag 0.
                    if (objMovnf.nf_ibgeser == objEmpresa.emp_ibge || objMovnf.nf_ibgeser == "")
                    {
                        xmlNota.WriteElementString("tributa_municipio_prestador", "1");
                        // mCidadeP and mCidadeT hold the int forms parsed above, so leading zeros
                        // in munsiafi are lost here (0123 becomes 123), though the cidade elements
                        // written earlier keep them.
                        xmlNota.WriteElementString("codigo_local_prestacao_servico", mCidadeP.ToString());
                    }
                    else
                    {
                        xmlNota.WriteElementString("tributa_municipio_prestador", "0");
                        xmlNota.WriteElementString("codigo_local_prestacao_servico", mCidadeT.ToString());
                    }

                    xmlNota.WriteElementString("unidade_quantidade", saidaServico.mov_qtdade.ToString("0.00", new CultureInfo("pt-BR")));
                    xmlNota.WriteElementString("unidade_valor_unitario", saidaServico.mov_valor.ToString("0.00", new CultureInfo("pt-BR")));
                    // The service list code drops its dots, so 14.01 is sent as 1401.
                    xmlNota.WriteElementString("codigo_item_lista_servico", saidaServico.mov_codser.Replace(".", ""));
                    xmlNota.WriteElementString("descritivo", saidaServico.est_nome);
                    // The item rate uses four decimals, so 2 becomes 2,0000, while the other
                    // amounts use two. situacao_tributaria and valor_deducao are fixed values.
                    xmlNota.WriteElementString("aliquota_item_lista_servico", saidaServico.mov_alissq.ToString("0.0000", new CultureInfo("pt-BR")));
                    xmlNota.WriteElementString("situacao_tributaria", "0");
                    xmlNota.WriteElementString("valor_tributavel", saidaServico.mov_valor1.ToString("0.00", new CultureInfo("pt-BR")));
                    xmlNota.WriteElementString("valor_deducao", "0,00");
                    // valor_issrf is the item's mov_vlissqret, in the same pt-BR form as the other
                    // amounts.
                    xmlNota.WriteElementString("valor_issrf", saidaServico.mov_vlissqret .ToString("0.00", new CultureInfo("pt-BR")));

                    xmlNota.WriteEndElement();
                }

                xmlNota.WriteEndElement();                          // Fecha movest

                xmlNota.WriteEndElement();                          // Fecha nfse

                return xmlNota;
            }
            catch (Exception erro)
            {
                // This has the same failure contract as nfseNacional: log the error, show it,
                // return null.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO",MessageBoxButtons.OK,  MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Polls once per second for the response to a submitted document until a result file is
        /// handled or tempo passes p_tempoesp. It returns OK, OK followed by the key, a reason
        /// text, the raw error file, Tempo avalidar on timeout, or the exception text; no exception
        /// leaves this method.
        /// </summary>
        public static string buscaRetornoDFe(CL_Movnf objMovnf, string pastaDFe, int tempo, string pasta, string tipo, string notaEmpresa, CL_Empresa objEmpresa, CL_Conhec objConhec, string exibeMsg, string excluiMovest, CL_Mdfe objMdfe, string con)
        {
            try
            {
                // The three candidate paths are built once, before polling, from pasta, tipo,
                // pastaDFe and the document objects.
                string caminhoRetorno = MontarCaminhoRetorno(pasta, tipo, pastaDFe, objMovnf, objConhec, objMdfe);
                string caminhoErro = MontarCaminhoRetornoErro(pasta, tipo, pastaDFe, objMovnf, objConhec, objMdfe);
                string caminhoServico = MontarCaminhoRetornoServico(pasta, tipo, pastaDFe, objMovnf, objConhec, objMdfe);
                // tempo is the starting count, so a value close to p_tempoesp shortens the wait.
                // If it already exceeds p_tempoesp, the loop never runs and Tempo avalidar is
                // returned at once.
                int tempoEspera = objEmpresa.parametros.p_tempoesp;

                while (tempo <= tempoEspera)
                {
                    // Only one file is handled per pass, in priority order: the return file, then
                    // the error file, then the service or lot files. A return file that exists but
                    // is not yet available just waits for the next pass.
                    if (File.Exists(caminhoRetorno))
                    {
                        if (ArquivoDisponivel(caminhoRetorno))
                        {
                            // pasta is compared in lower case. cancelamento, encerramento and any
                            // unlisted value leave the switch without reading or deleting the
                            // file, so the loop keeps waiting until the timeout.
                            switch (pasta.ToLower())
                            {
                                case "cancelamento":
                                case "encerramento":
                                    break;

                                case "avalidar":
                                    // For avalidar, the return file is parsed, then deleted, and
                                    // success is reported.
                                    CL_Avalidar avalidar = CL_Avalidar.Ler(caminhoRetorno);
                                    File.Delete(caminhoRetorno);
                                    return "OK";

                                case "envio":
                                    // A parsed protocol file updates the stored protocol directly
                                    // with lot number 0, without deleting the return file.
                                    CL_NFeProc nfeProc = CL_NFeProc.Ler(caminhoRetorno);
                                    if (nfeProc != null)
                                    {
                                        DB_Movnf.atualizaProtocolo(nfeProc.protNFe.infProt.cStat, nfeProc.protNFe.infProt.xMotivo, nfeProc.protNFe.infProt.dhRecbto, nfeProc.protNFe.infProt.nProt, objMovnf.nf_chavenf, 0, "", objMovnf.nf_nota, notaEmpresa, tipo, objEmpresa.emp_tpemis, objMovnf, objMovnf.movest, objConhec, excluiMovest, con);
                                        return "OK";
                                    }

                                    // When the return file does not parse, the lot file is tried,
                                    // then the receipt file named from the lot's NumeroLoteGerado.
                                    // A cStat of 100 records the protocol with that lot number;
                                    // any other status returns the reason text. Both files are
                                    // deleted in either case.
                                    string caminhoLote = MontarCaminhoLoteProRec(pastaDFe, "LOTE", 0, objMovnf, objConhec, objMdfe);
                                    if (caminhoLote != "" && File.Exists(caminhoLote))
                                    {
                                        CL_LoteNFe loteNFe = CL_LoteNFe.Ler(caminhoLote);
                                        string caminhoProRec = MontarCaminhoLoteProRec(pastaDFe, "PROREC", loteNFe.NumeroLoteGerado, objMovnf, objConhec, objMdfe);
                                        if (caminhoProRec != "" && File.Exists(caminhoProRec))
                                        {
                                            CL_RetEnviNFe retEnvio = CL_RetEnviNFe.Ler(caminhoProRec);
                                            if (retEnvio.protNFe?.infProt?.cStat == 100)
                                            {
                                                DB_Movnf.atualizaProtocolo(retEnvio.protNFe.infProt.cStat, retEnvio.protNFe.infProt.xMotivo, retEnvio.protNFe.infProt.dhRecbto, retEnvio.protNFe.infProt.nProt, objMovnf.nf_chavenf, loteNFe.NumeroLoteGerado, "", objMovnf.nf_nota, notaEmpresa, tipo, objEmpresa.emp_tpemis, objMovnf, objMovnf.movest, objConhec, excluiMovest, con);
                                                File.Delete(caminhoLote);
                                                File.Delete(caminhoProRec);
                                                return "OK";
                                            }

                                            File.Delete(caminhoLote);
                                            File.Delete(caminhoProRec);
                                            // The reason falls back to the receipt's top-level
                                            // xMotivo when it has no protNFe or infProt.
                                            return retEnvio.protNFe?.infProt?.xMotivo ?? retEnvio.xMotivo;
                                        }
                                    }

                                    // Without a usable lot and receipt, this case sleeps and
                                    // advances tempo here and again at the bottom of the loop, so
                                    // each such pass counts two.
                                    tempo++;
                                    Thread.Sleep(1000);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    else if (File.Exists(caminhoErro))
                    {
                        if (ArquivoDisponivel(caminhoErro))
                        {
                            string conteudoErro = "";
                            // The error file is returned verbatim, read as UTF-8 with
                            // byte-order-mark detection, and it is not deleted.
                            using (StreamReader leitor = new StreamReader(caminhoErro, Encoding.UTF8, true))
                            {
                                conteudoErro = leitor.ReadToEnd();
                            }
                            return conteudoErro;
                        }
                    }
                    else if (tipo == "SERVICO")
                    {
                        // This branch runs only when tipo is SERVICO and neither of the first two
                        // files exists. It takes the place of the lot check below, so SERVICO
                        // never reaches that check.
                        if (File.Exists(caminhoServico) && ArquivoDisponivel(caminhoServico))
                        {
                            using (new StreamReader(caminhoServico, Encoding.UTF8, true))
                            {
                                // Erro is checked before Validado, so a response that carries both
                                // is reported as an error.
                                RetornoNfse retornoNfse = RetornoNfse.FromXml(File.ReadAllText(caminhoServico));

                                if (retornoNfse.Erro != null)
                                {
                                    RetornoErro erroNfse = retornoNfse.Erro;
                                    string codigo = erroNfse.Erros?.Codigo;
                                    string descricao = erroNfse.Erros?.Descricao;
                                    string complemento = erroNfse.Erros?.Complemento;
                                    // For code E1, description X and complement Y the result is E1
                                    // - X Y. Missing details become empty parts of that text.
                                    return codigo + " - " + descricao + " " + complemento;
                                }

                                if (retornoNfse.Validado != null)
                                {
                                    InfNFSe infNfse = retornoNfse.Validado.InfNFSe;
                                    // The key is the Id with every NFS removed, then trimmed, so
                                    // NFS123 becomes 123. It is stored on nf_chavenf before the
                                    // protocol update, which is sent with type E, reason NFS-e and
                                    // NNFSe as the protocol number.
                                    objMovnf.nf_chavenf = infNfse.Id.Replace("NFS", "").Trim();
                                    string resultado = DB_Movnf.atualizaProtocolo(Convert.ToInt32(infNfse.CStat), "NFS-e", infNfse.DhProc.ToString(), infNfse.NNFSe.ToString(), objMovnf.nf_chavenf, 0, "", objMovnf.nf_nota, notaEmpresa, "E", objEmpresa.emp_tpemis, objMovnf, objMovnf.movest, objConhec, excluiMovest, con);

                                    // A failed protocol update only shows a message, and the
                                    // method still reports success below.
                                    if (resultado != "OK")
                                    {
                                        MessageBox.Show("Não foi possível atualizar o protocolo da nota. Erro: " + resultado, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }

                                    // The success value is OK followed directly by the key, for
                                    // example OK123, so it never equals plain OK.
                                    return "OK" + infNfse.Id.Replace("NFS", "").Trim();
                                }

                                // When the response has neither Erro nor Validado, this fixed text
                                // is returned.
                                return "Erro ao ler o arquivo de retorno";
                            }
                        }
                    }
                    else
                    {
                        // For any other tipo with no return or error file, the lot and receipt
                        // pair is checked as in envio. Here a status other than 100 returns the
                        // reason without deleting the two files.
                        string caminhoLote = MontarCaminhoLoteProRec(pastaDFe, "LOTE", 0, objMovnf, objConhec, objMdfe);
                        if (caminhoLote != "" && File.Exists(caminhoLote))
                        {
                            CL_LoteNFe loteNFe = CL_LoteNFe.Ler(caminhoLote);
                            string caminhoProRec = MontarCaminhoLoteProRec(pastaDFe, "PROREC", loteNFe.NumeroLoteGerado, objMovnf, objConhec, objMdfe);
                            if (caminhoProRec != "" && File.Exists(caminhoProRec))
                            {
                                CL_RetEnviNFe retEnvio = CL_RetEnviNFe.Ler(caminhoProRec);
                                if (retEnvio.protNFe?.infProt?.cStat == 100)
                                {
                                    DB_Movnf.atualizaProtocolo(retEnvio.protNFe.infProt.cStat, retEnvio.protNFe.infProt.xMotivo, retEnvio.protNFe.infProt.dhRecbto, retEnvio.protNFe.infProt.nProt, objMovnf.nf_chavenf, loteNFe.NumeroLoteGerado, "", objMovnf.nf_nota, notaEmpresa, tipo, objEmpresa.emp_tpemis, objMovnf, objMovnf.movest, objConhec, excluiMovest, con);
                                    File.Delete(caminhoLote);
                                    File.Delete(caminhoProRec);
                                    return "OK";
                                }

                                return retEnvio.protNFe?.infProt?.xMotivo ?? retEnvio.xMotivo;
                            }
                        }
                    }

                    // At the limit, when exibeMsg is S, the user may choose to keep waiting, which
                    // resets tempo to 0 for a full new wait. Otherwise, or on No, Tempo avalidar
                    // is returned.
                    if (tempo >= tempoEspera)
                    {
                        if (exibeMsg == "S" && MessageBox.Show("Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            tempo = 0;
                        else
                            return "Tempo avalidar";
                    }

                    // Each pass that returns nothing sleeps one second on the calling thread, so
                    // the whole wait blocks that thread.
                    tempo++;
                    Thread.Sleep(1000);
                }

                return "Tempo avalidar";
            }
            catch (Exception erro)
            {
                // Unlike the two XML builders, this method logs failures without showing them and
                // returns the exception text, which callers receive as a non-OK result.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                return erro.ToString();
            }
        }
    }
}
