/*
 * Represents one stock lot movement, either an entry or an exit, with its product, supplier,
 * document and dates. The reader constructor builds the linked participant and stock item from the
 * same database row and copies the lot columns with defaults for nulls. It then derives the
 * participant name and a movement label. l_entrada, l_saldo and l_saida are not set by either
 * constructor and stay 0 until a caller assigns them.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Lote
    {
        public Int32 l_lcto {get; set;}
        public DateTime l_data {get; set;}
        public String l_estcod {get; set;}
        public String l_nome {get; set;}
        public Int32 l_tipo {get; set;}
        public Double l_qtdade {get; set;}
        public Int32 l_fornec {get; set;}
        public Double l_vlrunit {get; set;}
        public Double l_vlrtot {get; set;}
        public String l_nrlote {get; set;}
        public DateTime l_fabric {get; set;}
        public DateTime l_validade {get; set;}
        public Int64 l_docum {get; set;}
        public String l_serie {get; set;}
        public String l_moddoc {get; set;}
        public DateTime l_dtadoc {get; set;}
        public String l_receita {get; set;}
        public Int32 l_codend {get; set;}
        public String l_nomepart {get; set;}
        public CL_Particip particip {get; set;}
        public CL_Est est {get; set;}
        public Double l_entrada {get; set;}
        public Double l_saldo {get; set;}
        public Double l_saida {get; set;}
        public String l_nometipo {get; set;}

        //Construtor Padrão
        public CL_Lote()
        {

        }

        /// <summary>
        /// Reads the reader's current row. particip and est are created first from that same row,
        /// and l_nomepart depends on particip already being filled.
        /// </summary>
        public CL_Lote(NpgsqlDataReader dr)
        {
            particip = new CL_Particip(dr);
            est = new CL_Est(dr);

            l_lcto = dr["l_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["l_lcto"]);
            // A null date becomes the "01/01/0001" value, DateTime.MinValue. Because day and month
            // are both 01, the parse gives the same date under day-first or month-first cultures.
            l_data = dr["l_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["l_data"]);
            l_estcod = dr["l_estcod"].ToString().Trim();
            l_nome = dr["l_nome"].ToString().Trim();
            l_tipo = dr["l_tipo"] is DBNull ? 0 : Convert.ToInt32(dr["l_tipo"]);
            l_qtdade = dr["l_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["l_qtdade"]);
            l_fornec = dr["l_fornec"] is DBNull ? 0 : Convert.ToInt32(dr["l_fornec"]);
            l_vlrunit = dr["l_vlrunit"] is DBNull ? 0 : Convert.ToDouble(dr["l_vlrunit"]);
            l_vlrtot = dr["l_vlrtot"] is DBNull ? 0 : Convert.ToDouble(dr["l_vlrtot"]);
            l_nrlote = dr["l_nrlote"].ToString().Trim();
            l_fabric = dr["l_fabric"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["l_fabric"]);
            l_validade = dr["l_validade"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["l_validade"]);
            l_docum = dr["l_docum"] is DBNull ? 0 : Convert.ToInt32(dr["l_docum"]);
            l_serie = dr["l_serie"].ToString().Trim();
            l_moddoc = dr["l_moddoc"].ToString().Trim();
            l_dtadoc = dr["l_dtadoc"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["l_dtadoc"]);
            l_receita = dr["l_receita"].ToString().Trim();
            l_codend = dr["l_codend"] is DBNull ? 0 : Convert.ToInt32(dr["l_codend"]);

            l_nomepart = particip.p_nome;
            // Only l_tipo 1 is labeled "Entrada". Any other value, including 0 from a null column,
            // is labeled "Saida".
            l_nometipo = l_tipo == 1 ? "Entrada" : "Saida";
        }
    }
}
