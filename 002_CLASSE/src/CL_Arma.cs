/*
 * Maps one row of an Npgsql query into mostly trimmed text properties, with a nested CL_Particip
 * built first from the same row. After reading the columns, the reader constructor derives
 * a_tparmadesc, a_codnome, a_rg, a_cgc and a_ende from values already loaded, so those steps must
 * stay after the reads they use. The parameterless constructor fills nothing, and a_ende, being
 * get-only, stays null on that path.
 */
using System;
using System.Windows.Forms;


using Npgsql;

namespace CLASSE
{
    public class CL_Arma
    {
        public string a_registro { get; set; }              
        public string a_validade { get; set; }              
        public string a_proprie { get; set; }              
        public string a_sinarm { get; set; }              
        public string a_especie { get; set; }              
        public string a_marca { get; set; }              
        public string a_modelo { get; set; }              
        public string a_nrarma { get; set; }              
        public string a_calibre { get; set; }              
        public Int32 a_capacida { get; set; }              
        public string a_funcion { get; set; }              
        public string a_acabam { get; set; }              
        public Int32 a_qtdcano { get; set; }              
        public string a_tamcano { get; set; }              
        public string a_tpalma { get; set; }              
        public Int32 a_qtdraia { get; set; }              
        public string a_sntraia { get; set; }              
        public string a_origem { get; set; }              
        public Int32 a_nf { get; set; }              
        public string a_dtnf { get; set; }              
        public string a_arqreg { get; set; }              
        public Int32 a_cliant { get; set; }              
        public string a_propriAnt { get; set; }              
        public Int32 a_clicod { get; set; }              
        public string a_cabo { get; set; }              
        public string a_it { get; set; }              
        public string a_codnome { get; set; }              
        public string a_rg { get; set; }              
        public string a_cgc { get; set; }              
        /// <summary>
        /// Get-only, so it can be assigned only inside a constructor. Only the reader constructor
        /// builds it, from particip's p_ende, p_nr, p_bairro, p_cida, p_est and p_cep.
        /// </summary>
        public string a_ende { get; }              
        public string a_orgexp { get; set; }              
        public string a_dtaexp { get; set; }              
        public string a_fornec { get; set; }              
        public string a_cr { get; set; }              
        public string a_vctocr { get; set; }              
        public string a_atividade { get; set; }              
        public string a_boletim { get; set; }              
        public string a_tparma { get; set; }
        /// <summary>
        /// Null after the parameterless constructor; the reader constructor creates it before
        /// reading any a_ column.
        /// </summary>
        public CL_Particip particip { get; set; }
        public string a_categoria { get; set; }
        public string a_guia { get; set; }
        public string a_tpguia { get; set; }
        /// <summary>
        /// A null column reads as DateTime.MinValue, not null, because DateTime is a value type.
        /// </summary>
        public DateTime a_vctoguia { get; set; }
        public DateTime a_filiacao { get; set; }
        public string a_matricula { get; set; }
        public string a_tparmadesc { get; set; }
 

        public CL_Arma()
        {
 
        }

