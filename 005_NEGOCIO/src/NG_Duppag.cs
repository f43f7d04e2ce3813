/*
 * Accounts-payable instalments. Reads and lists go to the data layer, gravaDuppag routes a whole
 * list to insert, update or delete, and pagarFornec settles selected instalments. pagarFornec
 * spreads the net interest or discount over the selected items in proportion to their amounts and
 * stamps every item with bank, supplier CNPJ, payment date and history. It then builds one receipt
 * for the payment and writes items and receipt in a single data-layer call. It returns null on any
 * failure instead of throwing.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NEGOCIO
{
    public class NG_Duppag
    {
        public List<CL_Duppag> buscaDuppag(long nota_titulo, int nf_clicod, string tipo, string pago, string con)
        {
            return BANCO.DB_Duppag.buscaDuppag(nota_titulo, nf_clicod, tipo, pago, con);
        }

        /// <summary>
        /// Each item is replaced by its defaulted copy before routing; a null list skips that step
        /// and is passed on as null.
        /// </summary>
        public static List<CL_Duppag> gravaDuppag(int altera, List<CL_Duppag> objListDuppag, string sql, string con)
        {
            if (objListDuppag != null)
            {
                for (int i = 0; i < objListDuppag.Count; i++)
                {
                    objListDuppag[i] = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Duppag>(objListDuppag[i]);
                }
            }
            // 0 inserts and also passes the sql text, 1 and 3 both go to alteraDuppag with the
            // flag, and 2 deletes; other values return null.
            switch (altera)
            {
                case 0:
                    return BANCO.DB_Duppag.gravaDuppag(objListDuppag, sql, con);

                case 1:
                case 3:
                    return BANCO.DB_Duppag.alteraDuppag(objListDuppag, altera, con);

                case 2:
                    return BANCO.DB_Duppag.excluiDuppag(objListDuppag, con);
            }
            return null;
        }

        /// <summary>
        /// totalJurDesc is the net interest (positive) or discount (negative) for the whole payment
        /// and totalTitulos the base it is divided by. The shares add up to totalJurDesc only when
        /// totalTitulos equals the sum of the selected amounts. A zero totalTitulos gives infinite
        /// or NaN shares.
        /// </summary>
        public static List<CL_Duppag> pagarFornec(CL_Empresa objEmpresa, CL_Dalbetor objDalbetor, List<CL_Duppag> objListDuppag, string con, DateTime pgto, string historico, CL_Bancos objBanco, double totalJurDesc, double totalTitulos, CL_Particip objParticip)
        {
            try
            {
                // With accounting integration on (emp_intcon "S"), a missing accounting-company
                // record returns null before any instalment is changed.
                if (objEmpresa.emp_intcon == "S")
                {
                    CL_Empctb empctb = new NG_Empctb().buscaEmpctb(con);
                    if (empctb != null)
                    {
                        string remessa = "";

                        CL_Conctb contaordenpcto = new NG_Conctb().buscaConctb(objEmpresa.timporta.t_ctacxa, "", con);
                        if (contaordenpcto != null)
                        {
                            int reduzido = contaordenpcto.con_reduz;
                            reduzido.ToString();
                        }

                        contaordenpcto = new NG_Conctb().buscaConctb(objEmpresa.timporta.t_jurfor, "", con);
                        if (contaordenpcto != null)
                        {
                            int reduzido = contaordenpcto.con_reduz;
                            reduzido.ToString();
                        }

                        contaordenpcto = new NG_Conctb().buscaConctb(objEmpresa.timporta.t_desfor, "", con);
                        if (contaordenpcto != null)
                        {
                            int reduzido = contaordenpcto.con_reduz;
                            reduzido.ToString();
                        }

                        contaordenpcto = new NG_Conctb().buscaConctb(remessa, "", con);
                        if (contaordenpcto != null)
                        {
                            int reduzido = contaordenpcto.con_reduz;
                            reduzido.ToString();
                        }

                        if (empctb.emp_anoarq == pgto.Year)
                        {
                            int wlcto = empctb.emp_arquiv;
                            empctb.emp_arquiv++;
                        }
                        else
                        {
                            int wlcto = empctb.emp_arqant;
                            empctb.emp_arqant++;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

                // These hold the parcel, title and supplier of the last selected instalment; the
                // receipt uses them only when exactly one is paid.
                int qtdTitulosPagos = 0;
                int parceltit = 0;
                long titulotit = 0;
                int codforn = 0;
                foreach (CL_Duppag d in objListDuppag)
                {
                    double valorOld = 0;
                    // Only items flagged dup_pagar get a share. E.g. totalJurDesc 10 over
                    // totalTitulos 400 gives a 100.00 instalment 2.50 interest, paid as 102.50; a
                    // negative total lowers the amount the same way.
                    if (d.dup_pagar)                    
                    {
                        d.dup_juros = 0;
                        valorOld = d.dup_vlpgto;
                        d.dup_juros = totalJurDesc * valorOld / totalTitulos;
                        d.dup_vlpgto = d.dup_vlpgto + d.dup_juros;                        
                        
                        qtdTitulosPagos++;
                        parceltit = d.dup_parc;
                        titulotit = d.dup_cod;
                        codforn = d.dup_codfor;
                    }                    
                    // These fields are set on every item, selected or not. A null banco, fornec or
                    // historico throws, and the method returns null.
                    d.dup_bco = d.banco.bco_cod;
                    d.dup_cnpj = d.fornec.p_cgc;                    
                    d.dup_pgto = pgto.ToShortDateString();
                    // The history is cut to its first 35 characters, e.g. a 50-character text
                    // keeps characters 0 to 34.
                    d.dup_hist5 = historico.Length >= 35 ? historico.Substring(0, 35) : historico;
                }

                // Without a participant the receipt starts with empty CNPJ and state registration
                // and supplier 0.
                CL_ReciboDuplp r = new CL_ReciboDuplp();
                r.r_cnpj = objParticip != null ? objParticip.p_cgc : "";
                r.r_data = pgto;
                r.r_fornec = objParticip != null ? objParticip.p_clicod : 0;
                r.r_hist = historico;
                r.r_iest = objParticip != null ? objParticip.p_iest : "";
                // A single paid instalment puts its parcel and title on the receipt. If no
                // participant was given, the supplier is looked up by that instalment's dup_codfor
                // to fill the receipt's identity fields.
                if (qtdTitulosPagos == 1)
                {
                    r.r_parc = parceltit;
                    r.r_titulo = titulotit;
                    if (objParticip == null)
                    {
                        objParticip = new NG_Particip().buscaParticip(codforn.ToString(), con);
                        if (objParticip != null)
                        {
                            r.r_cnpj = objParticip.p_cgc;
                            r.r_fornec = objParticip.p_clicod;
                            r.r_iest = objParticip.p_iest;
                        }
                    }
                }
                // The net amount goes to the discount or the interest field by its sign, and zero
                // lands in interest. The total is titles plus the signed amount, e.g. 400 + (-10)
                // = 390.
                if (totalJurDesc < 0)
                {
                    r.r_vlrdesc = totalJurDesc;
                }
                else
                {
                    r.r_vlrjur = totalJurDesc;
                }
                r.r_vlrtit = totalTitulos;
                r.r_vlrtot = totalTitulos + totalJurDesc;

                // Items and receipt pass through the default filler right before the data-layer
                // call, after all the values above are set.
                if (objListDuppag != null)
                {
                    for (int i = 0; i < objListDuppag.Count; i++)
                    {
                        objListDuppag[i] = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Duppag>(objListDuppag[i]);
                    }
                }
                r = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_ReciboDuplp>(r);
                // Only an "OK" reply returns the list. On any other reply the result is null, yet
                // the caller's list already holds the changed values and defaulted copies.
                if (BANCO.DB_Duppag.pagarFornec(objListDuppag, objBanco.bco_cod, r, con) == "OK")
                {
                    return objListDuppag;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
        }

        /// <summary>
        /// Count for the same date, supplier-range, tipo, modelo and branch filters, passed
        /// unchanged.
        /// </summary>
        public static long contaTotalDuppagCadastrado(string con, DateTime wdataI, DateTime wdataF, int fornecI, int fornecF, string tipo, string modelo, int filial)
        {
            return BANCO.DB_Duppag.contaTotalDuppagCadastrado(con, wdataI, wdataF, fornecI, fornecF, tipo, modelo, filial);
        }

        /// <summary>
        /// All filters and paging values go unchanged to the data layer's payables query.
        /// </summary>
        public List<CL_Duppag> listaContaPag(DateTime dataI, DateTime dataF, int fornecI, int fornecF, int bancoI, int bancoF, string oper1, string oper2, string tipo, string modelo, int centro, int rowerperpage, int row, int filial, int democcusto, string con)
        {
            return BANCO.DB_Duppag.listaContaPag(dataI, dataF, fornecI, fornecF, bancoI, bancoF, oper1, oper2, tipo, modelo, centro, rowerperpage, row, filial, democcusto, con);
        }

        public CL_Duppag buscaDuppag(long dup_cod, int dup_parc, int dup_codfor, string con)
        {
            return BANCO.DB_Duppag.buscaDuppag(dup_cod, dup_parc, dup_codfor, con);
        }

        /// <summary>
        /// Forwards title, supplier and emission date to the data layer's parcel total for that
        /// title.
        /// </summary>
        public static int buscaTotalParcelaTitulo(long dup_cod, int dup_codfor, string dup_emis, string con)
        {
            return BANCO.DB_Duppag.buscaTotalParcelaTitulo(dup_cod, dup_codfor, dup_emis, con);
        }
    }
}
