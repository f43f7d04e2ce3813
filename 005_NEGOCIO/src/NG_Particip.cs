using System;
using System.Collections.Generic;
using CLASSE;
using BANCO;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Net;
using BoletoNet;

namespace NEGOCIO
{
    /// <summary>
    /// Business wrapper over DB_Particip for customers. Most members forward unchanged;
    /// verif_credito and analisa_cred hold the credit rules and share state through the static
    /// fields below.
    /// </summary>
    public class NG_Particip
    {
        /// <summary>
        /// Busca último código do participante
        /// </summary>
        /// <param name="con"></param>
        /// <returns>Código do participante</returns>
        public static int buscaCodigoParticip(string con)
        {
            return DB_Particip.buscaCodigoParticip(con);
        }

        /// <summary>
        /// Lista formação do cliente
        /// </summary>
        /// <param name="nomecliente"></param>
        /// <param name="nomeanimal"></param>
        /// <param name="telefone"></param>
        /// <param name="con"></param>
        /// <returns>List com os clientes</returns>
        public List<CL_Particip> listarParticipAnimais(string nomecliente, string nomeanimal, string telefone, string con)
        {
            return DB_Particip.listarParticipAnimais(nomecliente, nomeanimal, telefone, con);
        }

        /// <summary>
        /// Busca as biometrias do participante
        /// </summary>
        /// <param name="p_cod"></param>
        /// <param name="con"></param>
        /// <returns>List com as biometrias</returns>
        public List<CL_ParticipBiometria> buscaBiometrias(int p_cod, string con)
        {
            return DB_Particip.buscaBiometrias(p_cod, con);
        }

        /// <summary>
        /// Inclui o participante
        /// </summary>
        /// <param name="objParticip"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string incluiParticip(CL_Particip objParticip, string con)
        {
            // Defaults are filled in before the data layer sees the object, so unset fields reach
            // the insert with values rather than empty.
            objParticip = NG_Funcoes.AtribuirValorPadrao<CL_Particip>(objParticip);
            return DB_Particip.incluiParticip(objParticip, con);
        }

        /// <summary>
        /// Exclui o participante
        /// </summary>
        /// <param name="objParticip"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string excluiParticip(CL_Particip objParticip, string con)
        {
            return DB_Particip.excluiParticip(objParticip, con);
        }

        /// <summary>
        /// Atualiza a senha do participante do APP
        /// </summary>
        /// <param name="fone"></param>
        /// <param name="senha"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string attSenhaApp(string fone, string cgc, string senha, string con)
        {
            return DB_Particip.attSenhaApp(fone, cgc, senha, con);
        }

        /// <summary>
        /// Busca o participante de acordo com o código
        /// </summary>
        /// <param name="p_clicod"></param>
        /// <param name="con"></param>
        /// <returns>Class do CL_Particip</returns>
        public CL_Particip buscaParticip(string p_clicod, string con)
        {
            return DB_Particip.buscarParticip(p_clicod, con);
        }

        /// <summary>
        /// Busca os participantes dos livros no período
        /// </summary>
        /// <param name="datai"></param>
        /// <param name="dataf"></param>
        /// <param name="con"></param>
        /// <returns>List com os participantes</returns>
        public List<CL_Particip> BuscaParticipLivros(DateTime datai, DateTime dataf, string con)
        {
            return new DB_Particip().BuscaParticipLivros(datai, dataf, con);
        }

        /// <summary>
        /// Altera o participante
        /// </summary>
        /// <param name="objParticip"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string alteraParticip(CL_Particip objParticip, string con)
        {
            // Same defaulting as on insert, so an update does not write unset fields as empty.
            objParticip = NG_Funcoes.AtribuirValorPadrao<CL_Particip>(objParticip);
            return DB_Particip.alteraParticip(objParticip, con);
        }

        /// <summary>
        /// Busca o IE de acordo com o CPF E CNPJ
        /// </summary>
        /// <param name="cpf"></param>
        /// <param name="cnpj"></param>
        /// <returns>IE em STRING</returns>
        public string buscaIeWebService(string cpf, string cnpj)
        {
            return DB_Particip.buscaIeWebService(cpf, cnpj);
        }

        /// <summary>
        /// Busca o código do IBGE de acordo com a cidade e o estado
        /// </summary>
        /// <param name="cidade"></param>
        /// <param name="estado"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static int buscaCodigoIBGE(string cidade, int estado, string con)
        {
            return DB_Particip.buscaCodigoIBGE(cidade, estado, con);
        }

