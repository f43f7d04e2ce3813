/*
 * Builds fixed lists of code and text pairs, with every entry and its order set in the code. Each
 * method runs a for loop once per entry. An if chain on the loop index creates the CL_TiposDDL for
 * that position, and the object is appended at the end of the pass, so list order equals index
 * order. No state is shared between calls: every call allocates new objects, so one caller can
 * change its list without touching lists from other calls. On an exception the method passes
 * ex.ToString() to CL_Funcoes.gravaErro and returns null, not a partial list;
 * carregarIndicadorPresenca alone takes an argument and filters by it.
 */
using System;
using System.Collections.Generic;

namespace CLASSE
{
    /// <summary>
    /// Pairs a key string, codigo, with a text, descricao. Both properties are public, settable and
    /// unvalidated, so a caller can edit an entry it received. Because every builder call creates
    /// new instances, such an edit never reaches lists returned by later calls.
    /// </summary>
    public class CL_TiposDDL
    {
        /// <summary>
        /// Key string of the option. It is not always numeric or of fixed width: the builders use
        /// forms such as "00", "101", "2D", "MGV5", "mov_creditos" and "". It need not be unique
        /// inside one list either, as the card list shows.
        /// </summary>
        public string codigo { get; set; }
        /// <summary>
        /// Text paired with codigo. Some builders prefix it with the code ("10 - ..."), others
        /// repeat the code unchanged, and a few leave it empty, so the code cannot always be
        /// recovered from descricao.
        /// </summary>
        public string descricao { get; set; }

        #region CARREGAR
        /// <summary>
        /// Builds 22 entries. Indices 0 to 11 give the two-character codes 00 to 90, and indices 12
        /// to 21 give the three-character codes 101 to 900, so codigo changes width partway
        /// through. Each descricao starts with its own code followed by " - ", for example "40 -
        /// Isenta" at index 4.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposSTICMs()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                // Declared outside the loop and reassigned on each pass. Every index from 0 to 21
                // reaches a branch that calls new, so each Add receives a distinct object and no
                // entry is shared between positions.
                CL_TiposDDL t = null;