        /// <summary>
        /// dr must be on a current row that carries every column named here plus those CL_Particip
        /// reads. A missing column or a failed conversion throws before the derived fields at the
        /// end are set.
        /// </summary>
        public CL_Arma(NpgsqlDataReader dr)
        {

            particip = new CL_Particip(dr);

            a_registro = dr["a_registro"].ToString().Trim();
            // A null column becomes the text "Indeterminado". Otherwise the value's ToString
            // output, which depends on the current culture for a date value, loses any "00:00:00"
            // and is trimmed. A midnight time leaves only the date text, while any other time of
            // day is kept.
            a_validade = dr["a_validade"] is DBNull ? "Indeterminado" : dr["a_validade"].ToString().Replace("00:00:00","").Trim();
            a_proprie = dr["a_proprie"].ToString().Trim();
            a_sinarm = dr["a_sinarm"].ToString().Trim();
            a_especie = dr["a_especie"].ToString().Trim();
            a_marca = dr["a_marca"].ToString().Trim();
            a_modelo = dr["a_modelo"].ToString().Trim();
            a_nrarma = dr["a_nrarma"].ToString().Trim();
            a_calibre = dr["a_calibre"].ToString().Trim();
            a_capacida = dr["a_capacida"] is DBNull ? 0 : Convert.ToInt32(dr["a_capacida"]);
            a_funcion = dr["a_funcion"].ToString().Trim();
            a_acabam = dr["a_acabam"].ToString().Trim();
            a_qtdcano = dr["a_qtdcano"] is DBNull ? 0 : Convert.ToInt32(dr["a_qtdcano"]);
            a_tamcano = dr["a_tamcano"].ToString().Trim();
            a_tpalma = dr["a_tpalma"].ToString().Trim();
            a_qtdraia = dr["a_qtdraia"] is DBNull ? 0 : Convert.ToInt32(dr["a_qtdraia"]);
            a_sntraia = dr["a_sntraia"].ToString().Trim();
            a_origem = dr["a_origem"].ToString().Trim();
            a_cabo = dr["a_cabo"].ToString().Trim();
            a_it = dr["a_it"].ToString().Trim();
            a_nf = dr["a_nf"] is DBNull ? 0 : Convert.ToInt32(dr["a_nf"]);
            a_dtnf = dr["a_dtnf"].ToString().Trim();
            a_arqreg = dr["a_arqreg"].ToString().Trim();
            a_cliant = dr["a_cliant"] is DBNull ? 0 : Convert.ToInt32(dr["a_cliant"]);
            a_clicod = dr["a_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["a_clicod"]);
            a_orgexp = dr["a_orgexp"].ToString().Trim();
            a_dtaexp = dr["a_dtaexp"].ToString().Trim();
            a_fornec = dr["a_fornec"].ToString().Trim();
            a_cr = dr["a_cr"].ToString().Trim();
            a_vctocr = dr["a_vctocr"].ToString().Trim();
            a_atividade = dr["a_atividade"].ToString().Trim();
            a_boletim = dr["a_boletim"].ToString().Trim();
            // A null column is stored as "0", which the a_tparmadesc step below reads as
            // PERMITIDO.
            a_tparma = dr["a_tparma"] is DBNull ? "0" : dr["a_tparma"].ToString().Trim();
            a_categoria = dr["a_categoria"].ToString().Trim();
            a_guia = dr["a_guia"].ToString().Trim();
            a_tpguia = dr["a_tpguia"].ToString().Trim();
            // The string has day and month both 1, so Convert.ToDateTime gives DateTime.MinValue
            // under either day-first or month-first culture; a null column therefore becomes
            // MinValue.
            a_vctoguia = dr["a_vctoguia"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_vctoguia"]);
            a_filiacao = dr["a_filiacao"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_filiacao"]);
            a_matricula = dr["a_matricula"].ToString().Trim();
 
            // Only the exact text "0" gives PERMITIDO. A null column reads "0" and gives
            // PERMITIDO, "1" gives RESTRITO, and an empty non-null value also gives RESTRITO.
            a_tparmadesc = a_tparma == "0" ? "PERMITIDO" : "RESTRITO";
            // Joins five fields read above with " - ". Empty fields keep their separators: with
            // a_marca empty, the text has " -  - " with two spaces in the middle.
            a_codnome = a_registro + " - " + a_especie + " - " + a_calibre + " - " + a_marca + " - " + a_tpalma;

            // particip was built at the top of the constructor, so its values are ready; a_rg and
            // a_cgc copy them instead of reading columns of their own.
            a_rg = particip.p_ident;
            a_cgc = particip.p_cgc;
            // Example: p_ende "Rua A", p_nr "12", p_bairro "Centro", p_cida "Cidade", p_est "UF"
            // and p_cep "12345-678" give "Rua A, 12 Centro - Cidade/UF - 12345-678". Nothing
            // separates the number from p_bairro except a space.
            a_ende = particip.p_ende + ", " + particip.p_nr + " " + particip.p_bairro + " - " + particip.p_cida + "/" + particip.p_est + " - " + particip.p_cep;

      }
   }
}
