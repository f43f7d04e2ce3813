/*
 * Turns one row of a PostgreSQL query result, read through an Npgsql data reader, into an order
 * object and checks its transport fields. The reader constructor first builds four nested objects
 * from the same row. It then copies every column into a matching property, putting 0, an empty
 * string or the minimum DateTime in place of database nulls. Last, it derives a balance and two
 * display names. The parameterless constructor leaves every property at its default. validaTransp
 * runs its checks in a fixed order and returns the first failure message, or "OK".
 */
namespace CLASSE
{ 
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Npgsql;
    using System.Collections.Generic;

    /// <summary>
    /// A mutable data holder. Only the reader constructor fills most properties. Many others, such
    /// as the commission, debit and credit totals, are never set in this class, so they keep their
    /// defaults unless a caller assigns them.
    /// </summary>
    public class CL_Pedido
    {
        /// <summary>
        /// Needs a reader already on a current row, because every value is looked up by column name
        /// on that row. The query must select every column named here, including p_ccondi. If one
        /// is missing, the name lookup throws and no object is returned. Each column is read once;
        /// there is no loop, so a new reader layout means editing the matching line here.
        /// </summary>
        public CL_Pedido(NpgsqlDataReader dr)
        {
            // The four nested objects are built before any column is copied. They receive the same
            // reader, so they read the same current row. The closing lines take condic.c_nome and
            // status.s_nome from them, so those objects must exist by then.
            vendedor = new CL_Convenio(dr);
            condic = new CL_Condic(dr);
            complend = new CL_Partcomplende(dr);
            status = new CL_Status(dr);

            p_cod = dr["p_cod"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_cod"]);
            p_codcli = dr["p_codcli"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_codcli"]);

            // A null date becomes the result of parsing "01/01/0001" with the current culture. Day
            // and month are both 01, so day-first and month-first cultures both give
            // DateTime.MinValue. Callers can test for that value to find a missing date.
            p_data = dr["p_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_data"]);
            p_total = dr["p_total"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_total"]);
            // p_nota is declared long, but the value goes through Convert.ToInt32 and is then
            // widened. A stored number above the int range therefore throws here rather than
            // fitting into the long.
            p_nota = dr["p_nota"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_nota"]);
            p_serie = dr["p_serie"] is System.DBNull ? "" : dr["p_serie"].ToString().Trim();
            // Date-like columns kept as strings go through the value's ToString(), which uses the
            // current culture. Removing "00:00:00" and trimming drops a midnight time. For
            // example, "dd/MM/yyyy 00:00:00" becomes "dd/MM/yyyy", while a value with a
            // non-midnight time such as 14:30:00 keeps its time part.
            p_emissao = dr["p_emissao"] is System.DBNull ? "" : dr["p_emissao"].ToString().Replace("00:00:00", "").Trim();
            p_vend = dr["p_vend"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_vend"]);
            p_vend2 = dr["p_vend2"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_vend2"]);
            p_vend3 = dr["p_vend3"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_vend3"]);
            p_vend4 = dr["p_vend4"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_vend4"]);

            // The database column is p_ccondi, not p_condic. Renaming either side means changing
            // this string.
            p_condic = dr["p_ccondi"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_ccondi"]);
            p_encer = dr["p_encer"] is System.DBNull ? "" : dr["p_encer"].ToString().Replace("00:00:00", "").Trim();
            p_dalbetor = dr["p_dalbetor"] is System.DBNull ? "" : dr["p_dalbetor"].ToString().Trim();
            // Unlike the other date-like strings nearby, p_dtfat is only trimmed, so a midnight
            // time part stays in the text.
            p_dtfat = dr["p_dtfat"] is System.DBNull ? "" : dr["p_dtfat"].ToString().Trim();
            p_codtrans = dr["p_codtrans"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_codtrans"]);
            p_transp = dr["p_transp"] is System.DBNull ? "" : dr["p_transp"].ToString().Trim();
            // p_idumov and p_idtray are the only values converted with Convert.ToInt64, so they
            // accept numbers beyond the int range.
            p_idumov = dr["p_idumov"] is System.DBNull ? 0 : Convert.ToInt64(dr["p_idumov"]);
            p_assina = dr["p_assina"] is System.DBNull ? "" : dr["p_assina"].ToString().Trim();
            // Twenty-four repeated groups follow, each with a term as int, a due date as text with
            // any midnight time removed, and an amount as double. Any slot whose column is null
            // becomes 0, "" and 0.0. So an unused slot is only recognisable by those defaults.
            p_pz1 = dr["p_pz1"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz1"]);
            p_dt1 = dr["p_dt1"] is System.DBNull ? "" : dr["p_dt1"].ToString().Replace("00:00:00", "").Trim();
            p_vlr1 = dr["p_vlr1"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr1"]);
            p_pz2 = dr["p_pz2"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz2"]);
            p_dt2 = dr["p_dt2"] is System.DBNull ? "" : dr["p_dt2"].ToString().Replace("00:00:00", "").Trim();
            p_vlr2 = dr["p_vlr2"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr2"]);
            p_pz3 = dr["p_pz3"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz3"]);
            p_dt3 = dr["p_dt3"] is System.DBNull ? "" : dr["p_dt3"].ToString().Replace("00:00:00", "").Trim();
            p_vlr3 = dr["p_vlr3"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr3"]);
            p_pz4 = dr["p_pz4"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz4"]);
            p_dt4 = dr["p_dt4"] is System.DBNull ? "" : dr["p_dt4"].ToString().Replace("00:00:00", "").Trim();
            p_vlr4 = dr["p_vlr4"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr4"]);
            p_pz5 = dr["p_pz5"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz5"]);
            p_dt5 = dr["p_dt5"] is System.DBNull ? "" : dr["p_dt5"].ToString().Replace("00:00:00", "").Trim();
            p_vlr5 = dr["p_vlr5"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr5"]);
            p_pz6 = dr["p_pz6"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz6"]);
            p_dt6 = dr["p_dt6"] is System.DBNull ? "" : dr["p_dt6"].ToString().Replace("00:00:00", "").Trim();
            p_vlr6 = dr["p_vlr6"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr6"]);
            p_pz7 = dr["p_pz7"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz7"]);
            p_dt7 = dr["p_dt7"] is System.DBNull ? "" : dr["p_dt7"].ToString().Replace("00:00:00", "").Trim();
            p_vlr7 = dr["p_vlr7"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr7"]);
            p_pz8 = dr["p_pz8"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz8"]);
            p_dt8 = dr["p_dt8"] is System.DBNull ? "" : dr["p_dt8"].ToString().Replace("00:00:00", "").Trim();
            p_vlr8 = dr["p_vlr8"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr8"]);
            p_pz9 = dr["p_pz9"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz9"]);
            p_dt9 = dr["p_dt9"] is System.DBNull ? "" : dr["p_dt9"].ToString().Replace("00:00:00", "").Trim();
            p_vlr9 = dr["p_vlr9"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr9"]);
            p_pz10 = dr["p_pz10"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz10"]);
            p_dt10 = dr["p_dt10"] is System.DBNull ? "" : dr["p_dt10"].ToString().Replace("00:00:00", "").Trim();
            p_vlr10 = dr["p_vlr10"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr10"]);
            p_pz11 = dr["p_pz11"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz11"]);
            p_dt11 = dr["p_dt11"] is System.DBNull ? "" : dr["p_dt11"].ToString().Replace("00:00:00", "").Trim();
            p_vlr11 = dr["p_vlr11"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr11"]);
            p_pz12 = dr["p_pz12"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz12"]);
            p_dt12 = dr["p_dt12"] is System.DBNull ? "" : dr["p_dt12"].ToString().Replace("00:00:00", "").Trim();
            p_vlr12 = dr["p_vlr12"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr12"]);
            p_pz13 = dr["p_pz13"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz13"]);
            p_dt13 = dr["p_dt13"] is System.DBNull ? "" : dr["p_dt13"].ToString().Replace("00:00:00", "").Trim();
            p_vlr13 = dr["p_vlr13"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr13"]);
            p_pz14 = dr["p_pz14"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz14"]);
            p_dt14 = dr["p_dt14"] is System.DBNull ? "" : dr["p_dt14"].ToString().Replace("00:00:00", "").Trim();
            p_vlr14 = dr["p_vlr14"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr14"]);
            p_pz15 = dr["p_pz15"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz15"]);
            p_dt15 = dr["p_dt15"] is System.DBNull ? "" : dr["p_dt15"].ToString().Replace("00:00:00", "").Trim();
            p_vlr15 = dr["p_vlr15"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr15"]);
            p_pz16 = dr["p_pz16"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz16"]);
            p_dt16 = dr["p_dt16"] is System.DBNull ? "" : dr["p_dt16"].ToString().Replace("00:00:00", "").Trim();
            p_vlr16 = dr["p_vlr16"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr16"]);
            p_pz17 = dr["p_pz17"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz17"]);
            p_dt17 = dr["p_dt17"] is System.DBNull ? "" : dr["p_dt17"].ToString().Replace("00:00:00", "").Trim();
            p_vlr17 = dr["p_vlr17"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr17"]);
            p_pz18 = dr["p_pz18"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz18"]);
            p_dt18 = dr["p_dt18"] is System.DBNull ? "" : dr["p_dt18"].ToString().Replace("00:00:00", "").Trim();
            p_vlr18 = dr["p_vlr18"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr18"]);
            p_pz19 = dr["p_pz19"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz19"]);
            p_dt19 = dr["p_dt19"] is System.DBNull ? "" : dr["p_dt19"].ToString().Replace("00:00:00", "").Trim();
            p_vlr19 = dr["p_vlr19"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr19"]);
            p_pz20 = dr["p_pz20"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz20"]);
            p_dt20 = dr["p_dt20"] is System.DBNull ? "" : dr["p_dt20"].ToString().Replace("00:00:00", "").Trim();
            p_vlr20 = dr["p_vlr20"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr20"]);
            p_pz21 = dr["p_pz21"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz21"]);
            p_dt21 = dr["p_dt21"] is System.DBNull ? "" : dr["p_dt21"].ToString().Replace("00:00:00", "").Trim();
            p_vlr21 = dr["p_vlr21"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr21"]);
            p_pz22 = dr["p_pz22"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz22"]);
            p_dt22 = dr["p_dt22"] is System.DBNull ? "" : dr["p_dt22"].ToString().Replace("00:00:00", "").Trim();
            p_vlr22 = dr["p_vlr22"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr22"]);
            p_pz23 = dr["p_pz23"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz23"]);
            p_dt23 = dr["p_dt23"] is System.DBNull ? "" : dr["p_dt23"].ToString().Replace("00:00:00", "").Trim();
            p_vlr23 = dr["p_vlr23"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr23"]);
            p_pz24 = dr["p_pz24"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pz24"]);
            p_dt24 = dr["p_dt24"] is System.DBNull ? "" : dr["p_dt24"].ToString().Replace("00:00:00", "").Trim();
            p_vlr24 = dr["p_vlr24"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlr24"]);

            p_trcida = dr["p_trcida"] is System.DBNull ? "" : dr["p_trcida"].ToString().Trim();
            p_placa1 = dr["p_placa1"] is System.DBNull ? "" : dr["p_placa1"].ToString().Trim();

            p_obs1 = dr["p_obs1"] is System.DBNull ? "" : dr["p_obs1"].ToString().Trim();
            p_obs2 = dr["p_obs2"] is System.DBNull ? "" : dr["p_obs2"].ToString().Trim();
            p_obs3 = dr["p_obs3"] is System.DBNull ? "" : dr["p_obs3"].ToString().Trim();
            p_obs4 = dr["p_obs4"] is System.DBNull ? "" : dr["p_obs4"].ToString().Trim();
            p_obs5 = dr["p_obs5"] is System.DBNull ? "" : dr["p_obs5"].ToString().Trim();

            // The value is trimmed, stripped of "00:00:00" and trimmed again. The result is the
            // same as p_emissao's single trim; the first trim has no extra effect.
            p_dtsai = dr["p_dtsai"] is System.DBNull ? "" : dr["p_dtsai"].ToString().Trim().Replace("00:00:00", "").Trim();
            p_hora = dr["p_hora"] is System.DBNull ? "" : dr["p_hora"].ToString().Trim();

            p_dtinst = dr["p_dtinst"] is System.DBNull ? "" : dr["p_dtinst"].ToString().Trim().Replace("00:00:00", "").Trim();
            // Besides the midnight time, this also removes the text "01/01/0001". A stored minimum
            // date then shows as an empty string, but only when the current culture prints that
            // date in that form. Other formats leave it visible.
            p_dtentr = dr["p_dtentr"] is System.DBNull ? "" : dr["p_dtentr"].ToString().Trim().Replace("01/01/0001", "").Replace("00:00:00", "").Trim();
            p_desesp = dr["p_desesp"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_desesp"]);
            p_voltag = dr["p_voltag"] is System.DBNull ? "" : dr["p_voltag"].ToString().Trim();
            p_frete = dr["p_frete"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_frete"]);
            p_tpfret = dr["p_tpfret"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_tpfret"]);
            p_espec = dr["p_espec"] is System.DBNull ? "" : dr["p_espec"].ToString().Trim();
            p_qtdvol = dr["p_qtdvol"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_qtdvol"]);
            p_marca = dr["p_marca"] is System.DBNull ? "" : dr["p_marca"].ToString().Trim();
            p_peso = dr["p_peso"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_peso"]);
            p_pesolq = dr["p_pesolq"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_pesolq"]);

            p_vdigit = dr["p_vdigit"] is System.DBNull ? "" : dr["p_vdigit"].ToString().Trim();

            p_lin1 = dr["p_lin1"] is System.DBNull ? "" : dr["p_lin1"].ToString().Trim();
            p_lin2 = dr["p_lin2"] is System.DBNull ? "" : dr["p_lin2"].ToString().Trim();
            p_lin3 = dr["p_lin3"] is System.DBNull ? "" : dr["p_lin3"].ToString().Trim();
            p_lin4 = dr["p_lin4"] is System.DBNull ? "" : dr["p_lin4"].ToString().Trim();
            p_lin5 = dr["p_lin5"] is System.DBNull ? "" : dr["p_lin5"].ToString().Trim();
            p_lin6 = dr["p_lin6"] is System.DBNull ? "" : dr["p_lin6"].ToString().Trim();
            p_lin7 = dr["p_lin7"] is System.DBNull ? "" : dr["p_lin7"].ToString().Trim();
            p_lin8 = dr["p_lin8"] is System.DBNull ? "" : dr["p_lin8"].ToString().Trim();
            p_lin9 = dr["p_lin9"] is System.DBNull ? "" : dr["p_lin9"].ToString().Trim();
            p_lin10 = dr["p_lin10"] is System.DBNull ? "" : dr["p_lin10"].ToString().Trim();
            p_lin11 = dr["p_lin11"] is System.DBNull ? "" : dr["p_lin11"].ToString().Trim();
            p_lin12 = dr["p_lin12"] is System.DBNull ? "" : dr["p_lin12"].ToString().Trim();
            p_lin13 = dr["p_lin13"] is System.DBNull ? "" : dr["p_lin13"].ToString().Trim();

            p_entrad = dr["p_entrad"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_entrad"]);
            p_bloqfi = dr["p_bloqfi"] is System.DBNull ? "" : dr["p_bloqfi"].ToString().Trim();
            p_desace = dr["p_desace"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_desace"]);
            p_cobfre = dr["p_cobfre"] is System.DBNull ? "" : dr["p_cobfre"].ToString().Trim();
            p_clinom = dr["p_clinom"] is System.DBNull ? "" : dr["p_clinom"].ToString().Trim();
            p_fone = dr["p_fone"] is System.DBNull ? "" : dr["p_fone"].ToString().Trim();
            p_cliend = dr["p_cliend"] is System.DBNull ? "" : dr["p_cliend"].ToString().Trim();
            p_clicid = dr["p_clicid"] is System.DBNull ? "" : dr["p_clicid"].ToString().Trim();
            p_clicpf = dr["p_clicpf"] is System.DBNull ? "" : dr["p_clicpf"].ToString().Trim();
            p_trauf = dr["p_trauf"] is System.DBNull ? "" : dr["p_trauf"].ToString().Trim();
            p_ufveic = dr["p_ufveic"] is System.DBNull ? "" : dr["p_ufveic"].ToString().Trim();
            p_redesp = dr["p_redesp"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_redesp"]);
            p_codend = dr["p_codend"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_codend"]);
            p_obped1 = dr["p_obped1"] is System.DBNull ? "" : dr["p_obped1"].ToString().Trim();
            p_obped2 = dr["p_obped2"] is System.DBNull ? "" : dr["p_obped2"].ToString().Trim();
            p_obsfn1 = dr["p_obsfn1"] is System.DBNull ? "" : dr["p_obsfn1"].ToString().Trim();
            p_obsfn2 = dr["p_obsfn2"] is System.DBNull ? "" : dr["p_obsfn2"].ToString().Trim();
            p_dref = dr["p_dref"] is System.DBNull ? "" : dr["p_dref"].ToString().Trim();
            p_obssis = dr["p_obssis"] is System.DBNull ? "" : dr["p_obssis"].ToString().Trim();
            p_delivery = dr["p_delivery"] is System.DBNull ? "" : dr["p_delivery"].ToString().Trim();
            p_iest = dr["p_iest"] is System.DBNull ? "" : dr["p_iest"].ToString().Trim();
            p_seguro = dr["p_seguro"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_seguro"]);
            p_indpre = dr["p_indpre"] is System.DBNull ? "" : dr["p_indpre"].ToString().Trim();
            p_status = dr["p_status"] is System.DBNull ? "" : dr["p_status"].ToString().Trim();
            p_rota = dr["p_rota"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_rota"]);
            p_codmot = dr["p_codmot"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_codmot"]);
            p_placa2 = dr["p_placa2"] is System.DBNull ? "" : dr["p_placa2"].ToString().Trim();
            p_placa3 = dr["p_placa3"] is System.DBNull ? "" : dr["p_placa3"].ToString().Trim();
            p_rntc = dr["p_rntc"] is System.DBNull ? "" : dr["p_rntc"].ToString().Trim();
            p_operacao = dr["p_operacao"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_operacao"]);
            p_acres1 = dr["p_acres1"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_acres1"]);
            p_acres2 = dr["p_acres2"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_acres2"]);
            p_acres3 = dr["p_acres3"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_acres3"]);
            p_acres4 = dr["p_acres4"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_acres4"]);
            p_desc1 = dr["p_desc1"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_desc1"]);
            p_desc2 = dr["p_desc2"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_desc2"]);
            p_desc3 = dr["p_desc3"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_desc3"]);
            p_desc4 = dr["p_desc4"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_desc4"]);
            // From here on, several text columns are read with ToString() and no DBNull test.
            // DBNull.Value.ToString() returns an empty string, so a null column still gives "",
            // the same as the guarded lines. A non-null value is trimmed like the others.
            p_nomeop = dr["p_nomeop"].ToString().Trim();
            p_freteop = dr["p_freteop"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_freteop"]);
            p_vlrop = dr["p_vlrop"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_vlrop"]);
            p_mesa = dr["p_mesa"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_mesa"]);
            p_comanda = dr["p_comanda"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_comanda"]);
            p_idstatus = dr["p_idstatus"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_idstatus"]);
            p_cupom = dr["p_cupom"].ToString().Trim();
            p_deposito = dr["p_deposito"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_deposito"]);
            p_filial = dr["p_filial"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_filial"]);
            p_pedfil = dr["p_pedfil"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pedfil"]);
            p_notafil = dr["p_notafil"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_notafil"]);
            p_royalty = dr["p_royalty"] is System.DBNull ? 0 : Convert.ToDouble(dr["p_royalty"]);
            p_forhomol = dr["p_forhomol"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_forhomol"]);
            // Uses the same "01/01/0001" fallback as p_data, so a null gives DateTime.MinValue.
            p_dtnotafil = dr["p_dtnotafil"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_dtnotafil"]);
            p_precofil = dr["p_precofil"].ToString().Trim();

            p_formapgto = dr["p_formapgto"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_formapgto"]);
            p_statnf = dr["p_statnf"].ToString().Trim();
            p_moddoc = dr["p_moddoc"].ToString().Trim();
            p_nferef = dr["p_nferef"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_nferef"]);
            p_app = dr["p_app"].ToString().Trim();
            p_serref = dr["p_serref"].ToString().Trim();
            p_idtray = dr["p_idtray"] is System.DBNull ? 0 : Convert.ToInt64(dr["p_idtray"]);

            p_dtenv = dr["p_dtenv"].ToString().Trim();
            p_codenv = dr["p_codenv"].ToString().Trim();
            p_qrcode = dr["p_qrcode"].ToString().Trim();
            p_qrcodeurl = dr["p_qrcodeurl"].ToString().Trim();
            p_txid = dr["p_txid"].ToString().Trim();
            // A null value falls back to DateTime.MinValue the same way. A non-null value goes
            // through Convert.ToDateTime, which returns a DateTime unchanged.
            p_pixexp = dr["p_pixexp"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_pixexp"]);
            p_pixpgto = dr["p_pixpgto"].ToString().Trim();

            p_lacre = dr["p_lacre"].ToString().Trim();
            p_obra = dr["p_obra"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_obra"]);
            p_pedint = dr["p_pedint"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_pedint"]);
            p_bonif = dr["p_bonif"].ToString().Trim();
            p_promo = dr["p_promo"].ToString().Trim();
            p_showroom = dr["p_showroom"].ToString().Trim();
            p_idplug = dr["p_idplug"].ToString().Trim();

            p_chavenf = dr["p_chavenf"].ToString().Trim();
            p_idcanal = dr["p_idcanal"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_idcanal"]);

            // The balance is derived, not read from a column, so it must come after p_total and
            // p_deposito are assigned. With a total of 250.0 and a deposit of 100.0 it is 150.0.
            // If both columns are null it is 0.0. Changing either property later does not update
            // this value.
            p_saldo = p_total - p_deposito;

            // These copy name fields from the nested objects built at the top of the constructor.
            // They read whatever those constructors set, so a change to the nested classes shows
            // up here.
            p_nomeCondic = condic.c_nome;
            p_nomestatus = status.s_nome;

        }

        //add novo pedido
        public CL_Pedido() { }

        /// <summary>
        /// Reader-built objects hold 0 here for a null column. Objects from the parameterless
        /// constructor also hold 0 until a caller sets it.
        /// </summary>
        public int p_cod { get; set; }
        public int p_codcli { get; set; }
        /// <summary>
        /// Set to DateTime.MinValue when the column is null. A check for that value separates a
        /// missing date from a real one.
        /// </summary>
        public System.DateTime p_data { get; set; }
        public double p_total { get; set; }
        public long p_nota { get; set; }
        public string p_serie { get; set; }
        public string p_emissao { get; set; }
        public int p_vend { get; set; }
        public int p_vend2 { get; set; }
        public int p_vend3 { get; set; }
        public int p_vend4 { get; set; }

        public int p_condic { get; set; }
        public string p_encer { get; set; }
        public string p_dalbetor { get; set; }
        /// <summary>
        /// Neither constructor assigns this. It stays DateTime.MinValue, its default, unless a
        /// caller sets it.
        /// </summary>
        public System.DateTime p_movdig { get; set; }
        public string p_dtfat { get; set; }
        public int p_codtrans { get; set; }

        /// <summary>
        /// Neither constructor creates this list, so it is null until assigned. Code that iterates
        /// it must assign it first or check for null.
        /// </summary>
        public List<CL_PedidoPgto> formaPgtos { get; set; }

        public string p_transp { get; set; }
        public long p_idumov { get; set; }
        /// <summary>
        /// Not filled by the reader constructor. Only the numbered p_desc1 to p_desc4 properties
        /// are read from the row.
        /// </summary>
        public double p_desc { get; set; }
        public string p_assina { get; set; }
        /// <summary>
        /// Numbered installment slots paired by suffix: a term count, a due date kept as display
        /// text and an amount. The reader constructor fills all 24 slots from same-numbered
        /// columns, so every suffix needs its three columns in the query.
        /// </summary>
        public int p_pz1 { get; set; }
        public string p_dt1 { get; set; }
        public double p_vlr1 { get; set; }
        public int p_pz2 { get; set; }
        public string p_dt2 { get; set; }
        public double p_vlr2 { get; set; }
        public int p_pz3 { get; set; }
        public string p_dt3 { get; set; }
        public double p_vlr3 { get; set; }
        public int p_pz4 { get; set; }
        public string p_dt4 { get; set; }
        public double p_vlr4 { get; set; }
        public int p_pz5 { get; set; }
        public string p_dt5 { get; set; }
        public double p_vlr5 { get; set; }
        public int p_pz6 { get; set; }
        public string p_dt6 { get; set; }
        public double p_vlr6 { get; set; }
        public int p_pz7 { get; set; }
        public string p_dt7 { get; set; }
        public double p_vlr7 { get; set; }
        public int p_pz8 { get; set; }
        public string p_dt8 { get; set; }
        public double p_vlr8 { get; set; }
        public int p_pz9 { get; set; }
        public string p_dt9 { get; set; }
        public double p_vlr9 { get; set; }
        public int p_pz10 { get; set; }
        public string p_dt10 { get; set; }
        public double p_vlr10 { get; set; }
        public int p_pz11 { get; set; }
        public string p_dt11 { get; set; }
        public double p_vlr11 { get; set; }
        public int p_pz12 { get; set; }
        public string p_dt12 { get; set; }
        public double p_vlr12 { get; set; }
        public int p_pz13 { get; set; }
        public string p_dt13 { get; set; }
        public double p_vlr13 { get; set; }
        public int p_pz14 { get; set; }
        public string p_dt14 { get; set; }
        public double p_vlr14 { get; set; }
        public int p_pz15 { get; set; }
        public string p_dt15 { get; set; }
        public double p_vlr15 { get; set; }
        public int p_pz16 { get; set; }
        public string p_dt16 { get; set; }
        public double p_vlr16 { get; set; }
        public int p_pz17 { get; set; }
        public string p_dt17 { get; set; }
        public double p_vlr17 { get; set; }
        public int p_pz18 { get; set; }
        public string p_dt18 { get; set; }
        public double p_vlr18 { get; set; }
        public int p_pz19 { get; set; }
        public string p_dt19 { get; set; }
        public double p_vlr19 { get; set; }
        public int p_pz20 { get; set; }
        public string p_dt20 { get; set; }
        public double p_vlr20 { get; set; }
        public string p_dt21 { get; set; }
        public int p_pz21 { get; set; }
        public double p_vlr21 { get; set; }
        public int p_pz22 { get; set; }
        public string p_dt22 { get; set; }
        public double p_vlr22 { get; set; }
        public int p_pz23 { get; set; }
        public string p_dt23 { get; set; }
        public double p_vlr23 { get; set; }
        public int p_pz24 { get; set; }
        public string p_dt24 { get; set; }
        public double p_vlr24 { get; set; }
        /// <summary>
        /// Thirteen free-text lines, each trimmed on load and set to "" when the column is null.
        /// </summary>
        public string p_lin1 { get; set; }
        public string p_lin2 { get; set; }
        public string p_lin3 { get; set; }
        public string p_lin4 { get; set; }
        public string p_lin5 { get; set; }
        public string p_lin6 { get; set; }
        public string p_lin7 { get; set; }
        public string p_lin8 { get; set; }
        public string p_lin9 { get; set; }
        public string p_lin10 { get; set; }
        public string p_lin11 { get; set; }
        public string p_lin12 { get; set; }
        public string p_lin13 { get; set; }
        public string p_obs1 { get; set; }
        public string p_obs2 { get; set; }
        public string p_obs3 { get; set; }
        public string p_obs4 { get; set; }
        public string p_obs5 { get; set; }
        public string p_dtsai { get; set; }
        public string p_hora { get; set; }

        public string p_placa1 { get; set; }
        public double p_frete { get; set; }
        public int p_tpfret { get; set; }
        public double p_qtdvol { get; set; }
        public string p_marca { get; set; }
        public double p_peso { get; set; }
        public string p_trauf { get; set; }
        public string p_ufveic { get; set; }
        public int p_redesp { get; set; }
        public string p_voltag { get; set; }
        public string p_espec { get; set; }
        public string p_vdigit { get; set; }
        public double p_entrad { get; set; }
        public string p_bloqfi { get; set; }
        public double p_desace { get; set; }
        public string p_cobfre { get; set; }
        public string p_clinom { get; set; }
        public string p_cliend { get; set; }
        public string p_clicid { get; set; }
        public string p_clicpf { get; set; }
        public int p_codend { get; set; }
        public string p_obped1 { get; set; }
        public string p_obped2 { get; set; }
        public string p_obsfn1 { get; set; }
        public string p_obsfn2 { get; set; }
        public string p_dref { get; set; }
        public string p_obssis { get; set; }
        public string p_iest { get; set; }

        public double p_seguro { get; set; }
        public string p_indpre { get; set; }
        public double p_pesolq { get; set; }
        public string p_trcida { get; set; }
        public double p_desesp { get; set; }

        /// <summary>
        /// p_nome, p_cliest, p_clifone and several later properties such as p_nomeVend, p_nomemot,
        /// p_cliemail and p_nomefil are never assigned in this class. They stay null until a caller
        /// fills them.
        /// </summary>
        public string p_nome { get; set; }

        public string p_nomeCondic { get; set; }
        public string p_cliest { get; set; }

        public string p_clifone { get; set; }
        public string p_nomeVend { get; set; }
        /// <summary>
        /// p_bxdupl, p_debito, p_credito, p_comis and p_totcomis are not read from the row.
        /// Reader-built objects leave them at DateTime.MinValue and 0 unless set afterwards.
        /// </summary>
        public System.DateTime p_bxdupl { get; set; }
        public double p_debito { get; set; }
        public double p_credito { get; set; }
        public double p_saldo { get; set; }
        public double p_comis { get; set; }
        public string p_status { get; set; }
        public double p_totcomis { get; set; }
        public string p_dtinst { get; set; }

        /// <summary>
        /// particip is never assigned by either constructor, unlike vendedor, condic and complend.
        /// The reader constructor builds those three, along with status, from the current row.
        /// </summary>
        public CL_Particip particip { get; set; }
        public CL_Convenio vendedor { get; set; }
        public CL_Condic condic { get; set; }

        public CL_Partcomplende complend { get; set; }
        /// <summary>
        /// Not filled by either constructor, so it stays null until a caller assigns a list.
        /// </summary>
        public List<CL_Pedidos> pedidos { get; set; }

        public string p_dtentr { get; set; }
        public int p_rota { get; set; }
        public int p_codmot { get; set; }
        public string p_placa2 { get; set; }
        public string p_nomemot { get; set; }

        public double p_cubagem { get; set; }
        public int p_operacao { get; set; }
        public double p_acres1 { get; set; }
        public double p_acres2 { get; set; }
        public double p_acres3 { get; set; }
        public double p_acres4 { get; set; }
        public double p_desc1 { get; set; }
        public double p_desc2 { get; set; }
        public double p_desc3 { get; set; }
        public double p_desc4 { get; set; }
        public string p_nomeop { get; set; }
        public double p_freteop { get; set; }
        public int p_comanda { get; set; }
        public int p_mesa { get; set; }
        public double p_vlrop { get; set; }
        public string p_delivery { get; set; }
        public string p_emitenota { get; set; }
        public string p_cliemail { get; set; }

        public int p_idstatus { get; set; }
        public string p_nomestatus { get; set; }

        /// <summary>
        /// Built from the same reader row at the start of the reader constructor. Its s_nome is
        /// copied into p_nomestatus.
        /// </summary>
        public CL_Status status { get; set; }
        /// <summary>
        /// Not read from the row, so it is false unless a caller sets it.
        /// </summary>
        public bool p_faturar { get; set; }
        public string p_cupom { get; set; }
        public double p_deposito { get; set; }
        public int p_filial { get; set; }
        public int p_pedfil { get; set; }
        public int p_notafil { get; set; }
        public int p_codfil { get; set; }
        public double p_royalty { get; set; }
        public int p_forhomol { get; set; }
        /// <summary>
        /// DateTime.MinValue when the source column is null, from the same "01/01/0001" fallback
        /// used for p_data.
        /// </summary>
        public DateTime p_dtnotafil { get; set; }
        public string p_nomefil { get; set; }
        public string p_precofil { get; set; }
        public int p_formapgto { get; set; }

        public string p_statnf { get; set; }
        public string p_moddoc { get; set; }
        public int p_nferef { get; set; }


        public string p_app { get; set; }

        public string p_serref { get; set; }

        public long p_idtray { get; set; }

        public string p_dtenv { get; set; }
        public string p_codenv { get; set; }

        public string p_qrcode { get; set; }
        public string p_qrcodeurl { get; set; }

        public string p_txid { get; set; }
        public DateTime p_pixexp { get; set; }
        public string p_pixpgto { get; set; }


        /// <summary>
        /// p_sequencia and p_calcroyalt are not set in this class; they keep their defaults unless
        /// assigned elsewhere.
        /// </summary>
        public int p_sequencia { get; set; }

        public string p_lacre { get; set; }
        public int p_obra { get; set; }
        public int p_pedint { get; set; }
        public string p_calcroyalt { get; set; }

        public string p_bonif { get; set; }
        public string p_promo { get; set; }
        public string p_showroom { get; set; }
        public string p_fone { get; set; }
        public string p_idplug { get; set; }
        public string p_chavenf { get; set; }
        public int p_idcanal { get; set; }
        public string p_placa3 { get; set; }
        public string p_rntc { get; set; }

        /// <summary>
        /// Checks the transport properties in order and returns the message of the first failed
        /// check. It returns "OK" when every check passes or when no plate is given. emp_est and
        /// p_est are only compared when a well-formed plate is present. Any exception during the
        /// checks is caught, and its text is returned in place of a message, so callers get a
        /// string on every path.
        /// </summary>
        public string validaTransp(string emp_est, string p_est)
        {
            try
            {
                // The success value returned by both passing paths. Callers compare the result
                // against "OK".
                string a = "OK";

                // Each length check runs on the stored text, which the reader constructor has
                // already trimmed. A name of 61 characters fails, and 60 passes.
                if (p_transp != "" && p_transp.Length > 60)
                    return "Verificar Nome Transportadora";

                if (p_trcida != "" && p_trcida.Length > 60)
                    return "Verificar Cidade Transportadora";

                // A non-empty state code must be exactly two characters. "SP" passes, while "S" or
                // "SPX" return the message. An empty value is accepted.
                if (p_trauf != "" && p_trauf.Length != 2)
                    return "Verificar Estado Transportadora";

                // Hyphens are removed only for this emptiness test. A value such as "-" or "---"
                // counts as no plate, and the method returns "OK" without checking the vehicle
                // state. If p_placa1 is null, as after the parameterless constructor, Replace
                // throws and the catch block returns the exception text.
                if (p_placa1.Replace("-", "").Trim() != "")
                {

                    // The length test uses the original text with any hyphen still in it.
                    // "ABC-1234" has 8 characters and passes. "ABC1234" has 7 characters and
                    // returns "Verificar Placa 1". Any other non-empty length fails the same way.
                    if (p_placa1.Length == 8)
                    {
                        if (p_ufveic == "") return "Verificar UF Placa";
                        if (p_ufveic.Length != 2) return "Verificar UF Placa";

                        // Reached only with a plate of length 8 and a two-character vehicle state.
                        // Unequal state strings reject the plate. The comparison is ordinal and
                        // case-sensitive, so "sp" and "SP" count as different.
                        if (emp_est != p_est)
                        {
                            return "UF do Cliente diferente da UF da empresa. Placa do veículo não deve ser informado";
                        }

                        return a;
                    }
                    else
                    {
                        return "Verificar Placa 1";
                    }
                }
                // Reached when the plate, once hyphens are removed, is empty. The earlier checks
                // have already passed by this point.
                return a;
            }
            catch (Exception ex)
            {
                // Returns the full exception text, with type and stack trace, as the result. A
                // caller that only compares against "OK" will treat it as one more failure
                // message.
                return ex.ToString();
            }

        }


    }
}
