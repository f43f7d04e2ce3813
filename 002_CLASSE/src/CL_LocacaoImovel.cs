/*
 * Holds one property lease record with its rent, owner share, fees and dates, plus linked
 * participant, apartment, property and payment objects. The parameterless constructor builds empty
 * linked objects, while the reader constructor fills only some columns from the current row of a
 * Npgsql reader, and builds the tenant from that same row. Fields the reader constructor does not
 * touch keep their defaults, so rows loaded that way carry zero fees and null linked objects,
 * except for the tenant.
 */
using System;
using Npgsql;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace CLASSE
{
    public class CL_LocacaoImovel
    {
      
          public int l_id {get; set;}
          public double l_aluguel {get; set;}
          public string l_categoria {get; set;}
          public string l_descgaran {get; set;}
          public int l_diascorre {get; set;}
          public DateTime l_entrada {get; set;}
          public string l_garantia {get; set;}
          public int l_idapart {get; set;}
          public int l_idimovel {get; set;}
          public string l_infolocador {get; set;}
          public string l_infotest {get; set;}
          public int l_locatario {get; set;}
          public double l_mora {get; set;}
          public int l_prazo {get; set;}
          public int l_repfirma {get; set;}
          public DateTime l_saida {get; set;}
          public string l_tipo {get; set;}
          public double l_vlrprop {get; set;}
          public double l_propatual {get; set;}
          public double l_aluguelatual {get; set;}
          public double l_alugueltotal {get; set;}
          public string l_ultatuliz {get; set;}
          public double l_vlrigpm {get; set;}
          public bool l_gera {get; set;}
          public int l_vcto {get; set;}
          public string l_nomeloca {get; set;}
          public string l_endereco {get; set;}
          public double l_despesa {get; set;}
          public double l_despprop {get; set;}
          public double l_iptu {get; set;}
          public double l_condom {get; set;}
          public double l_proptotal {get; set;}
          public string l_dtavcto {get; set;}
          public string l_obsprop {get; set;}
          public int l_codprop {get; set;}
          public string l_obs {get; set;}
          public double l_txadmin {get; set;}
          public double l_igpmprop {get; set;}
          public double l_txincen {get; set;}
          public double l_txbol {get; set;}
          public bool l_contas {get; set;}
          public double l_agua {get; set;}
          public double l_luz {get; set;}

        public List<CL_PagamentoLocacao> pagamento {get; set;}
        public CL_Particip locatario {get; set;}
        public CL_Particip locador {get; set;}
        public CL_Apartamento apto { get; set; }
        public CL_Imovel imovel { get; set; }


        /// <summary>
        /// Creates an empty payment list and empty linked objects so callers can fill nested
        /// properties right after construction without null checks.
        /// </summary>
        public CL_LocacaoImovel()
        {
            pagamento = new List<CL_PagamentoLocacao>();
            locatario = new CL_Particip();
            locador = new CL_Particip();
            apto = new CL_Apartamento();
            imovel = new CL_Imovel();
        }


          /// <summary>
          /// Reads the reader's current row, so the caller must already have advanced it with Read.
          /// CL_Particip builds the tenant from the same row, and pagamento, locador, apto and
          /// imovel stay null here.
          /// </summary>
          public CL_LocacaoImovel(NpgsqlDataReader dr)
          {
              locatario = new CL_Particip(dr);
              // A null numeric column becomes 0, so a missing rent cannot be told apart from a
              // rent of zero.
              l_aluguel = dr["l_aluguel"] is DBNull ? 0 : Convert.ToDouble(dr["l_aluguel"]);
              // A null text column yields an empty string, since DBNull converts to "" before
              // Trim.
              l_categoria = dr["l_categoria"].ToString().Trim();
              l_descgaran = dr["l_descgaran"].ToString().Trim();
              l_diascorre = dr["l_diascorre"] is DBNull ? 0 : Convert.ToInt32(dr["l_diascorre"]);
              // A null date falls back to the current clock time rather than a fixed marker, so
              // each load of a row without this date, or without l_saida, gets a different value.
              l_entrada = dr["l_entrada"] is DBNull ? DateTime.Now : Convert.ToDateTime(dr["l_entrada"]);
              l_garantia = dr["l_garantia"].ToString().Trim();
              l_idapart = dr["l_idapart"] is DBNull ? 0 : Convert.ToInt32(dr["l_idapart"]);
              l_idimovel = dr["l_idimovel"] is DBNull ? 0 : Convert.ToInt32(dr["l_idimovel"]);
              l_infolocador = dr["l_infolocador"].ToString().Trim();
              l_infotest = dr["l_infotest"].ToString().Trim();
              l_locatario = dr["l_locatario"] is DBNull ? 0 : Convert.ToInt32(dr["l_locatario"]);
              l_mora = dr["l_mora"] is DBNull ? 0 : Convert.ToDouble(dr["l_mora"]);
              l_prazo = dr["l_prazo"] is DBNull ? 0 : Convert.ToInt32(dr["l_prazo"]);
              l_repfirma = dr["l_repfirma"] is DBNull ? 0 : Convert.ToInt32(dr["l_repfirma"]);
              l_saida = dr["l_saida"] is DBNull ? DateTime.Now : Convert.ToDateTime(dr["l_saida"]);
              l_tipo = dr["l_tipo"].ToString().Trim();
              l_vlrprop = dr["l_vlrprop"] is DBNull ? 0 : Convert.ToDouble(dr["l_vlrprop"]);
              l_propatual = dr["l_propatual"] is DBNull ? 0 : Convert.ToDouble(dr["l_propatual"]);
              l_aluguelatual = dr["l_aluguelatual"] is DBNull ? 0 : Convert.ToDouble(dr["l_aluguelatual"]);
              l_vcto = dr["l_vcto"] is DBNull ? 0 : Convert.ToInt32(dr["l_vcto"]);
              l_id = dr["l_id"] is DBNull ? 0 : Convert.ToInt32(dr["l_id"]);         
              l_txadmin = dr["l_txadmin"] is DBNull ? 0 : Convert.ToDouble(dr["l_txadmin"]);
              l_ultatuliz = dr["l_ultatuliz"].ToString().Trim();

              // Both totals start as the current values with nothing added. For example,
              // l_aluguelatual 1500 gives l_alugueltotal 1500. l_despesa, l_iptu and l_condom are
              // not read and stay 0.
              l_alugueltotal = l_aluguelatual;
              l_proptotal = l_propatual;

              // Both flags are switched on for every loaded row, whatever the database holds.
              l_gera = true;
              l_contas = true;
          }
    }
}
