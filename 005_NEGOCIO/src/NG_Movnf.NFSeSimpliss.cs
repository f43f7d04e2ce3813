/*
 * Builds the body of a "GerarNovaNfseEnvio" request, which turns one note (RPS) into an NFS-e, by
 * writing elements one after another to a caller-supplied XmlTextWriter. Provider data comes from
 * the company object. Note, totals and service items come from the movement object. Customer data
 * comes from the note's participant, or from a separate address record read from the database
 * through the connection string. On success every element it opens is closed and the same writer
 * is returned. On failure it returns null. The identif and lote parameters are not read here.
 */
using CLASSE;
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml;
using BoletoNet;
using System.Net.Security;
using System.Net.Http;
using Newtonsoft.Json;
using RestSharp;
using System.Net.Http.Headers;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
         /// <summary>
         /// The writer must sit where a new element may start, since the root element is opened
         /// here with no document declaration. The caller owns the writer and keeps using the
         /// returned reference.
         /// </summary>
         public static XmlTextWriter nfseSimpliss(CL_Movnf objMovnf, CL_Empresa objEmpresa, XmlTextWriter xmlNota, string identif, string lote, string con)
        {
            try
            {
                xmlNota.Formatting = System.Xml.Formatting.Indented;
                xmlNota.WriteStartElement("GerarNovaNfseEnvio");
                xmlNota.WriteAttributeString("xmlns", "http://www.sistema.com.br/Nfse/arquivos/nfse_3.xsd");

                xmlNota.WriteStartElement("Prestador");
                // The CNPJ is sent as digits only, so dots, dash and slash are removed:
                // "12.345.678/0001-99" becomes "12345678000199".
                xmlNota.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                xmlNota.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);
                xmlNota.WriteEndElement(); // fecha prestador

                xmlNota.WriteStartElement("IdentificacaoRps");
                xmlNota.WriteElementString("Numero", objMovnf.nf_nota.ToString());
                xmlNota.WriteElementString("Serie", objMovnf.nf_serie);
                xmlNota.WriteElementString("Tipo", "1");
                xmlNota.WriteEndElement(); // fecha identificacao

                xmlNota.WriteStartElement("InformacaoNfse");
                //1=Tributação no município; 2=Tributação fora do município
                //3=Isenção; 4-Imune; 5=Exigibilidade Suspensa por Decisão Judicial; 6=Exigibilidade Suspensa por Procedimento Administrativo.
                if (objMovnf.nf_ibgeser == "")
                {
                    xmlNota.WriteElementString("NaturezaOperacao", "1");
                }
                else
                {
                    xmlNota.WriteElementString("NaturezaOperacao", "2");
                }

                //1 - Microempresa municipal; 2 - Estimativa; 3 - Sociedade de profissionais; 4 - Cooperativa
                //5 - MEI – Simples Nacional; 6- ME EPP – Simples Nacional; 7 - Inexistente tipo de regime especial de
                //tributação, no caso do prestador não ser optante do Simples Nacional
                xmlNota.WriteElementString("RegimeEspecialTributacao", "7");

                //1 –Sim; 2- Não; 3 - MEI; 4 - EPP; 5 - Outros; 6 – Lei Complementar 123/2006 (Exigibilidade suspensa)”.
                if (objEmpresa.emp_tpest == "S")
                {
                    xmlNota.WriteElementString("OptanteSimplesNacional", "1");
                }
                else
                {
                    xmlNota.WriteElementString("OptanteSimplesNacional", "2");
                }

                xmlNota.WriteElementString("IncentivadorCultural", "2"); //1=incentivador cultural
                xmlNota.WriteElementString("Status", "1"); //1=Normal; 2=Cancelado
                // Competencia is the note date with no time part, e.g. "2024-03-05" style.
                xmlNota.WriteElementString("Competencia", objMovnf.nf_data.ToString("yyyy-MM-dd"));

                xmlNota.WriteStartElement("Servico");
                xmlNota.WriteStartElement("Valores");//ELEMENTOS PARCIAIS DA NFS-E (Deve compor os valores abaixo de Servico)

                string vnota = "";
                string visscn = "";
                string bcisscn = "";
                string lqunota = "";
                string aqiss = "";
                string irrf = "";

                // faço este teste apenas para a validação do xml senão aparece em valor mesmo que seja zero
                if (objMovnf.nf_irrf == 0)
                {
                    // F2 gives two decimals with no group separators, and the comma replace turns
                    // a pt-BR "1000,00" into "1000.00".
                    vnota = (objMovnf.nf_totnota).ToString("F2").Replace(",", ".").Trim();
                }
                else // aqui o IRRF vem incluso no valor total da nota
                {
                    // With IRRF the gross value is rebuilt. For totnota 1000 and irrf 15,
                    // ValorServicos is "1015.00" while ValorLiquidoNfse stays "1000.00".
                    vnota = (objMovnf.nf_totnota + objMovnf.nf_irrf).ToString("F2").Replace(",", ".").Trim();
                }
                visscn = (objMovnf.nf_totissq).ToString("F2").Replace(",", ".").Trim();
                bcisscn = (objMovnf.nf_baseiss).ToString("F2").Replace(",", ".").Trim();
                lqunota = (objMovnf.nf_totnota).ToString("F2").Replace(",", ".").Trim();
                // The rate keeps three decimals, so 2.5 becomes "2.500".
                aqiss = (objMovnf.nf_aliqiss).ToString("F3").Replace(",", ".").Trim();
                irrf = (objMovnf.nf_irrf).ToString("F2").Replace(",", ".").Trim();

                xmlNota.WriteElementString("ValorServicos", vnota);
                // ValorIr is written as zero only when IRRF exists. The IRRF amount itself goes to
                // OutrasRetencoes below.
                if (objMovnf.nf_irrf != 0)
                {
                    xmlNota.WriteElementString("ValorIr", "0.00");
                }
                // ValorCsll appears as zero only when the note carries retained CSLL; its amount
                // is not sent anywhere else.
                if (objMovnf.nf_cslret != 0)
                {
                    xmlNota.WriteElementString("ValorCsll", "0.00");
                }

                // Any non-zero retained ISS value marks the ISS as retained (1); zero gives 2.
                if (objMovnf.nf_issqret != 0)
                {
                    xmlNota.WriteElementString("IssRetido", "1"); // 1=SIM; 2=Não
                }
                else
                {
                    xmlNota.WriteElementString("IssRetido", "2"); // 1=SIM; 2=Não
                }

                // A Simples Nacional provider with positive ISS sends ValorIss as zero. Every
                // other case sends the note's ISS total.
                if (objEmpresa.emp_tpest == "S" && objMovnf.nf_totissq > 0)
                {
                    xmlNota.WriteElementString("ValorIss", "0.00");
                }
                else
                {
                    xmlNota.WriteElementString("ValorIss", visscn);
                }
                if (objMovnf.nf_irrf != 0)
                {
                    xmlNota.WriteElementString("OutrasRetencoes", irrf); //(F:3-2)
                }
                // These elements are written in the order the schema expects them inside Valores.
                // Moving a WriteElementString changes the element order in the output.
                xmlNota.WriteElementString("BaseCalculo", bcisscn);
                xmlNota.WriteElementString("Aliquota", aqiss);
                xmlNota.WriteElementString("ValorLiquidoNfse", lqunota);

                // ValorIssRetido repeats the ISS total and is only present when ISS is retained.
                if (objMovnf.nf_issqret != 0)
                {
                    xmlNota.WriteElementString("ValorIssRetido", visscn);
                }
                xmlNota.WriteEndElement(); // fecha valores

                //Pegar codigo do serviço prestado
                string itemlistaservico = "";
                string cnae = "";
                string discriserv = "";
                // The service code and CNAE are overwritten on each pass, so the last item's
                // values are sent. Descriptions of all items are concatenated with trailing
                // spaces. With no items, all three are empty strings.
                foreach (CL_Movest c in objMovnf.movest)
                {
                    itemlistaservico = c.est.est_codser;
                    cnae = c.est.est_codcnae;
                    discriserv += c.est_nome + c.est_nome2 + " " + c.est_nome3 + " " + c.est_nome4 + " ";
                }
                xmlNota.WriteElementString("ItemListaServico", itemlistaservico);
                xmlNota.WriteElementString("CodigoCnae", cnae);
                xmlNota.WriteElementString("Discriminacao", discriserv);

                if (objMovnf.nf_ibgeser == "")
                {
                    xmlNota.WriteElementString("CodigoMunicipio", objEmpresa.emp_ibge);
                }
                else
                {
                    xmlNota.WriteElementString("CodigoMunicipio", objMovnf.nf_ibgeser);
                }

                //Serviços entra detalhamento de itens
                foreach (CL_Movest c in objMovnf.movest)
                {
                    xmlNota.WriteStartElement("ItensServico");
                    xmlNota.WriteElementString("Descricao", (c.est_nome + c.est_nome2 + " " + c.est_nome3 + " " + c.est_nome4).Trim());
                    xmlNota.WriteElementString("Quantidade", (c.mov_qtdade).ToString("F2").Replace(",", ".").Trim());
                    xmlNota.WriteElementString("ValorUnitario", (c.mov_valor).ToString("F2").Replace(",", ".").Trim());

                    xmlNota.WriteEndElement(); // fecha ItensServico
                }

                xmlNota.WriteEndElement(); // fecha Servico

                xmlNota.WriteStartElement("Tomador");

                xmlNota.WriteStartElement("IdentificacaoTomador");
                xmlNota.WriteStartElement("CpfCnpj");
                // Decides by the length of the stored text. A 14-character value, as a formatted
                // CPF like "123.456.789-01", is sent as Cpf; any other length is sent as Cnpj.
                // Punctuation is stripped only after this test.
                if (objMovnf.particip.p_cgc.Length == 14)
                {
                    xmlNota.WriteElementString("Cpf", objMovnf.particip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }
                else
                {
                    xmlNota.WriteElementString("Cnpj", objMovnf.particip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }
                xmlNota.WriteEndElement(); // fecha CpfCnpj
                xmlNota.WriteEndElement(); // fecha IdentificaoTomador

                //Pegar os dados de um endereço diferente
                if (objMovnf.nf_codend == 0)
                {
                    xmlNota.WriteElementString("RazaoSocial", objMovnf.particip.p_nome);

                    xmlNota.WriteStartElement("Endereco");
                    xmlNota.WriteElementString("Endereco", objMovnf.particip.p_ende);
                    xmlNota.WriteElementString("Numero", objMovnf.particip.p_nr);
                    // Complemento is left out when the participant's value is empty.
                    if (objMovnf.particip.p_comend != "")
                    {
                        xmlNota.WriteElementString("Complemento", objMovnf.particip.p_comend);
                    }
                    xmlNota.WriteElementString("Bairro", objMovnf.particip.p_bairro);
                    xmlNota.WriteElementString("CodigoMunicipio", objMovnf.particip.p_ibge);
                    xmlNota.WriteElementString("Uf", objMovnf.particip.p_est);
                    xmlNota.WriteElementString("Cep", objMovnf.particip.p_cep.Replace("-", "").Trim());
                    xmlNota.WriteEndElement(); // fecha Endereco

                    xmlNota.WriteStartElement("Contato");
                    // The phone keeps only what survives the removals: "(11) 1234-5678" becomes
                    // "1112345678".
                    xmlNota.WriteElementString("Telefone", objMovnf.particip.p_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Replace(" ", "").Trim());
                    xmlNota.WriteElementString("Email", objMovnf.particip.p_email);
                    xmlNota.WriteEndElement(); // fecha Contato
                }
                else
                {
                    // If no record is found for the code, Tomador is closed holding only
                    // IdentificacaoTomador, with no name, address or contact.
                    CL_Partcomplende partenderc = new NG_Partcomplende().buscaPartComplende(objMovnf.nf_codend, con);
                    if (partenderc != null)
                    {
                        xmlNota.WriteElementString("RazaoSocial", partenderc.pc_nome);

                        xmlNota.WriteStartElement("Endereco");
                        xmlNota.WriteElementString("Endereco", partenderc.pc_ende);
                        xmlNota.WriteElementString("Numero", partenderc.pc_nr);
                        if (!string.IsNullOrEmpty(partenderc.pc_compl))
                        {
                            xmlNota.WriteElementString("Complemento", partenderc.pc_compl);
                        }
                        xmlNota.WriteElementString("Bairro", partenderc.pc_bairro);
                        xmlNota.WriteElementString("CodigoMunicipio", partenderc.pc_ibge);
                        xmlNota.WriteElementString("Uf", partenderc.pc_uf);
                        xmlNota.WriteElementString("Cep", partenderc.pc_cep.Replace("-", "").Trim());
                        xmlNota.WriteEndElement(); // fecha Endereco

                        xmlNota.WriteStartElement("Contato");
                        xmlNota.WriteElementString("Telefone", partenderc.pc_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Replace(" ", "").Trim());
                        xmlNota.WriteElementString("Email", partenderc.pc_email);
                        xmlNota.WriteEndElement(); // fecha Contato

                        
                    }
                }
                // Closes Tomador, which sits inside InformacaoNfse.
                xmlNota.WriteEndElement(); // fecha Tomador

                xmlNota.WriteEndElement(); // fecha Infnfse //Node do conteúdo da NFSe
                // Closes the GerarNovaNfseEnvio root, leaving the writer ready for the caller to
                // flush or close.
                xmlNota.WriteEndElement();

                return xmlNota;

            }
            catch (Exception ex)
            {
                // The full exception text is logged through the same connection before the message
                // box is shown. Callers must handle the null return, because the writer may be
                // left with elements still open.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
   
}