                // The bound must equal the number of index branches. An index with no branch
                // leaves t pointing at the previous pass's object, which would then be appended a
                // second time. If index 0 had no branch, null would be appended.
                for (int i = 0; i < 22; i++)
                {
                    // The else chain tests the indices in order. For i = 3 the tests for 0, 1 and
                    // 2 fail and the i == 3 branch creates code 30; for i = 21 every earlier test
                    // fails before code 900 is created.
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "00";
                        t.descricao = "00 - Tributado Integral";
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL();
                            t.codigo = "10";
                            t.descricao = "10 - Tributado e com cobrança de ICMs por ST";
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL();
                                t.codigo = "20";
                                t.descricao = "20 - Com redução de base de cálculo";
                            }
                            else
                            {
                                if (i == 3)
                                {
                                    t = new CL_TiposDDL();
                                    t.codigo = "30";
                                    t.descricao = "30 - Isenta ou não tributada e com cobrança de ICMs por ST";
                                }
                                else
                                {
                                    if (i == 4)
                                    {
                                        t = new CL_TiposDDL();
                                        t.codigo = "40";
                                        t.descricao = "40 - Isenta";
                                    }
                                    else
                                    {
                                        if (i == 5)
                                        {
                                            t = new CL_TiposDDL();
                                            t.codigo = "41";
                                            t.descricao = "41 - Não tributada";
                                        }
                                        else
                                        {
                                            if (i == 6)
                                            {
                                                t = new CL_TiposDDL();
                                                t.codigo = "50";
                                                t.descricao = "50 - Suspensão";
                                            }
                                            else
                                            {
                                                if (i == 7)
                                                {
                                                    t = new CL_TiposDDL();
                                                    t.codigo = "51";
                                                    t.descricao = "51 - Diferimento";
                                                }
                                                else
                                                {
                                                    if (i == 8)
                                                    {
                                                        t = new CL_TiposDDL();
                                                        t.codigo = "60";
                                                        t.descricao = "60 - ICMs cobrado anteriormente por ST";
                                                    }
                                                    else
                                                    {
                                                        if (i == 9)
                                                        {
                                                            t = new CL_TiposDDL();
                                                            t.codigo = "61";
                                                            t.descricao = "61 - Tributação monofásica sobre combustíveis cobrada anteriormente";
                                                        }
                                                        else
                                                        {
                                                            if (i == 10)
                                                            {
                                                                t = new CL_TiposDDL();
                                                                t.codigo = "70";
                                                                t.descricao = "70 - Com redução de base de cálculo e com cobrança de ICMs por ST";
                                                            }
                                                            else
                                                            {
                                                                if (i == 11)
                                                                {
                                                                    t = new CL_TiposDDL();
                                                                    t.codigo = "90";
                                                                    t.descricao = "90 - Outras";
                                                                }
                                                                else
                                                                {
                                                                    if (i == 12)
                                                                    {
                                                                        // From here the codes switch to the three-digit
                                                                        // series. Read as numbers, the whole list is
                                                                        // ascending (90 at index 11, then 101 at index 12).
                                                                        // A plain string sort would reorder it, because
                                                                        // comparing character by character puts "101" before
                                                                        // "20".
                                                                        t = new CL_TiposDDL();
                                                                        t.codigo = "101";
                                                                        t.descricao = "101 - Tributada pelo Simples Nacional COM permissão de crédito";
                                                                    }
                                                                    else
                                                                    {
                                                                        if (i == 13)
                                                                        {
                                                                            t = new CL_TiposDDL();
                                                                            t.codigo = "102";
                                                                            t.descricao = "102 - Tributada pelo Simples Nacional SEM permissão de crédito";
                                                                        }
                                                                        else
                                                                        {
                                                                            if (i == 14)
                                                                            {
                                                                                t = new CL_TiposDDL();
                                                                                t.codigo = "103";
                                                                                t.descricao = "103 - Isenção do ICMs no Simples Nacional para faixa de receita bruta";
                                                                            }
                                                                            else
                                                                            {
                                                                                if (i == 15)
                                                                                {
                                                                                    t = new CL_TiposDDL();
                                                                                    t.codigo = "201";
                                                                                    t.descricao = "201 - Tributada pelo Simples Nacional COM permissão de crédito e com corança do ICMs por ST";
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (i == 16)
                                                                                    {
                                                                                        t = new CL_TiposDDL();
                                                                                        t.codigo = "202";
                                                                                        t.descricao = "202 - Tributada pelo Simples Nacional SEM permissão de crédito e com corança do ICMs por ST";
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (i == 17)
                                                                                        {
                                                                                            t = new CL_TiposDDL();
                                                                                            t.codigo = "203";
                                                                                            t.descricao = "203 - Isenção do ICMs no Simples Nacional para faixa de receita bruta e com cobrança do ICMs por ST";
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (i == 18)
                                                                                            {
                                                                                                t = new CL_TiposDDL();
                                                                                                t.codigo = "300";
                                                                                                t.descricao = "300 - Imune";
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (i == 19)
                                                                                                {
                                                                                                    t = new CL_TiposDDL();
                                                                                                    t.codigo = "400";
                                                                                                    t.descricao = "400 - Não tributada pelo Simples Nacional";
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (i == 20)
                                                                                                    {
                                                                                                        t = new CL_TiposDDL();
                                                                                                        t.codigo = "500";
                                                                                                        t.descricao = "500 - ICMs cobrado anteriormente por substituição tributária (substituído) ou por antecipação";
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (i == 21)
                                                                                                        {
                                                                                                            t = new CL_TiposDDL();
                                                                                                            t.codigo = "900";
                                                                                                            t.descricao = "900 - Outros";
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Runs once per pass, after the chain and outside every branch, so the number
                    // of appended entries equals the loop bound, 22.
                    tipo.Add(t);
                }

                // Reached only after all 22 passes have finished, so a non-null result from this
                // method has its full length.
                return tipo;
            }
            catch (Exception ex)
            {
                // Logs the whole exception text, which Exception.ToString() gives with the type,
                // message and stack trace. The method then returns null, so callers must check for
                // null before they bind or iterate the result.
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 13 entries whose two-letter codes all begin with A. The order comes from the
        /// index branches, not from the codes or the texts: AA, AC, AB, AG and so on. The list is
        /// therefore sorted neither by codigo nor by descricao.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposAtendimento()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Thirteen passes, i = 0 to 12, one per branch below. For i = 12 the chain falls
                // through every earlier test and creates AN, the last entry.
                for (int i = 0; i < 13; i++)
                {
                    if (i == 0)
                    {
                        // The object initializer sets both properties in one expression. The
                        // result is the same as the property-by-property assignments used in
                        // carregarTiposSTICMs.
                        t = new CL_TiposDDL() { codigo = "AA", descricao = "Alta" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "AC", descricao = "Avaliação Cirurgica" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "AB", descricao = "Banho e Tosa" };
                            }
                            else
                            {
                                if (i == 3)
                                {
                                    t = new CL_TiposDDL() { codigo = "AG", descricao = "Cirurgia" };
                                }
                                else
                                {
                                    if (i == 4)
                                    {
                                        t = new CL_TiposDDL() { codigo = "AS", descricao = "Coleta de Sangue" };
                                    }
                                    else
                                    {
                                        if (i == 5)
                                        {
                                            t = new CL_TiposDDL() { codigo = "AE", descricao = "Consulta clinico geral" };
                                        }
                                        else
                                        {
                                            if (i == 6)
                                            {
                                                t = new CL_TiposDDL() { codigo = "AU", descricao = "Ultrasom" };
                                            }
                                            else
                                            {
                                                if (i == 7)
                                                {
                                                    t = new CL_TiposDDL() { codigo = "AI", descricao = "Vacinação" };
                                                }
                                                else
                                                {
                                                    if (i == 8)
                                                    {
                                                        t = new CL_TiposDDL() { codigo = "AR", descricao = "Retorno" };
                                                    }
                                                    else
                                                    {
                                                        if (i == 9)
                                                        {
                                                            t = new CL_TiposDDL() { codigo = "AP", descricao = "Retirada Pontos" };
                                                        }
                                                        else
                                                        {
                                                            if (i == 10)
                                                            {
                                                                t = new CL_TiposDDL() { codigo = "AQ", descricao = "Quimioterapia" };
                                                            }
                                                            else
                                                            {
                                                                if (i == 11)
                                                                {
                                                                    t = new CL_TiposDDL() { codigo = "AX", descricao = "Profilaxia" };
                                                                }
                                                                else
                                                                {
                                                                    if (i == 12)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "AN", descricao = "Internamento" };
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Appended after the chain. Every index has a branch, so 13 distinct objects
                    // are added in index order.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                // Same failure handling as the other builders: the exception text is logged and
                // null is returned in place of the partly filled list.
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Builds ten entries whose two-letter codes all begin with C, from CA at index 0 to CI at
        /// index 9. Each code is paired with a one-word text, and no code repeats within the list.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposAdicional()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Ten passes for indices 0 to 9. An eleventh option needs both a bound of 11 and a
                // branch for i == 10. Without the branch, the CI object built at index 9 would be
                // appended a second time.
                for (int i = 0; i < 10; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL() { codigo = "CA", descricao = "Atendimento" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "CP", descricao = "Peso" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "CL", descricao = "Patologia" };
                            }
                            else
                            {
                                if (i == 3)
                                {
                                    t = new CL_TiposDDL() { codigo = "CD", descricao = "Documento" };
                                }
                                else
                                {
                                    if (i == 4)
                                    {
                                        t = new CL_TiposDDL() { codigo = "CE", descricao = "Exames" };
                                    }
                                    else
                                    {
                                        if (i == 5)
                                        {
                                            t = new CL_TiposDDL() { codigo = "CF", descricao = "Fotos" };
                                        }
                                        else
                                        {
                                            if (i == 6)
                                            {
                                                t = new CL_TiposDDL() { codigo = "CV", descricao = "Vacina" };
                                            }
                                            else
                                            {
                                                if (i == 7)
                                                {
                                                    t = new CL_TiposDDL() { codigo = "CR", descricao = "Receita" };
                                                }
                                                else
                                                {
                                                    if (i == 8)
                                                    {
                                                        t = new CL_TiposDDL() { codigo = "CO", descricao = "Observação" };
                                                    }
                                                    else
                                                    {
                                                        if (i == 9)
                                                        {
                                                            t = new CL_TiposDDL() { codigo = "CI", descricao = "Video" };
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // One Add per pass, so the returned list has exactly ten elements whenever no
                    // exception occurs.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three entries with the one-digit codes 1, 2 and 3 in ascending order. The list
        /// index is the code minus one: index 0 holds 1 and index 2 holds 3.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposContratoAlrizo()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Three passes, one per branch. The innermost test for i == 2 is reached only when
                // i is neither 0 nor 1.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL() { codigo = "1", descricao = "Procuração" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "2", descricao = "Honorários" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "3", descricao = "Declaração de Pobreza" };
                            }
                        }
                    }

                    // Appended once per pass after the nested branches, giving a three-element
                    // list.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three entries that reuse codes and texts from carregarTiposFatOs: 1 Venda, 5
        /// Venda Serviço and C Geral. The codes skip 2 to 4, so index and code do not line up;
        /// index 1 holds 5, not 2.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposFatOsPet()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // A bound of 3 matches the three branches. The i == 2 branch is the last else, so
                // every pass creates a new object.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL() { codigo = "1", descricao = "Venda" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "5", descricao = "Venda Serviço" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "C", descricao = "Geral" };
                            }
                        }
                    }

                    // Each pass appends its own object, so the result keeps the fixed order 1, 5,
                    // C.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three entries. The first has an empty codigo and the text "---SELECIONE---", and
        /// the two real options, V and F, follow it.
        /// </summary>
        public static List<CL_TiposDDL> carregaTipoDespesa()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Three passes: the prompt at index 0, V at index 1 and F at index 2.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        // The prompt is created inside the loop like the real options, so it is an
                        // ordinary element of the returned list, not a separate value.
                        t = new CL_TiposDDL() { codigo = "", descricao = "---SELECIONE---" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "V", descricao = "Despesa Variável" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "F", descricao = "Despesa Fixa" };
                            }
                        }
                    }

                    // Appended on every pass, the prompt included; a caller that wants only the
                    // real options has to skip index 0 itself.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 28 entries. Index 0 is a prompt with codigo "00", and indices 1 to 27 pair a
        /// two-digit numeric string with a state name. Entries are in alphabetical order of the
        /// name, not of the code: index 1 is "12" Acre, index 2 is "27" Alagoas and index 3 is "16"
        /// Amapá.
        /// </summary>
        public static List<CL_TiposDDL> carregarEstados()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // The bound of 28 is one prompt plus 27 named entries, and each index from 0 to 27
                // has its own branch.
                for (int i = 0; i < 28; i++)
                {
                    if (i == 0)
                    {
                        // The prompt code "00" appears nowhere else in this list, so it cannot be
                        // mistaken for one of the 27 named entries.
                        t = new CL_TiposDDL() { codigo = "00", descricao = "--- SELECIONE ---" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "12", descricao = "Acre (AC)" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "27", descricao = "Alagoas (AL)" };
                            }
                            else
                            {
                                if (i == 3)
                                {
                                    t = new CL_TiposDDL() { codigo = "16", descricao = "Amapá (AP)" };
                                }
                                else
                                {
                                    if (i == 4)
                                    {
                                        t = new CL_TiposDDL() { codigo = "13", descricao = "Amazonas (AM)" };
                                    }
                                    else
                                    {
                                        if (i == 5)
                                        {
                                            t = new CL_TiposDDL() { codigo = "29", descricao = "Bahia (BA)" };
                                        }
                                        else
                                        {
                                            if (i == 6)
                                            {
                                                t = new CL_TiposDDL() { codigo = "23", descricao = "Ceará (CE)" };
                                            }
                                            else
                                            {
                                                if (i == 7)
                                                {
                                                    t = new CL_TiposDDL() { codigo = "53", descricao = "Distrito Federal (DF)" };
                                                }
                                                else
                                                {
                                                    if (i == 8)
                                                    {
                                                        t = new CL_TiposDDL() { codigo = "32", descricao = "Espírito Santo (ES)" };
                                                    }
                                                    else
                                                    {
                                                        if (i == 9)
                                                        {
                                                            t = new CL_TiposDDL() { codigo = "52", descricao = "Goiás (GO)" };
                                                        }
                                                        else
                                                        {
                                                            if (i == 10)
                                                            {
                                                                t = new CL_TiposDDL() { codigo = "21", descricao = "Maranhão (MA)" };
                                                            }
                                                            else
                                                            {
                                                                if (i == 11)
                                                                {
                                                                    t = new CL_TiposDDL() { codigo = "51", descricao = "Mato Grosso (MT)" };
                                                                }
                                                                else
                                                                {
                                                                    // From here the nesting becomes an else-if chain
                                                                    // through index 27. The behavior is unchanged: each
                                                                    // pass still matches exactly one test and creates
                                                                    // one new object.
                                                                    if (i == 12)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "50", descricao = "Mato Grosso do Sul (MS)" };
                                                                    }
                                                                    else if (i == 13)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "31", descricao = "Minas Gerais" };
                                                                    }
                                                                    else if (i == 14)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "15", descricao = "Pará (PA)" };
                                                                    }
                                                                    else if (i == 15)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "25", descricao = "Paraíba (PB)" };
                                                                    }
                                                                    else if (i == 16)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "41", descricao = "Paraná (PR)" };
                                                                    }
                                                                    else if (i == 17)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "26", descricao = "Pernambuco (PE)" };
                                                                    }
                                                                    else if (i == 18)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "22", descricao = "Piauí (PI)" };
                                                                    }
                                                                    else if (i == 19)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "33", descricao = "Rio de Janeiro (RJ)" };
                                                                    }
                                                                    else if (i == 20)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "24", descricao = "Rio Grande do Norte (RN)" };
                                                                    }
                                                                    else if (i == 21)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "43", descricao = "Rio Grande do Sul (RS)" };
                                                                    }
                                                                    else if (i == 22)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "11", descricao = "Rondônia (RO)" };
                                                                    }
                                                                    else if (i == 23)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "14", descricao = "Roraima (RR)" };
                                                                    }
                                                                    else if (i == 24)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "42", descricao = "Santa Catarina (SC)" };
                                                                    }
                                                                    else if (i == 25)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "35", descricao = "São Paulo (SP)" };
                                                                    }
                                                                    else if (i == 26)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "28", descricao = "Sergipe (SE)" };
                                                                    }
                                                                    else if (i == 27)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "17", descricao = "Tocantins (TO)" };
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Appended once per pass. With all 28 indices covered, the result has 28
                    // distinct objects, prompt first.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Builds 29 entries. Indices 0 to 26 carry the codes 01 to 27 in order, so index n has
        /// code n+1, zero-padded. Indices 27 and 28 then reuse codes 02 and 01 with different
        /// texts. codigo is therefore not unique in this list: two entries share 01 and two share
        /// 02, and only descricao tells them apart.
        /// </summary>
        public static List<CL_TiposDDL> carregarCodigosBandeiraCartao()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // The bound of 29 covers the 27 sequential codes plus the two reused codes at the
                // end.
                for (int i = 0; i < 29; i++)
                {
                    if (i == 0)
                    {
                        // Index 0 holds code 01. The sequential block keeps code = index + 1 up to
                        // index 26, which holds 27.
                        t = new CL_TiposDDL() { codigo = "01", descricao = "Visa" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "02", descricao = "Mastercard" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "03", descricao = "American Express" };
                            }
                            else
                            {
                                if (i == 3)
                                {
                                    t = new CL_TiposDDL() { codigo = "04", descricao = "Sorocred" };
                                }
                                else
                                {
                                    if (i == 4)
                                    {
                                        t = new CL_TiposDDL() { codigo = "05", descricao = "Diners Club" };
                                    }
                                    else
                                    {
                                        if (i == 5)
                                        {
                                            t = new CL_TiposDDL() { codigo = "06", descricao = "Elo" };
                                        }
                                        else
                                        {
                                            if (i == 6)
                                            {
                                                t = new CL_TiposDDL() { codigo = "07", descricao = "Hipercard" };
                                            }
                                            else
                                            {
                                                if (i == 7)
                                                {
                                                    t = new CL_TiposDDL() { codigo = "08", descricao = "Aura" };
                                                }
                                                else
                                                {
                                                    if (i == 8)
                                                    {
                                                        t = new CL_TiposDDL() { codigo = "09", descricao = "Cabal" };
                                                    }
                                                    else
                                                    {
                                                        if (i == 9)
                                                        {
                                                            t = new CL_TiposDDL() { codigo = "10", descricao = "Alelo" };
                                                        }
                                                        else
                                                        {
                                                            if (i == 10)
                                                            {
                                                                t = new CL_TiposDDL() { codigo = "11", descricao = "Banes Card" };
                                                            }
                                                            else
                                                            {
                                                                if (i == 11)
                                                                {
                                                                    t = new CL_TiposDDL() { codigo = "12", descricao = "CalCard" };
                                                                }
                                                                else
                                                                {
                                                                    if (i == 12)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "13", descricao = "Credz" };
                                                                    }
                                                                    else if (i == 13)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "14", descricao = "Discover" };
                                                                    }
                                                                    else if (i == 14)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "15", descricao = "GoodCard" };
                                                                    }
                                                                    else if (i == 15)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "16", descricao = "GreenCard" };
                                                                    }
                                                                    else if (i == 16)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "17", descricao = "Hiper" };
                                                                    }
                                                                    else if (i == 17)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "18", descricao = "JcB" };
                                                                    }
                                                                    else if (i == 18)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "19", descricao = "Mais" };
                                                                    }
                                                                    else if (i == 19)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "20", descricao = "MaxVan" };
                                                                    }
                                                                    else if (i == 20)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "21", descricao = "Policard" };
                                                                    }
                                                                    else if (i == 21)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "22", descricao = "RedeCompras" };
                                                                    }
                                                                    else if (i == 22)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "23", descricao = "Sodexo" };
                                                                    }
                                                                    else if (i == 23)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "24", descricao = "ValeCard" };
                                                                    }
                                                                    else if (i == 24)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "25", descricao = "Verocheque" };
                                                                    }
                                                                    else if (i == 25)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "26", descricao = "VR" };
                                                                    }
                                                                    else if (i == 26)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "27", descricao = "Ticket" };
                                                                    }
                                                                    else if (i == 27)
                                                                    {
                                                                        // Second use of code 02; the first is at index 1. A
                                                                        // search by codigo for "02" that stops at the first
                                                                        // match returns index 1, not this entry.
                                                                        t = new CL_TiposDDL() { codigo = "02", descricao = "Maestro" };
                                                                    }
                                                                    else if (i == 28)
                                                                    {
                                                                        // Second use of code 01; the first is at index 0. A
                                                                        // first-match search by codigo for "01" likewise
                                                                        // returns index 0.
                                                                        t = new CL_TiposDDL() { codigo = "01", descricao = "Visa_Electron" };
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Appended after the chain on every pass, so both reused codes end up in the
                    // list as separate objects.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries whose codes are lowercase words, one of them with an underscore:
        /// pedidos and mov_creditos. These are not short codes like those in the other lists.
        /// </summary>
        public static List<CL_TiposDDL> carregarTabelaHistUsuario()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes. The else at index 1 still tests i == 1, so a larger bound without a
                // new branch would append the mov_creditos object again.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL() { codigo = "pedidos", descricao = "Pedidos" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "mov_creditos", descricao = "Saldo Credor" };
                        }
                    }

                    // One Add per pass, so the result has two elements, pedidos first.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds seven entries: codes 1 to 6 in order, then the letter C for Geral. Indices 0 to 5
        /// give code index+1, for example index 4 gives 5 Venda Serviço; index 6 breaks the pattern
        /// with C. carregarTiposFatOsPet returns three of these codes with the same texts.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposFatOs()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Seven passes, indices 0 to 6. Each index has a branch in the else chain, so no
                // object is appended twice.
                for (int i = 0; i < 7; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL() { codigo = "1", descricao = "Venda" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "2", descricao = "Garantia" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "3", descricao = "Consumo" };
                            }
                            else
                            {
                                if (i == 3)
                                {
                                    t = new CL_TiposDDL() { codigo = "4", descricao = "Custo" };
                                }
                                else
                                {
                                    if (i == 4)
                                    {
                                        t = new CL_TiposDDL() { codigo = "5", descricao = "Venda Serviço" };
                                    }
                                    else
                                    {
                                        if (i == 5)
                                        {
                                            t = new CL_TiposDDL() { codigo = "6", descricao = "Garantia Serviço" };
                                        }
                                        else
                                        {
                                            if (i == 6)
                                            {
                                                // The only non-digit code in this list, and the last
                                                // entry. It is also the last entry of
                                                // carregarTiposFatOsPet.
                                                t = new CL_TiposDDL() { codigo = "C", descricao = "Geral" };
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Appended after the nested branches, so the result keeps the order 1 to 6,
                    // then C.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds four entries: a prompt with an empty codigo, then codes 1, 2 and 3, whose texts
        /// repeat the code as a prefix. Because the prompt comes first, index n holds code n for n
        /// = 1 to 3.
        /// </summary>
        public static List<CL_TiposDDL> carregarTpIntermedio()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Four passes: one for the prompt and three for the numbered options.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        // Same prompt text and empty code as in carregaTipoDespesa, built here as
                        // a separate object.
                        t = new CL_TiposDDL() { codigo = "", descricao = "---SELECIONE---" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "1", descricao = "1 - Importação por conta própria" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "2", descricao = "2 - Importação por conta e ordem" };
                            }
                            else
                            {
                                if (i == 3)
                                {
                                    t = new CL_TiposDDL() { codigo = "3", descricao = "3 - Importação por encomenda" };
                                }
                            }
                        }
                    }

                    // Each pass appends its object, so the prompt is element 0 of the result.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 13 entries: a prompt with an empty codigo, followed by codes 1 to 12, so index n
        /// holds code n for n = 1 to 12. Codes 1 to 9 have one character and 10 to 12 have two;
        /// they are not zero-padded, unlike carregarNtCarga.
        /// </summary>
        public static List<CL_TiposDDL> carregartpViaTransp()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Thirteen passes, the prompt plus twelve numbered modes. Each index from 0 to 12
                // has a branch in the nested chain.
                for (int i = 0; i < 13; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL() { codigo = "", descricao = "---SELECIONE---" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "1", descricao = "1 - Marítima" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "2", descricao = "2 - Fluvial" };
                            }
                            else
                            {
                                if (i == 3)
                                {
                                    t = new CL_TiposDDL() { codigo = "3", descricao = "3 - Lacustre" };
                                }
                                else
                                {
                                    if (i == 4)
                                    {
                                        t = new CL_TiposDDL() { codigo = "4", descricao = "4 - Áerea" };
                                    }
                                    else
                                    {
                                        if (i == 5)
                                        {
                                            t = new CL_TiposDDL() { codigo = "5", descricao = "5 - Postal" };
                                        }
                                        else
                                        {
                                            if (i == 6)
                                            {
                                                t = new CL_TiposDDL() { codigo = "6", descricao = "6 - Ferroviária" };
                                            }
                                            else
                                            {
                                                if (i == 7)
                                                {
                                                    t = new CL_TiposDDL() { codigo = "7", descricao = "7 - Rodoviária" };
                                                }
                                                else
                                                {
                                                    if (i == 8)
                                                    {
                                                        t = new CL_TiposDDL() { codigo = "8", descricao = "8 - Conduto / Rede Transmissão" };
                                                    }
                                                    else
                                                    {
                                                        if (i == 9)
                                                        {
                                                            t = new CL_TiposDDL() { codigo = "9", descricao = "9 - Meios Próprios" };
                                                        }
                                                        else
                                                        {
                                                            if (i == 10)
                                                            {
                                                                // First two-digit code in this list. A string sort
                                                                // of codigo would place "10", "11" and "12" before
                                                                // "2".
                                                                t = new CL_TiposDDL() { codigo = "10", descricao = "10 - Entrada / Saída Ficta." };
                                                            }
                                                            else
                                                            {
                                                                if (i == 11)
                                                                {
                                                                    t = new CL_TiposDDL() { codigo = "11", descricao = "11 - Courier" };
                                                                }
                                                                else
                                                                {
                                                                    if (i == 12)
                                                                    {
                                                                        t = new CL_TiposDDL() { codigo = "12", descricao = "12 - Handcarry" };
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Appended once per pass, so the result has 13 elements in index order.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three entries: a prompt with an empty codigo, then two entries whose codigo and
        /// descricao are the same string.
        /// </summary>
        public static List<CL_TiposDDL> carregarModeloBalanca()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Three passes: the prompt at index 0 and one model at each of indices 1 and 2.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL() { codigo = "", descricao = "---SELECIONE---" };
                    }
                    else
                    {
                        if (i == 1)
                        {
                            t = new CL_TiposDDL() { codigo = "MGV5", descricao = "MGV5" };
                        }
                        else
                        {
                            if (i == 2)
                            {
                                t = new CL_TiposDDL() { codigo = "MGV6", descricao = "MGV6" };
                            }
                        }
                    }

                    // Appended after the nested branches, giving the prompt first and then the two
                    // models in code order.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries, RECEBER and PAGAR, each with codigo equal to descricao. From here on
        /// the builders test the index with separate if statements instead of an else chain. Each
        /// index still matches exactly one test, so the result is the same.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposRecibo()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Both if statements are evaluated on every pass, and only the one equal to i
                // runs. With i = 1 the first test fails and PAGAR is created.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "RECEBER";
                        t.descricao = "RECEBER";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "PAGAR";
                        t.descricao = "PAGAR";
                    }

                    // Appended after both tests. The tests do not overlap, so each pass adds the
                    // object it just created.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three size entries, each using the same uppercase word as codigo and descricao.
        /// The middle code contains an accented É, so a comparison with it must use the same
        /// accented, uppercase spelling; "MEDIO" would not match.
        /// </summary>
        public static List<CL_TiposDDL> carregarPortes()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Three passes, indices 0 to 2, each matched by one of the if statements below.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "PEQUENO";
                        t.descricao = "PEQUENO";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "MÉDIO";
                        t.descricao = "MÉDIO";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "GRANDE";
                        t.descricao = "GRANDE";
                    }

                    // One Add per pass, giving PEQUENO, MÉDIO and GRANDE in that order.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries with identical codigo and descricao, CANINO first and FELINO second.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposRacas()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes; the independent if statements pick the entry for i = 0 and i = 1.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "CANINO";
                        t.descricao = "CANINO";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "FELINO";
                        t.descricao = "FELINO";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds five entries: a prompt with codigo "0", then four six-digit numeric codes in
        /// ascending order, each paired with a text. The prompt's code has one character and the
        /// others have six.
        /// </summary>
        public static List<CL_TiposDDL> carregarManifestoDestinatario()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Five passes: the prompt plus four options. Each index from 0 to 4 has its own if
                // statement.
                for (int i = 0; i < 5; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "0";
                        t.descricao = "--------Selecione--------";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "210200";
                        t.descricao = "Confirmacao da Operacao";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "210210";
                        t.descricao = "Ciencia da Operacao";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "210220";
                        t.descricao = "Desconhecimento da Operacao";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "210240";
                        t.descricao = "Operacao nao Realizada";
                    }

                    // Appended after every test, so the prompt is element 0 and the six-digit
                    // codes follow in the order written.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 20 entries with zero-padded two-digit codes that are not contiguous. Codes 01 to
        /// 05 sit at indices 0 to 4, codes 10 to 22 at indices 5 to 17, then 90 and 99. Index and
        /// code therefore drift apart: index 5 holds 10 and index 18 holds 90.
        /// </summary>
        public static List<CL_TiposDDL> carregarFormasPgto()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // The bound of 20 is 5 + 13 + 2 codes. Each index from 0 to 19 has its own if
                // below; adding a payment form means raising the bound and adding a test for the
                // new index.
                for (int i = 0; i < 20; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "01";
                        t.descricao = "DINHEIRO";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "02";
                        t.descricao = "CHEQUE";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "03";
                        t.descricao = "CARTÃO DE CRÉDITO";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "04";
                        t.descricao = "CARTÃO DE DÉBITO";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "05";
                        t.descricao = "CARTÃO DA LOJA";
                    }

                    // The code jumps from 05 to 10 here; codes 06 to 09 have no entry in this
                    // list.
                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "10";
                        t.descricao = "VALE ALIMENTAÇÃO";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "11";
                        t.descricao = "VALE REFEIÇÃO";
                    }

                    if (i == 7)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "12";
                        t.descricao = "VALE PRESENTE";
                    }

                    if (i == 8)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "13";
                        t.descricao = "VALE COMBUSTÍVEL";
                    }

                    if (i == 9)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "14";
                        t.descricao = "DUPLICATA MERCANTIL";
                    }

                    if (i == 10)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "15";
                        t.descricao = "BOLETO BANCÁRIO";
                    }

                    if (i == 11)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "16";
                        t.descricao = "DEPÓSITO BANCÁRIO";
                    }

                    if (i == 12)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "17";
                        t.descricao = "PAGAMENTO INSTÂNTANEO (PIX) DINÂMICO";
                    }

                    if (i == 13)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "18";
                        t.descricao = "TRANSFERÊNCIA BANCÁRIA - CARTEIRA DIGITAL";
                    }

                    if (i == 14)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "19";
                        t.descricao = "PROGRAMA DE FIDELIDADE - CASHBACK - CRÉDITO VIRTUAL";
                    }

                    if (i == 15)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "20";
                        t.descricao = "PAGAMENTO INSTÂNTANEO (PIX) ESTÁTICO";
                    }

                    if (i == 16)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "21";
                        t.descricao = "CRÉDITO EM LOJA";
                    }

                    if (i == 17)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "22";
                        t.descricao = "PAGAMENTO ELETRÔNICO NÃO INFORMADO - FALHA DE HARDWARE DO SISTEMA EMISSOR";
                    }

                    // The code jumps from 22 to 90, so the last two entries stand apart from the
                    // sequential block.
                    if (i == 18)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "90";
                        t.descricao = "SEM PAGAMENTO";
                    }

                    if (i == 19)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "99";
                        t.descricao = "OUTROS";
                    }

                    // Appended after all twenty tests, once per pass, giving a list ordered by
                    // ascending code.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        public static List<CL_TiposDDL> carregarSufixoEmpresas()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes. The empty-codigo entry is created at i = 0 and so comes first in the
                // result.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "TODOS";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "AM";
                        t.descricao = "Empresa Exemplo";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries, C and D, each with a "letter - word" text. carregarTipoValor builds
        /// the same codes and texts as separate objects.
        /// </summary>
        public static List<CL_TiposDDL> carregarTipoCredDeb()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes, credit first and debit second.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "C";
                        t.descricao = "C - Crédito";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "D";
                        t.descricao = "D - Débito";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds four search options with codes 1 to 4, so index n holds code n+1; for example,
        /// index 2 holds 3.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposPesqServico()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Four passes. Each if matches exactly one index, so every pass creates one new
                // object.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "Ordem de Serviço";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "Nome do Cliente";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "3";
                        t.descricao = "Placa de Veiculo";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "4";
                        t.descricao = "Chassi";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries with the one-letter codes R and M, in that order.
        /// </summary>
        public static List<CL_TiposDDL> carregarBlocoECFSped()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes, one per code; neither test overlaps the other.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "R";
                        t.descricao = "Redução Z";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "M";
                        t.descricao = "Movimento Produto";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries with codes 1 and 2 in ascending order, so each code is its index plus
        /// one.
        /// </summary>
        public static List<CL_TiposDDL> carregarIndicadorSped()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes, one for each option.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "Comércio";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "Indústria";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns a one-element list whose codigo and descricao are both "A".
        /// </summary>
        public static List<CL_TiposDDL> carregarPerfilEmpresaSped()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // The loop runs a single pass with i = 0. Raising the bound without a branch for i
                // == 1 would append the same "A" object a second time.
                for (int i = 0; i < 1; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "A";
                        t.descricao = "A";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries with codes 0 and 1, so each code equals its index.
        /// </summary>
        public static List<CL_TiposDDL> carregarFinalidadeArquivoSped()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes: the entry with code 0 first, then the one with code 1.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "0";
                        t.descricao = "Original";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "Retificadora";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three entries whose codes are not in ascending order: 01, 06, 02. The order is
        /// fixed by the index tests, so position two holds 06 and position three holds 02; sorting
        /// by codigo would swap them.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposBanco()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Three passes. The index decides the position, not the code, which is why 06
                // comes before 02.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "01";
                        t.descricao = "INCLUSÃO DE TÍTULO";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "06";
                        t.descricao = "ALTERAÇÃO DE VENCIMENTO";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "02";
                        t.descricao = "PEDIDO DE BAIXA";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 14 entries: zero-padded codes 01 to 13 at indices 0 to 12, then 99 at index 13.
        /// Each descricao repeats its code as a prefix, for example "04 - Açucar" at index 3.
        /// </summary>
        public static List<CL_TiposDDL> carregarNtCarga()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // The bound of 14 is thirteen sequential codes plus the final 99.
                for (int i = 0; i < 14; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "01";
                        t.descricao = "01 - Arroz";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "02";
                        t.descricao = "02 - Arroz Beneficiado";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "03";
                        t.descricao = "03 - Arroz em Casca";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "04";
                        t.descricao = "04 - Açucar";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "05";
                        t.descricao = "05 - Farinha";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "06";
                        t.descricao = "06 - Soja";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "07";
                        t.descricao = "07 - Trigo";
                    }

                    if (i == 7)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "08";
                        t.descricao = "08 - Frg. Arroz";
                    }

                    if (i == 8)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "09";
                        t.descricao = "09 - Farelo";
                    }

                    if (i == 9)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "10";
                        t.descricao = "10 - Fardo";
                    }

                    if (i == 10)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "11";
                        t.descricao = "11 - Canjica de Arroz";
                    }

                    if (i == 11)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "12";
                        t.descricao = "12 - Bebidas";
                    }

                    if (i == 12)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "13";
                        t.descricao = "13 - Fumo Cru em Folha";
                    }

                    if (i == 13)
                    {
                        // The last entry jumps from 13 to 99, so codes 14 to 98 have no entry.
                        t = new CL_TiposDDL();
                        t.codigo = "99";
                        t.descricao = "99 - Diversos";
                    }

                    // Appended on every pass after all the tests, giving 14 elements in ascending
                    // code order.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 13 entries in an order not sorted by code: 0, 55, 65, 01, 04, 2D, 57, 06, 21, 22,
        /// 29, 98, 99. The first entry has codigo "0" and an empty descricao. One code mixes a
        /// digit and a letter, so not every codigo in this list can be parsed as a number.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposDocumento()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Thirteen passes. Each index picks a fixed code, so the positions of 55 and 65
                // ahead of 01 come from the tests, not from any sort.
                for (int i = 0; i < 13; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "0";
                        t.descricao = "";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "55";
                        t.descricao = "Nota Fiscal Eletrônica";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "65";
                        t.descricao = "Nota Fiscal de Consumidor Eletrônica";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "01";
                        t.descricao = "Modelo 01";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "04";
                        t.descricao = "Nota de Produtor";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        // Alphanumeric code: int.Parse on this codigo would throw a
                        // FormatException. Any numeric handling of this list has to allow for it.
                        t.codigo = "2D";
                        t.descricao = "Cupom Fiscal";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "57";
                        t.descricao = "Conhecimento de Transporte Eletrônico";
                    }

                    if (i == 7)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "06";
                        t.descricao = "Energia Elétrica";
                    }

                    if (i == 8)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "21";
                        t.descricao = "Comunicação";
                    }

                    if (i == 9)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "22";
                        t.descricao = "Telecomunicação";
                    }

                    if (i == 10)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "29";
                        t.descricao = "Água";
                    }

                    if (i == 11)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "98";
                        t.descricao = "NFCe - Por periodo";
                    }

                    if (i == 12)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "99";
                        t.descricao = "NFe - Compras";
                    }

                    // Appended once per pass, so element 0 is the entry with codigo "0" and an
                    // empty descricao.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds four entries with the one-letter codes D, R, F and T. Here T is paired with
        /// TODAS, while carregarStatusOS uses T for TERMINADA, so a letter's meaning depends on the
        /// list it came from.
        /// </summary>
        public static List<CL_TiposDDL> carregarSituacOserv()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Four passes, one per status letter, in the order D, R, F, T.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "D";
                        t.descricao = "DISPONÍVEL";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "R";
                        t.descricao = "FINALIZADA/RETORNADA";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "F";
                        t.descricao = "FATURADAS";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "T";
                        t.descricao = "TODAS";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds seven search options with codes 1 to 7, so index n holds code n+1; index 4 is 5
        /// NOME CLIENTE.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposPesqOs()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Seven passes, each matched by one if statement below.
                for (int i = 0; i < 7; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "CÓD EQUIPAMENTO";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "CÓD CLIENTE";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "3";
                        t.descricao = "MODELO";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "4";
                        t.descricao = "TÉCNICO";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "5";
                        t.descricao = "NOME CLIENTE";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "6";
                        t.descricao = "ENDEREÇO";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "7";
                        t.descricao = "TELEFONE";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        public static List<CL_TiposDDL> carregarPesqMDFe()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Five passes, i = 0 to 4. Each pass creates the entry whose code is the digit of
                // i.
                for (int i = 0; i < 5; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "0";
                        t.descricao = "TODOS";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "NÃO ENCERRADOS";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "NÃO VALIDADOS";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "3";
                        t.descricao = "ENCERRADOS";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "4";
                        t.descricao = "CANCELADOS";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries whose codigo and descricao are the same uppercase acronym, CTE first
        /// and NFE second.
        /// </summary>
        public static List<CL_TiposDDL> carregarTpDoc()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes, one per document type.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "CTE";
                        t.descricao = "CTE";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "NFE";
                        t.descricao = "NFE";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds four entries with codes 1 to 4, so index n holds code n+1; the last, code 4, is
        /// paired with Outros.
        /// </summary>
        public static List<CL_TiposDDL> carregarUnidCarga()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Four passes; each if statement matches one index.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "Container";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "ULD";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "3";
                        t.descricao = "Pallet";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "4";
                        t.descricao = "Outros";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 11 entries with zero-padded codes 01 to 11, each descricao prefixed with its
        /// code. Indices 6 to 10 hold texts that start with Perigosa and repeat in parentheses the
        /// categories of indices 0 to 4: 07 matches 01, 08 matches 02, up to 11 matching 05. Code
        /// 06 has no such counterpart.
        /// </summary>
        public static List<CL_TiposDDL> carregarTpCarga()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Eleven passes; the code is always the index plus one, zero-padded to two digits.
                for (int i = 0; i < 11; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "01";
                        t.descricao = "01 - Granel Sólido";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "02";
                        t.descricao = "02 - Granel Líquido";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "03";
                        t.descricao = "03 - Frigorificada";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "04";
                        t.descricao = "04 - Conteinerizada";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "05";
                        t.descricao = "05 - Carga Geral";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "06";
                        t.descricao = "06 - Neogranel";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "07";
                        t.descricao = "07 - Perigosa (Granel Sólido)";
                    }

                    if (i == 7)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "08";
                        t.descricao = "08 - Perigosa (Granel Líquido)";
                    }

                    if (i == 8)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "09";
                        t.descricao = "09 - Perigosa (Carga Frigorificada)";
                    }

                    if (i == 9)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "10";
                        t.descricao = "10 - Perigosa (Conteinerizada)";
                    }

                    if (i == 10)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "11";
                        t.descricao = "11 - Perigosa (Carga Geral)";
                    }

                    // Appended after all the tests, so the result runs from 01 to 11 in order.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds seven entries with codes 1 to 7, so index n holds code n+1. Only the texts for
        /// codes 1 and 5 start with the code, so descricao cannot be relied on to recover the code.
        /// </summary>
        public static List<CL_TiposDDL> carregarUnidTransp()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Seven passes, one per transport unit, each matched by its own if statement.
                for (int i = 0; i < 7; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "1 - Rodoviário Tração";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "Rodoviário Reboque";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "3";
                        t.descricao = "Navio";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "4";
                        t.descricao = "Balsa";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "5";
                        t.descricao = "5 Aeronave";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "6";
                        t.descricao = "Vagão";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "7";
                        t.descricao = "Outros";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds six entries with codes 00 to 05, each equal to its index zero-padded to two
        /// digits. Index 0 is 00, paired with Não aplicável.
        /// </summary>
        public static List<CL_TiposDDL> carregarTipoCarroceria()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Six passes, i = 0 to 5; the code at index i is i written with two digits.
                for (int i = 0; i < 6; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "00";
                        t.descricao = "00 - Não aplicável";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "01";
                        t.descricao = "01 - Aberta";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "02";
                        t.descricao = "02 - Fechada/Baú";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "03";
                        t.descricao = "03 - Graneleira";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "04";
                        t.descricao = "04 - Porta Container";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "05";
                        t.descricao = "05 - Sider";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds six entries with codes 01 to 06. Unlike carregarTipoCarroceria there is no 00
        /// entry, so index n holds code n+1.
        /// </summary>
        public static List<CL_TiposDDL> carregarTipoRodado()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Six passes. The last entry, 06, is paired with Outros.
                for (int i = 0; i < 6; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "01";
                        t.descricao = "01 - Truck";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "02";
                        t.descricao = "02 - Toco";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "03";
                        t.descricao = "03 - Cavalo Mecânico";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "04";
                        t.descricao = "04 - VAN";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "05";
                        t.descricao = "05 - Utilitário";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "06";
                        t.descricao = "06 - Outros";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three entries with codes 0, 1 and 2, each equal to its index. Each descricao
        /// starts with its code.
        /// </summary>
        public static List<CL_TiposDDL> carregarTipoProp()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Three passes, one for each code.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "0";
                        t.descricao = "0 - TAC - Agregado";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "1 - TAC - Independente";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "2 - Outros";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds five search options with codes 1 to 5, so index n holds code n+1; for example,
        /// index 3 holds 4 Por Placa.
        /// </summary>
        public static List<CL_TiposDDL> carregarTipoPesqImovel()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Five passes, each creating one option.
                for (int i = 0; i < 5; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "Por Proprietário";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "Por Referência";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "3";
                        t.descricao = "Por Endereço";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "4";
                        t.descricao = "Por Placa";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "5";
                        t.descricao = "Por Empreendimento";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 17 entries. Index 0 has both codigo and descricao empty, and codes 1 to 16
        /// follow, each paired with a place name, so index n holds code n for n ≥ 1. The codes are
        /// not zero-padded: 1 to 9 have one character and 10 to 16 have two.
        /// </summary>
        public static List<CL_TiposDDL> carregarUnidSicredi()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Seventeen passes: the empty entry plus sixteen named units.
                for (int i = 0; i < 17; i++)
                {
                    if (i == 0)
                    {
                        // Both fields are empty strings, not null, so code that reads them gets ""
                        // for this entry.
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "CACHOEIRA CARVALHO";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "GUAÍBA";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "3";
                        t.descricao = "BARÃO DO TRIUNFO";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "4";
                        t.descricao = "SERTÃO SANTANA";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "5";
                        t.descricao = "SÃO JERÔNIMO";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "6";
                        t.descricao = "CHARQUEADAS";
                    }

                    if (i == 7)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "7";
                        t.descricao = "SENTINELA DO SUL";
                    }

                    if (i == 8)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "8";
                        t.descricao = "PANTANO GRANDE";
                    }

                    if (i == 9)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "9";
                        t.descricao = "CACHOEIRA DO SUL - CENTRO";
                    }

                    if (i == 10)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "10";
                        t.descricao = "CERRO GRANDE DO SUL";
                    }

                    if (i == 11)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "11";
                        t.descricao = "MARIANA PIMENTEL";
                    }

                    if (i == 12)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "12";
                        t.descricao = "ENCRUZILHADA DO SUL";
                    }

                    if (i == 13)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "13";
                        t.descricao = "CACHOEIRA DO SUL - ZN";
                    }

                    if (i == 14)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "14";
                        t.descricao = "TAPES";
                    }

                    if (i == 15)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "15";
                        t.descricao = "GUAÍBA - COHAB E SANTA RITA";
                    }

                    if (i == 16)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "16";
                        t.descricao = "AMARAL FERRADOR";
                    }

                    // Appended once per pass, so the empty entry is element 0 of the result.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds five status entries with the one-letter codes D, N, T, E and R.
        /// carregaSituacOserv repeats four of them (D, N, E, R) with the same texts, but codes
        /// TERMINADA as M and uses T for TODAS.
        /// </summary>
        public static List<CL_TiposDDL> carregarStatusOS()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Five passes; each index creates one status letter in the order D, N, T, E, R.
                for (int i = 0; i < 5; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "D";
                        t.descricao = "ABERTA";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "N";
                        t.descricao = "NÃO APROVADA";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        // In this list T means TERMINADA. In carregaSituacOserv the same letter
                        // means TODAS, so a T taken from one list must not be read against the
                        // other.
                        t.codigo = "T";
                        t.descricao = "TERMINADA";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "E";
                        t.descricao = "ENCERRADA";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "R";
                        t.descricao = "RETORNADA";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two filter options with codes 1 and 2, the encomenda date first and the entrega
        /// date second.
        /// </summary>
        public static List<CL_TiposDDL> carregarFiltroGeraCAF()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes, one per filter option.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "Por Data da Encomenda";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "Por Data de Entrega";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three entries: one with both codigo and descricao empty, then M and G.
        /// </summary>
        public static List<CL_TiposDDL> carregarTipoProposta()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Three passes. The empty entry at i = 0 is appended like the others, so it is
                // element 0.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "M";
                        t.descricao = "MULTIRRISCO";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "G";
                        t.descricao = "GRANIZO";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds seven entries: the five statuses of carregarStatusOS with TERMINADA recoded as M,
        /// plus F for FATURADA and T for TODAS. In carregarSituacOserv, whose name differs by one
        /// letter, D is DISPONÍVEL; here D is ABERTA.
        /// </summary>
        public static List<CL_TiposDDL> carregaSituacOserv()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Seven passes, i = 0 to 6, in the order D, N, M, E, R, F, T.
                for (int i = 0; i < 7; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "D";
                        t.descricao = "ABERTA";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "N";
                        t.descricao = "NÃO APROVADA";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        // M, not T, because T is taken by TODAS at index 6 of this list.
                        t.codigo = "M";
                        t.descricao = "TERMINADA";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "E";
                        t.descricao = "ENCERRADA";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "R";
                        t.descricao = "RETORNADA";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "F";
                        t.descricao = "FATURADA";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "T";
                        t.descricao = "TODAS";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds four entries: one with codigo and descricao both empty, then PP, C and Q. PP is
        /// the only two-letter code, so code length varies within the list.
        /// </summary>
        public static List<CL_TiposDDL> carregarSituacProposta()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Four passes, with the empty entry first.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "PP";
                        t.descricao = "PENDENTE DE PAGAMENTO";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "C";
                        t.descricao = "CANCELADO";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "Q";
                        t.descricao = "QUITADO";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 13 entries: one with both fields empty, then twelve two-letter codes. The codes
        /// only have meaning inside this list; PR and SI, for example, also appear in
        /// carregarCulturas with other texts.
        /// </summary>
        public static List<CL_TiposDDL> carregarFinanciador()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Thirteen passes: the empty entry plus twelve financing sources.
                for (int i = 0; i < 13; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "PR";
                        t.descricao = "PRÓPRIO";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "CA";
                        t.descricao = "CAIXA";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "BB";
                        t.descricao = "BB";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "BR";
                        t.descricao = "BRADESCO";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "IT";
                        t.descricao = "ITAÚ";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "BA";
                        t.descricao = "BANRISUL";
                    }

                    if (i == 7)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "SU";
                        t.descricao = "COTRISUL";
                    }

                    if (i == 8)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "SE";
                        t.descricao = "COTRISEL";
                    }

                    if (i == 9)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "BD";
                        t.descricao = "BRDE";
                    }

                    if (i == 10)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "BN";
                        t.descricao = "BNDES";
                    }

                    if (i == 11)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "SI";
                        t.descricao = "SICREDI CENTRO LESTE";
                    }

                    if (i == 12)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "SC";
                        t.descricao = "SICREDI";
                    }

                    // Appended after all thirteen tests, so the order written above is the order
                    // returned.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds ten entries: one with both fields empty, then nine two-letter codes. Indices 1 to
        /// 7 match indices 1 to 7 of carregarCulturas in both code and text; indices 8 and 9 (MA
        /// and AN) appear only here.
        /// </summary>
        public static List<CL_TiposDDL> carregarPenhor()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Ten passes, i = 0 to 9, each covered by one if statement.
                for (int i = 0; i < 10; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "AR";
                        t.descricao = "ARROZ";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "SO";
                        t.descricao = "SOJA";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "TR";
                        t.descricao = "TRIGO";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "MI";
                        t.descricao = "MILHO";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "CE";
                        t.descricao = "CEVADA";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "AV";
                        t.descricao = "AVEIA";
                    }

                    if (i == 7)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "CN";
                        t.descricao = "CENTEIO";
                    }

                    if (i == 8)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "MA";
                        t.descricao = "MAQUINÁRIO";
                    }

                    if (i == 9)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "AN";
                        t.descricao = "ANIMAIS";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 11 entries: the empty entry, the seven codes shared with carregarPenhor at
        /// indices 1 to 7, then SI, PR and AI. AI comes last, not beside AR.
        /// </summary>
        public static List<CL_TiposDDL> carregarCulturas()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Eleven passes, one per culture plus the empty entry at index 0.
                for (int i = 0; i < 11; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "AR";
                        t.descricao = "ARROZ";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "SO";
                        t.descricao = "SOJA";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "TR";
                        t.descricao = "TRIGO";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "MI";
                        t.descricao = "MILHO";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "CE";
                        t.descricao = "CEVADA";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "AV";
                        t.descricao = "AVEIA";
                    }

                    if (i == 7)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "CN";
                        t.descricao = "CENTEIO";
                    }

                    if (i == 8)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "SI";
                        t.descricao = "SOJA IRRIGADA";
                    }

                    if (i == 9)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "PR";
                        t.descricao = "PENHOR RURAL";
                    }

                    if (i == 10)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "AI";
                        t.descricao = "ARROZ IRRIGADO";
                    }

                    // Appended on each pass. PR here is paired with PENHOR RURAL, while
                    // carregarFinanciador pairs PR with another text.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds five entries: one with both fields empty, then four one-letter codes, each paired
        /// with an uppercase name.
        /// </summary>
        public static List<CL_TiposDDL> carregarSeguradoras()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Five passes; the empty entry is created at i = 0 and so comes first.
                for (int i = 0; i < 5; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "M";
                        t.descricao = "MAPFRE";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "S";
                        t.descricao = "SANCOR";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "A";
                        t.descricao = "ALLIANZ";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "H";
                        t.descricao = "HDI";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries, S for SIM followed by N for NÃO.
        /// </summary>
        public static List<CL_TiposDDL> carregarSimNao()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes, yes first and no second.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "S";
                        t.descricao = "SIM";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "N";
                        t.descricao = "NÃO";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        public static List<CL_TiposDDL> carregarOrdemEntrega()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Five passes. The catch-all T entry is created last, at i = 4.
                for (int i = 0; i < 5; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "P";
                        t.descricao = "RECEBIDO";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "N";
                        t.descricao = "A RECEBER";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "E";
                        t.descricao = "ENTREGUE";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "G";
                        t.descricao = "A ENTREGAR";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "T";
                        t.descricao = "TODOS";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds four search options with codes 1 to 4, so index n holds code n+1; for example,
        /// index 1 is 2 Por CPF/CNPJ.
        /// </summary>
        public static List<CL_TiposDDL> carregarFiltros()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Four passes, one per option.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "Por AWB";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "Por CPF/CNPJ";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "3";
                        t.descricao = "Por NOME";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "4";
                        t.descricao = "Por ENDEREÇO";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two options: 1 Por Modelo first, then 2 Por Marca.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposMarcaModelo()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes, one per option.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "Por Modelo";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "Por Marca";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three movement types with the codes E, F and S. F sits between ENTRADA and SAÍDA
        /// in the list order.
        /// </summary>
        public static List<CL_TiposDDL> carregaTiposMov()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Three passes; each creates one movement type.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "E";
                        t.descricao = "ENTRADA";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "F";
                        t.descricao = "A ENTRADA FÍSICO";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "S";
                        t.descricao = "SAÍDA";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        public static List<CL_TiposDDL> carregarStatusEntrega()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "E";
                        t.descricao = "ENTREGUE";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "S";
                        t.descricao = "EM ROTA";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "N";
                        t.descricao = "NÃO ENTREGUE";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "TODOS";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        public static List<CL_TiposDDL> carregaTiposEntrega()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                for (int i = 0; i < 5; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "ASSINATURA";
                        t.descricao = "ASSINATURA";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "BANCA";
                        t.descricao = "BANCA";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "ECOMMERCE";
                        t.descricao = "ECOMMERCE";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "VAREJO";
                        t.descricao = "VAREJO";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "TODOS";
                        t.descricao = "TODOS";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        public static List<CL_TiposDDL> carregaSituacaoEntrega()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Four passes, in the order S, P, E, N.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "S";
                        t.descricao = "EM ROTA";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "P";
                        t.descricao = "PENDENTE DE ENVIO APP";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "E";
                        t.descricao = "ENTREGUE";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "N";
                        t.descricao = "NÃO ENTREGUE";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds the same two entries as carregarTipoCredDeb, C and D with the same texts. The
        /// objects are built separately, so editing one list does not change the other.
        /// </summary>
        public static List<CL_TiposDDL> carregarTipoValor()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes, credit first and debit second.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "C";
                        t.descricao = "C - Crédito";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "D";
                        t.descricao = "D - Débito";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries with the codes R and P, each with a "letter - text" description;
        /// receivables come first.
        /// </summary>
        public static List<CL_TiposDDL> carregarTipoArquivo()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes, one per file type.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "R";
                        t.descricao = "R - Contas a Receber";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "P";
                        t.descricao = "P - Contas a Pagar";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries with the zero-padded codes 01 and 02, each text prefixed with its
        /// code.
        /// </summary>
        public static List<CL_TiposDDL> carregarSitTitulo()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Two passes; the entry with code 01 comes first.
                for (int i = 0; i < 2; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "01";
                        t.descricao = "01 - Título em poder da empresa";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "02";
                        t.descricao = "02 - Título em poder de terceiros";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds four entries: codes 0, 1 and 2 at matching indices, then 9 at index 3, so codes 3
        /// to 8 have no entry. The no-freight option is code 9 here, while carregartipofreteOS uses
        /// an empty codigo for it.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposFrete()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Four passes. Index 3 maps to code 9, the only place where index and code differ.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "0";
                        t.descricao = "0 - Por conta do EMITENTE";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "1 - Por conta do DESTINATÁRIO/REMETENTE";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "2 - Por conta de TERCEIROS";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "9";
                        t.descricao = "9 - Sem Frete";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds two entries, 0 and 1, each code equal to its index, with texts that start with
        /// the code.
        /// </summary>
        public static List<CL_TiposDDL> carregarRelatSugestao()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Written with <= 1 rather than < 2; both forms give two passes, i = 0 and i = 1.
                for (int i = 0; i <= 1; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "0";
                        t.descricao = "0 - Sugestão de compra";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "1 - Produtos sem Giro";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds three entries: CIF, FOB, and a third with an empty codigo and the text Sem Frete.
        /// carregarTiposFrete uses code 9 instead of an empty code for the no-freight case.
        /// </summary>
        public static List<CL_TiposDDL> carregartipofreteOS()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Three passes. The empty-codigo entry is created at i = 2 and so comes last.
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "CIF";
                        t.descricao = "Frete CIF por conta remetente";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "FOB";
                        t.descricao = "Frete FOB por conta destinatario";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "";
                        t.descricao = "Sem Frete";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds the options 0 to 5 and drops some of them depending on tipo. When tipo equals
        /// "NFCE" exactly (the == operator on strings is ordinal and case-sensitive), entries 0, 2,
        /// 3 and 5 are skipped and the result is [1, 4]. Any other value, including null or "nfce",
        /// returns all six in code order.
        /// </summary>
        public static List<CL_TiposDDL> carregarIndicadorPresenca(string tipo)
        {
            try
            {
                // The parameter already uses the name tipo, so the result list here is lista.
                List<CL_TiposDDL> lista = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Six passes, one per code 0 to 5, whatever tipo is. tipo only decides which of
                // the six objects are appended.
                for (int i = 0; i < 6; i++)
                {
                    // Reset to true at the start of every pass, so a skip decided for one index
                    // does not carry into the next. Without the reset, once i = 0 was skipped for
                    // NFCE, index 1 would be dropped too and the result would be empty.
                    bool adicionar = true;

                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "0";
                        t.descricao = "Não se aplica";

                        // The object for code 0 is already built when this test runs. For "NFCE"
                        // only the append is suppressed, and the object is discarded at the end of
                        // the pass.
                        if (tipo == "NFCE")
                            adicionar = false;
                    }

                    // Codes 1 and 4 have no tipo test, so they appear in the result for every
                    // value of tipo.
                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "1";
                        t.descricao = "Operação Presencial";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "2";
                        t.descricao = "Operação Não Presencial pela Internet";

                        // Same exclusion as code 0; with tipo "NFCE" the pass for i = 2 adds
                        // nothing.
                        if (tipo == "NFCE")
                            adicionar = false;
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "3";
                        t.descricao = "Operação Não Presencial Teleatendimento";

                        // Code 3 is dropped for "NFCE" in the same way.
                        if (tipo == "NFCE")
                            adicionar = false;
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "4";
                        t.descricao = "NFC-e em Operação com Entrega a Domicílio";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "5";
                        t.descricao = "Operação Não Presencial Outros";

                        // The last excluded code. For "NFCE" the passes for i = 0, 2, 3 and 5 all
                        // end with adicionar false.
                        if (tipo == "NFCE")
                            adicionar = false;
                    }

                    // Conditional append. With tipo "NFCE" only the passes for i = 1 and i = 4
                    // add, giving two entries; for any other tipo all six passes add.
                    if (adicionar)
                        lista.Add(t);
                }

                return lista;
            }
            catch (Exception ex)
            {
                // Logs as the other builders do and returns null, so a caller gets no list at all
                // on failure, whatever tipo was passed.
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds seven lost-sale reasons with the one-letter codes E, V, C, P, F, B and N. Each
        /// letter is unique within the list, but the letters are not in alphabetical order.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposVendaPerdida()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // Seven passes; each index creates one reason in the order written below.
                for (int i = 0; i < 7; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "E";
                        t.descricao = "Indisponivel no estoque";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "V";
                        t.descricao = "Valor superior ao concorrente";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "C";
                        t.descricao = "Comprou no concorrente";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "P";
                        t.descricao = "Comprou produto paralelo";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "F";
                        t.descricao = "Condição de pagamento";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "B";
                        t.descricao = "Cliente bloqueado para venda a prazo";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "N";
                        t.descricao = "Produto nao faz parte do nosso banco de dados";
                    }

                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds 33 entries with zero-padded two-digit codes in ascending order, in blocks: 01–09,
        /// 49, 50–56, 60–67, 70–75, then 98 and 99. Index and code drift apart after the first
        /// block: index 9 holds 49 and index 25 holds 70.
        /// </summary>
        public static List<CL_TiposDDL> carregarTiposSTPisCofins()
        {
            try
            {
                List<CL_TiposDDL> tipo = new List<CL_TiposDDL>();
                CL_TiposDDL t = null;

                // The bound of 33 is 9 + 1 + 7 + 8 + 6 + 2. Adding a code means raising the bound
                // and adding a matching if for the new index.
                for (int i = 0; i < 33; i++)
                {
                    if (i == 0)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "01";
                        t.descricao = "01 - Operação Tributável com Alíquota Básica";
                    }

                    if (i == 1)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "02";
                        t.descricao = "02 - operação Tributável com Alíquota Diferenciada";
                    }

                    if (i == 2)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "03";
                        t.descricao = "03 - Operação Tributável com Alíquota por Unidade de Medida de Produto";
                    }

                    if (i == 3)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "04";
                        t.descricao = "04 - Operação Tributável monofásica - Revenda a Alíquota Zero";
                    }

                    if (i == 4)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "05";
                        t.descricao = "05 - Operação Tributável por Substituição Tributária";
                    }

                    if (i == 5)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "06";
                        t.descricao = "06 - Operação Tributável a Alíquota Zero";
                    }

                    if (i == 6)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "07";
                        t.descricao = "07 - Operação Isenta da Contribuição";
                    }

                    if (i == 7)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "08";
                        t.descricao = "08 - Operação sem Incidência da Contribuição";
                    }

                    if (i == 8)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "09";
                        t.descricao = "09 - Operação com Suspensão da Contribuição";
                    }

                    // The code jumps from 09 to 49, so codes 10 to 48 have no entry.
                    if (i == 9)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "49";
                        t.descricao = "49 - Outras Operações de Saída";
                    }

                    if (i == 10)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "50";
                        t.descricao = "50 - Operação com Direito a Crédito - Vinvulada Exclusivamente a Receita Tributada no Mercado Interno";
                    }

                    if (i == 11)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "51";
                        t.descricao = "51 - Operação com Direito a Crédito - Vinvulada Exclusivamente a Receita Não Tributada no Mercado Interno";
                    }

                    if (i == 12)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "52";
                        t.descricao = "52 - Operação com Direito a Crédito - Vinculada Exclusivamente a Receita de Exportação";
                    }

                    if (i == 13)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "53";
                        t.descricao = "53 - Operação com Direito a Crédito - Vinculada a Receitas Triutadas e Não Tributadas no Mercado Interno ";
                    }

                    if (i == 14)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "54";
                        t.descricao = "54 - Operação com Direito a Crédito - Vinculada a Receitas Tributadas no Mercado Interno e de Exportação";
                    }

                    if (i == 15)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "55";
                        t.descricao = "55 - Operação com Direito a Crédito - Vinculada a Receitas Não Tributadas no Mercado Interno e de Exportação";
                    }

                    if (i == 16)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "56";
                        t.descricao = "56 - Operação com Direito a Crédito - Vinculada a Receitas Tributadas e Não Tributadas no Mercado interno e Exportação";
                    }

                    // Start of the 60–67 block, at index 17; indices 17 to 24 hold codes 60 to 67.
                    if (i == 17)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "60";
                        t.descricao = "60 - Crédito Presumido - Operação de Aquisição Vinculada Exclusivamente a Receita Tributada no Mercado Interno";
                    }

                    if (i == 18)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "61";
                        t.descricao = "61 - Crédito Presumido - Operação de Aquisição Vinculada Exclusivamente a Receita Não Tributada no Mercado Interno";
                    }

                    if (i == 19)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "62";
                        t.descricao = "62 - Crédito Presumido - Operação de Aquisição Vinculada Exclusivamente a Receita de Exportação";
                    }

                    if (i == 20)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "63";
                        t.descricao = "63 - Crédito Presumido - Operação de Aquisição Vinculada a Receitas Tributadas e Não Tributadas no Mercado Interno";
                    }

                    if (i == 21)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "64";
                        t.descricao = "64 - Crédito Presumido - Operação de Aquisição Vinculada a Receitas Tributadas no Mercado Interno e de Exportação";
                    }

                    if (i == 22)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "65";
                        t.descricao = "65 - Crédito Presumido - Operação de Aquisição Vinculada a Receitas Não Tributadas no Mercado Interno e de Exportação";
                    }

                    if (i == 23)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "66";
                        t.descricao = "66 - Crédito Presumido - Operação de Aquisição Vinculada a Receitas Tributadas e Não Tributadas no Mercado Interno e de Exportação";
                    }

                    if (i == 24)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "67";
                        t.descricao = "67 - Crédito Presumido - Outras Operações";
                    }

                    // Start of the 70–75 block, at index 25; indices 25 to 30 hold codes 70 to 75.
                    if (i == 25)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "70";
                        t.descricao = "70 - Operação de Aquisição Sem Direito a Crédito";
                    }

                    if (i == 26)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "71";
                        t.descricao = "71 - Operação de Aquisição com Isenção";
                    }

                    if (i == 27)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "72";
                        t.descricao = "72 - Operação de Aquisição com Suspensão";
                    }

                    if (i == 28)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "73";
                        t.descricao = "73 - Operação de Aquisição a Alíquota Zero";
                    }

                    if (i == 29)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "74";
                        t.descricao = "74 - Operação de Aquisição sem Incidência da Contribuição";
                    }

                    if (i == 30)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "75";
                        t.descricao = "75 - Operação de Aquisição por Substituição Tributária";
                    }

                    // The code jumps from 75 to 98; the last two entries, 98 and 99, close the
                    // list at indices 31 and 32.
                    if (i == 31)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "98";
                        t.descricao = "98 - Outras Operações de Entrada";
                    }

                    if (i == 32)
                    {
                        t = new CL_TiposDDL();
                        t.codigo = "99";
                        t.descricao = "99 - Outras Operações";
                    }

                    // Appended after all 33 tests, once per pass, giving the codes in ascending
                    // order.
                    tipo.Add(t);
                }

                return tipo;
            }
            catch (Exception ex)
            {
                // Same failure handling as every other builder: the exception text is logged and
                // null is returned, never a list cut short.
                CL_Funcoes.gravaErro(ex.ToString());
                return null;
            }
        }
        #endregion
    }
}