        /// <summary>
        /// Lista os participantes
        /// </summary>
        /// <param name="pesquisa"></param>
        /// <param name="con"></param>
        /// <returns>List com os participantes</returns>
        public List<CL_Particip> listar(string pesquisa, string con, string filtroPesq, int limit, int offset)
        {
            return new DB_Particip().listar(pesquisa, con, filtroPesq, limit, offset);
        }

        /// <summary>
        /// Busca a geocordenada do endereço informado
        /// </summary>
        /// <param name="e_cliende"></param>
        /// <param name="e_clinr"></param>
        /// <param name="e_clicida"></param>
        /// <param name="e_cliest"></param>
        /// <param name="con"></param>
        /// <returns>Latitude e Longitude</returns>
        public static string buscaGeocoordenada(string e_cliende, string e_clinr, string e_clicida, string e_cliest, string con)
        {
            try
            {
                string urlString = "";

                // The address parts are joined into the query string as given, with no encoding,
                // and ",+BR" always ends the address.
                WebRequest request = WebRequest.Create(
                        "http://maps.google.com/maps/api/geocode/xml?address="+ e_cliende + ",+"+ e_clinr + ",+"+ e_clicida + ",+"+ e_cliest + ",+BR");
                request.Credentials = CredentialCache.DefaultCredentials;

                WebResponse response = request.GetResponse();
                // Only a status description of exactly "OK" is parsed; any other status returns an
                // empty string.
                if (((HttpWebResponse)response).StatusDescription == "OK")
                {
                    StreamReader dataStream = new StreamReader(response.GetResponseStream());
                    urlString = dataStream.ReadToEnd();
                    dataStream.Close();
                    response.Close();

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(urlString);

                    // The first "location" element is taken. If the response has none, list[0]
                    // fails, the catch logs the error and "" is returned.
                    XmlNodeList list = doc.GetElementsByTagName("location");
                    string LatitudeClie = list[0]["lat"].InnerText.ToString();
                    string LongitudClie = list[0]["lng"].InnerText.ToString();
                    // Result format is "lat, lng", for example "-23.5, -46.6"; an empty string
                    // means no coordinate.
                    return LatitudeClie + ", " + LongitudClie;

                }

                return "";

            }
            catch (Exception e)
            {
                // Failures are logged and come back as "", so callers cannot tell an error from a
                // missing address.
                NG_Funcoes.gravaErro(e.ToString(), con);
                return "";
            }
        }

        /// <summary>
        /// Busca os participantes que farão o boleto
        /// </summary>
        /// <param name="dataI"></param>
        /// <param name="dataF"></param>
        /// <param name="con"></param>
        /// <param name="tipopart"></param>
        /// <param name="clicod"></param>
        /// <returns>List com os participantes</returns>
        public List<CL_Particip> listaParticipCobrancaMensal(DateTime dataI, DateTime dataF, string con, string tipopart, int clicod)
        {
            return DB_Particip.listaParticipCobrancaMensal(dataI, dataF, con, tipopart, clicod);
        }


        /// <summary>
        /// Conta a quantidade de participantes cadastradas, para a paginação
        /// </summary>
        /// <param name="con"></param>
        /// <param name="searchValue"></param>
        /// <returns>Int com a quantidade</returns>
        public static long contaTotalItensCadastrado(string con, string searchValue)
        {
            return DB_Particip.contaTotalItensCadastrado(con, searchValue);
        }

        /// <summary>
        /// Lista os participantes do server side
        /// </summary>
        /// <param name="con"></param>
        /// <param name="columnIndex"></param>
        /// <param name="columnName"></param>
        /// <param name="columnSortOrder"></param>
        /// <param name="searchValue"></param>
        /// <returns>List com os participantes</returns>
        public List<CL_Particip> listarServerSide(string con, int row, int rowerperpage, int columnIndex, string columnName, string columnSortOrder, string searchValue)
        {
            return DB_Particip.listarServerSide(con, row, rowerperpage, columnIndex, columnName, columnSortOrder, searchValue);
        }

        /// <summary>
        /// Busca os participantes listados do relatório
        /// </summary>
        /// <param name="p_codI"></param>
        /// <param name="p_codF"></param>
        /// <param name="vendI"></param>
        /// <param name="vendF"></param>
        /// <param name="rotaI"></param>
        /// <param name="rotaF"></param>
        /// <param name="cidaI"></param>
        /// <param name="cidaF"></param>
        /// <param name="uFI"></param>
        /// <param name="uFF"></param>
        /// <param name="tipoI"></param>
        /// <param name="tipoF"></param>
        /// <param name="tipoCGC"></param>
        /// <param name="tipoParticip"></param>
        /// <param name="p_nidecli"></param>
        /// <param name="regiaoI"></param>
        /// <param name="regiaoF"></param>
        /// <param name="ativos"></param>
        /// <param name="tpData"></param>
        /// <param name="dataI"></param>
        /// <param name="dataF"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public List<CL_Particip> relatorio(int p_codI, int p_codF, int vendI, int vendF, int rotaI, int rotaF,string cidaI, string cidaF, string uFI, string uFF, string tipoI, 
            string tipoF, string tipoCGC, string tipoParticip, int p_nidecli, int regiaoI, int regiaoF, string ativos, string tpData, DateTime dataI,
            DateTime dataF, string con)
        {
            return DB_Particip.relatorio(p_codI, p_codF, vendI, vendF, rotaI,
             rotaF, cidaI, cidaF, uFI, uFF, tipoI,
             tipoF, tipoCGC, tipoParticip, p_nidecli,
             regiaoI, regiaoF, ativos, tpData, dataI, dataF, con);
        }


        /// <summary>
        /// Busca entregas manuais
        /// </summary>
        /// <param name="particip"></param>
        /// <param name="cida"></param>
        /// <param name="tipo"></param>
        /// <param name="con"></param>
        /// <returns>List com as entregas manuais</returns>
        public List<CL_Particip> buscaEntregaManual(string particip, string cida, string tipo, string con)
        {
            return DB_Particip.buscaEntregaManual(particip, cida, tipo, con);
        }

        /// <summary>
        /// Confere se o IE é vállida na receita
        /// </summary>
        /// <param name="iest"></param>
        /// <param name="con"></param>
        /// <returns>true, se deu certo, caso não for certo, false</returns>
        public static bool confereIE(string iest, string con)
        {
            return DB_Particip.confereIE(iest, con);
        }

        /// <summary>
        /// Lista os participantes de acordo com a cidade
        /// </summary>
        /// <param name="cidade"></param>
        /// <param name="con"></param>
        /// <returns>List com as informações do participante</returns>
        public List<CL_Particip> listarParticipCidada(string cidade, string con)
        {
            return DB_Particip.listarParticipCidade(cidade, con);
        }

        /// <summary>
        /// Busca o crédito disponível
        /// </summary>
        /// <param name="data"></param>
        /// <param name="p_clicod"></param>
        /// <param name="tipo"></param>
        /// <param name="tabela"></param>
        /// <param name="con"></param>
        /// <returns>Double com o crédito disponível</returns>
        public static double buscaCreditoDisponivel(DateTime data, int p_clicod, int tipo, string tabela, string con)
        {
            return DB_Particip.buscaCreditoDisponivel(data, p_clicod, tipo, tabela, con);
        }

        /// <summary>
        /// Atualiza a latitude e longitude do participante
        /// </summary>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        /// <param name="clicod"></param>
        /// <param name="con"></param>
        public static void attLocaliz(string latitude, string longitude, string clicod, string con)
        {
            DB_Particip.attLocaliz(latitude, longitude, clicod, con);
        }

        /// <summary>
        /// Verifica se o email já existe
        /// </summary>
        /// <param name="email"></param>
        /// <param name="con"></param>
        /// <returns>True, se existir, False se for diferente</returns>
        public static bool confereEmail(string email, string con)
        {
            return DB_Dalbetor.confereEmail(email, con);
        }

        /// <summary>
        /// Verifica se o CPF/CNPJ já existe
        /// </summary>
        /// <param name="cgc"></param>
        /// <param name="conexao"></param>
        /// <returns>True, se existir, False se for diferente</returns>
        public static int verificaParticip(string cgc, string conexao)
        {
            return DB_Particip.verificaParticip(cgc, conexao);
        }

        /// <summary>
        /// Results of analisa_cred, read afterwards by verif_credito. They are static, so every
        /// call and every thread shares one set of values, and analisa_cred resets them at its
        /// start.
        /// </summary>
        public static int qtddup = 0;
        public static int atrasodia = 0;
        public static int totdats = 0;
        public static int totdias = 0;
        /// <summary>
        /// Open balance: unpaid bill remainders plus undelivered order value, minus any
        /// overpayments.
        /// </summary>
        public static double aberto = 0;
        public static double vlratraso = 0;
        public static double sldcred = 0;
        /// <summary>
        /// Average delay, the sum of delays divided by the bill count in integer division, kept
        /// non-negative. For example, totals of -25 over 2 bills give -12, stored as 12.
        /// </summary>
        public static double atsmedio = 0;
        /// <summary>
        /// Set to "S" when an order with no invoice is older than emp_diaped days; it is never
        /// reset to anything but "" here.
        /// </summary>
        public static string xdiaspedido = "";

        /// <summary>
        /// Verifica o crédito do cliente
        /// </summary>
        /// <param name="objParticip"></param>
        /// <param name="objCondic"></param>
        /// <param name="objEmpresa"></param>
        /// <param name="aprovado"></param>
        /// <param name="con"></param>
        /// <returns>Se for S, deu tudo certo</returns>
        public static string verif_credito(CL_Particip objParticip, CL_Condic objCondic, CL_Empresa objEmpresa, string aprovado, string con)
        {
            try
            {
                string W_liberado = "";

                if (objEmpresa.emp_pont1 != 0 && objEmpresa.emp_pont2 != 0)
                {
                    W_liberado = "S";
                    // Only "V" runs a fresh analysis. For any other value, atrasodia and aberto
                    // keep whatever the last analysis left in the shared statics.
                    if (aprovado == "V")
                    {
                        W_liberado = NG_Particip.analisa_cred(objParticip, objCondic, objEmpresa, con);
                    }

                    if (W_liberado == "S")
                    {
                        // A delay over emp_pont1 is judged first. The open-balance limit is
                        // checked only when this branch is not taken.
                        if (NG_Particip.atrasodia > objEmpresa.emp_pont1 && aprovado != "S" && aprovado != "S2")
                        {
                            // Bills with c_dupl "S" may be released with a password for most
                            // emitters; the emitters named here are refused outright.
                            if ((objCondic.c_dupl == "S") && (objEmpresa.emp_emissor != "LIDER") && (objEmpresa.emp_emissor != "TELRIDEX"))
                            {
                                // Inside this branch aprovado is never "S2", so only "V" leads to
                                // the password request.
                                if (aprovado == "V" || aprovado == "S2")
                                {
                                    MessageBox.Show("Liberação do cliente - Atraso de pagamento maior que limite mínimo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return "SENHA";
                                }
                                else
                                {
                                    return "S";
                                }
                            }
                            else
                            {
                                if ((objCondic.c_dupl == "S") && (objEmpresa.emp_emissor == "LIDER" || objEmpresa.emp_emissor == "TELRIDEX"))
                                {
                                    return "N";
                                }
                                else
                                {
                                    return "N";
                                }
                            }
                        }
                        else
                        {
                            // The limit test is strict: an open balance equal to p_lcred still
                            // passes.
                            if (NG_Particip.aberto > objParticip.p_lcred)
                            {
                                if (aprovado == "V" || aprovado == "S")
                                {
                                    MessageBox.Show("Liberação do cliente - Saldo em aberto maior que limite de crédito", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return "SENHA2";
                                }
                                else
                                {
                                    // "S2" overrides the credit limit and is marked for history
                                    // instead of being refused.
                                    if (aprovado == "S2")
                                    {
                                        return "S - HIST";
                                    }
                                    return "N";
                                }
                            }
                            else
                            {
                                // This delay test is reached only when aprovado is "S" or "S2", so
                                // it shows a warning but still releases.
                                if (NG_Particip.atrasodia > objEmpresa.emp_pont1)
                                {
                                    MessageBox.Show("Cliente com título em atraso", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return "S";
                                }
                                return "S";
                            }
                        }
                    }
                    else
                    {
                        return W_liberado;
                    }
                }
                else
                {
                    return "S";
                }
            }
            catch (Exception e)
            {
                // Errors are logged and shown to the user, then "N - ERRO" is returned, so a
                // failure never releases credit.
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return "N - ERRO";
            }
        }



        /// <summary>
        /// Busca o participante de acordo com o id
        /// </summary>
        /// <param name="id_tray"></param>
        /// <param name="con"></param>
        /// <returns>Class do CL_Particip</returns>
        public CL_Particip buscaParticipTray(long id_tray, string con)
        {
            return DB_Particip.buscarParticipTray(id_tray, con);
        }

        /// <summary>
        /// Busca os principais clientes
        /// </summary>
        /// <param name="datai"></param>
        /// <param name="dataf"></param>
        /// <param name="vend"></param>
        /// <param name="qtdade"></param>
        /// <param name="modelo"></param>
        /// <param name="grupoi"></param>
        /// <param name="grupof"></param>
        /// <param name="sgrupoi"></param>
        /// <param name="sgrupof"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public List<CL_Particip> buscaPrincipaisClientes(DateTime datai, DateTime dataf, int vend, int qtdade, string modelo, int grupoi, int grupof, int sgrupoi, int sgrupof, string con)
        {
            return DB_Particip.buscaPrincipaisClientes(datai, dataf, vend, qtdade, modelo, grupoi, grupof, sgrupoi, sgrupof, con);
        }

        /// <summary>
        /// Busca o participante de acordo com o email
        /// </summary>
        /// <param name="email"></param>
        /// <param name="con"></param>
        /// <returns>Class do CL_Particip</returns>
        public CL_Particip buscaParticipEmail(string email, string con)
        {
            return DB_Particip.buscaParticipEmail(email, con);
        }

        /// <summary>
        /// Valida o login do cliente
        /// </summary>
        /// <param name="foneemail"></param>
        /// <param name="senha"></param>
        /// <param name="con"></param>
        /// <returns>Class do CL_Particip</returns>
        public CL_Particip validaLoginApp(string foneemail, string senha, string con)
        {
            return DB_Particip.validaLoginApp(foneemail, senha, con);
        }

        /// <summary>
        /// analisa o crédito do cliente de acordo com o financeiro
        /// </summary>
        /// <param name="objParticip"></param>
        /// <param name="objCondic"></param>
        /// <param name="objEmpresa"></param>
        /// <param name="con"></param>
        /// <returns>Retorna S se deu certo</returns>
        private static string analisa_cred(CL_Particip objParticip, CL_Condic objCondic, CL_Empresa objEmpresa, string con)
        {
            try
            {
                // The shared totals are reset first, so amounts from a previous customer do not
                // carry over.
                NG_Particip.qtddup = 0;
                NG_Particip.atrasodia = 0;
                NG_Particip.totdats = 0;
                NG_Particip.totdias = 0;
                NG_Particip.aberto = 0;
                NG_Particip.vlratraso = 0;
                NG_Particip.sldcred = 0;
                NG_Particip.atsmedio = 0;
                NG_Particip.xdiaspedido = "";

                // The customer code is joined into the filter text; p_clicod must be numeric for
                // the WHERE clause to be valid.
                List<CL_Duprec> objListDuprec = new NG_Duprec().buscaDuprec("WHERE dup_codcli=" + objParticip.p_clicod, con);
                if (objListDuprec != null)
                {
                    foreach (CL_Duprec objDup in objListDuprec)
                    {
                        // Remaining amount on this bill. It is negative when more was paid than
                        // billed.
                        NG_Particip.sldcred = objDup.dup_valor - objDup.dup_vlpgto;

                        if (objDup.dup_pgto == "" || objDup.dup_pgto == null)
                        {
                            // Only bills that are unpaid, past due and still owing count toward
                            // the average delay.
                            if (objDup.dup_vcto < System.DateTime.Now && NG_Particip.sldcred > 0)
                            {
                                NG_Particip.totdats = NG_Particip.totdats + objDup.dup_atraso;
                                NG_Particip.qtddup = NG_Particip.qtddup + 1;
                            }
                        }

                        if (objDup.dup_pgto == "" || objDup.dup_pgto == null)
                        {
                            if (objDup.dup_vcto < System.DateTime.Now && NG_Particip.sldcred > 0)
                            {
                                // dup_atraso is stored with its sign flipped. The first overdue
                                // bill sets atrasodia, and later bills replace it only when the
                                // comparison below holds.
                                if (NG_Particip.atrasodia == 0)
                                {
                                    NG_Particip.atrasodia = objDup.dup_atraso * (-1);
                                }
                                else
                                {
                                    if (NG_Particip.atrasodia < objDup.dup_atraso * (-1))
                                    {
                                        NG_Particip.atrasodia = objDup.dup_atraso * (-1);
                                    }
                                }
                            }
                        }

                        // Any unpaid bill adds its remainder, whether or not it is due yet.
                        if (objDup.dup_pgto == "" || objDup.dup_pgto == null)
                        {
                            NG_Particip.aberto = NG_Particip.aberto + (objDup.dup_valor - objDup.dup_vlpgto);
                        }

                        if (objDup.dup_vcto < System.DateTime.Now)
                        {
                            if (objDup.dup_pgto == "" || objDup.dup_pgto == null)
                            {
                                if (NG_Particip.sldcred > 0)
                                {
                                    NG_Particip.vlratraso = NG_Particip.vlratraso + (objDup.dup_valor - objDup.dup_vlpgto);
                                    // totdias holds the delay of the last overdue bill seen, not a
                                    // total.
                                    NG_Particip.totdias = objDup.dup_atraso;
                                }
                            }
                        }

                        // An overpaid bill lowers the open balance, whatever its payment state.
                        if (NG_Particip.sldcred < 0)
                        {
                            NG_Particip.aberto = NG_Particip.aberto + NG_Particip.sldcred;
                        }
                    }

                    if (NG_Particip.qtddup > 0)
                    {
                        // Integer division. The zero-count guard above prevents division by zero.
                        NG_Particip.atsmedio = NG_Particip.totdats / NG_Particip.qtddup;
                    }
                    // The delays are negative, so the average is made positive here.
                    if (NG_Particip.atsmedio < 0)
                    {
                        NG_Particip.atsmedio = NG_Particip.atsmedio * (-1);
                    }

                    List<CL_Pedidos> objListPedidos = new NG_Pedidos().buscaPedidosParticip(objParticip.p_clicod, con);
                    if (objListPedidos != null)
                    {
                        double saldoAberto = 0;
                        foreach (CL_Pedidos objPedidos in objListPedidos)
                        {
                            // Only order lines with no invoice (ped_nota 0) are still open.
                            if (objPedidos.ped_nota == 0)
                            {
                                // Open value equals undelivered quantity times price; for example,
                                // (10 - 4) * 2.5 adds 15.
                                saldoAberto = objPedidos.ped_qtdade - objPedidos.ped_qtrec;
                                NG_Particip.aberto = NG_Particip.aberto + (saldoAberto * objPedidos.ped_preco);

                                // Whole days since the order was placed, compared strictly with
                                // the company limit.
                                if ((System.DateTime.Now - objPedidos.ped_data).Days > objEmpresa.emp_diaped)
                                {
                                    NG_Particip.xdiaspedido = "S";
                                }
                            }
                        }
                        return "S";
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os pedidos do participante para calcular limite de crédito", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return "N - ERRO";
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os títulos do participante para calcular limite de crédito", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return "N - ERRO";
                }
            }
            catch (Exception e)
            {
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return "N - ERRO";
            }
        }

        /// <summary>
        /// Grava a biometrica do participante
        /// </summary>
        /// <param name="objParticip"></param>
        /// <param name="customerFingerBinary"></param>
        /// <param name="mao"></param>
        /// <param name="dedo"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string gravaBiometria(CL_Particip objParticip, byte[] customerFingerBinary, string mao, string dedo, string con)
        {
            return DB_Particip.gravaBiometria(objParticip, customerFingerBinary, mao, dedo, con);
        }

        /// <summary>
        /// Verifica se o email já existe
        /// </summary>
        /// <param name="p_email"></param>
        /// <param name="con"></param>
        /// <returns>TRUE se deu certo e FALSE caso o email já exista</returns>
        public int verificaEmail(string p_email, string con)
        {
            return DB_Particip.verificaEmail(p_email, con);
        }

        /// <summary>
        /// Busca os participantes que solicitaram frete gratis
        /// </summary>
        /// <param name="n_id"></param>
        /// <param name="con"></param>
        /// <returns>List com os participantes</returns>
        public List<CL_Particip> buscaParticipFreteGratisSolicitacao(int n_id, string con)
        {
            return DB_Particip.buscaParticipFreteGratisSolicitacao(n_id, con);
        }

        /// <summary>
        /// Exclui a biometria do participante
        /// </summary>
        /// <param name="objbiometria"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string excluirParticipBiometria(CL_ParticipBiometria objbiometria, string con)
        {
            return DB_Particip.excluiParticipBiometria(objbiometria, con);
        }

        /// <summary>
        /// Verifica se o fone já existe
        /// </summary>
        /// <param name="p_fone"></param>
        /// <param name="con"></param>
        /// <returns>TRUE se deu certo e FALSE caso o fone já exista</returns>
        public int verificaFone(string p_fone, string con)
        {
            return DB_Particip.verificaFone(p_fone, con);
        }
    }
}
