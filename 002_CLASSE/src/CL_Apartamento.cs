/*
 * Maps one row of an Npgsql query into a flat set of properties, with a nested CL_Imovel built
 * from the same reader row. The parameterless constructor leaves every property at its default.
 * The reader constructor fills most properties and sets a_usa to true, so a_usa tells the two
 * paths apart. Text columns are trimmed, and a database null in a numeric column becomes zero.
 */
using System;
using System.Windows.Forms;

using Npgsql;

namespace CLASSE
{
    public class CL_Apartamento
    {

        /// <summary>
        /// Fills nothing: strings and imovel stay null, numbers stay zero and a_usa stays false
        /// until properties are assigned.
        /// </summary>
        public CL_Apartamento()
        {
        }

        public String a_aluguel { get; set; }
        /// <summary>
        /// The reader constructor does not read this one, nor a_empreendimento, a_proprietario,
        /// a_ende, a_bairro, a_ptoref, a_vlrcond, a_vlradmin, a_vlrsind and a_pavim. These keep
        /// null or zero unless they are assigned after construction.
        /// </summary>
        public string a_locatario { get; set; }
        public String a_aquec { get; set; }
        public Double a_areaconst { get; set; }
        public Double a_areaterreno { get; set; }
        public String a_arrend { get; set; }
        public String a_box { get; set; }
        public String a_chave { get; set; }
        public int a_churras { get; set; }
        public int a_clicod { get; set; }
        public int a_loccod { get; set; }
        public int a_closet { get; set; }
        public Double a_coefic { get; set; }
        public String a_corsan { get; set; }
        public Int32 a_cozinha { get; set; }
        public String a_descricao { get; set; }
        public String a_desocupacao { get; set; }
        public Int32 a_despensa { get; set; }
        public int a_dorm { get; set; }
        public int a_dormempr { get; set; }
        public int a_empreend { get; set; }
        public int a_entlat { get; set; }
        public Double a_frente { get; set; }
        public Double a_fundos { get; set; }
        public int a_garagem { get; set; }
        public int a_garcob { get; set; }
        public int a_id { get; set; }
        public String a_idplaca { get; set; }
        public int a_jardim { get; set; }
        public Double a_lado1 { get; set; }
        public Double a_lado2 { get; set; }
        public Int32 a_lareira { get; set; }
        public Int32 a_lavabo { get; set; }
        public Int32 a_lavanderia { get; set; }
        public String a_matricula { get; set; }
        public Double a_mettotal { get; set; }
        public int a_piscadult { get; set; }
        public Int32 a_piscinf { get; set; }
        public String a_placa { get; set; }
        public int a_play { get; set; }
        public String a_portao { get; set; }
        public string a_possolar { get; set; }
        public int a_quadra { get; set; }
        public Int32 a_quintal { get; set; }
        public String a_referencia { get; set; }
        public String a_rge { get; set; }
        public Int32 a_sacada { get; set; }
        public Int32 a_sala { get; set; }
        public int a_salaof { get; set; }
        public String a_salaoj { get; set; }
        public Int32 a_sauna { get; set; }
        public String a_situac { get; set; }
        public Int32 a_suite { get; set; }
        public String a_venda { get; set; }
        public Int32 a_wc { get; set; }
        public Int32 a_wcempr { get; set; }
        public String a_empreendimento { get; set; }
        public String a_proprietario { get; set; }
        public Double a_vlralug { get; set; }
        public Double a_vlrvend { get; set; }
        public String a_foto1 { get; set; }
        public String a_foto2 { get; set; }
        public String a_foto3 { get; set; }
        public String a_foto4 { get; set; }
        public String a_foto5 { get; set; }
        public String a_foto6 { get; set; }
        public String a_foto7 { get; set; }
        public String a_foto8 { get; set; }
        public String a_foto9 { get; set; }
        public String a_foto10 { get; set; }
        public string a_ende { get; set; }
        public string a_bairro { get; set; }
        public string a_ptoref { get; set; }
        public Int32 a_vlrcond { get; set; }
        public Int32 a_vlradmin { get; set; }
        public Int32 a_vlrsind { get; set; }
        public string a_pavim { get; set; }
        /// <summary>
        /// Only the reader constructor sets this to true; an instance made with the parameterless
        /// constructor keeps false.
        /// </summary>
        public bool a_usa { get; set; }

        /// <summary>
        /// Null after the parameterless constructor; the reader constructor sets it before any a_
        /// field.
        /// </summary>
        public CL_Imovel imovel { get; set; }

        /// <summary>
        /// dr must be positioned on a row, with Read already returned true, and must expose every
        /// column named below. An unknown column name makes the indexer throw, and so does a value
        /// Convert cannot turn into the target type; either way no instance results.
        /// </summary>
        public CL_Apartamento(NpgsqlDataReader dr)
        {

            // Built from the same current row, so the query must also carry whatever columns
            // CL_Imovel reads from dr.
            imovel = new CL_Imovel(dr);

            // Text columns go through ToString().Trim(). A database null yields the empty string,
            // because DBNull's text is empty, so these properties are never null on this path.
            // Padding blanks on either side are dropped.
            a_aluguel = dr["a_aluguel"].ToString().Trim();
            a_aquec = dr["a_aquec"].ToString().Trim();
            a_areaconst = dr["a_areaconst"] is DBNull ? 0 : Convert.ToDouble(dr["a_areaconst"]);
            a_areaterreno = dr["a_areaterreno"] is DBNull ? 0 : Convert.ToDouble(dr["a_areaterreno"]);
            a_arrend = dr["a_arrend"].ToString().Trim();
            a_box = dr["a_box"].ToString().Trim();
            a_chave = dr["a_chave"].ToString().Trim();
            a_loccod = dr["a_loccod"] is DBNull ? 0 : Convert.ToInt32(dr["a_loccod"]);
            // If the column holds a fractional number, Convert.ToInt32 rounds to the nearest
            // integer with ties to even, so 2.5 becomes 2 and 3.5 becomes 4; integer values pass
            // through unchanged.
            a_churras = dr["a_churras"] is DBNull ? 0 : Convert.ToInt32(dr["a_churras"]);
            a_clicod = dr["a_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["a_clicod"]);
            a_closet = dr["a_closet"] is DBNull ? 0 : Convert.ToInt32(dr["a_closet"]);
            a_coefic = dr["a_coefic"] is DBNull ? 0 : Convert.ToDouble(dr["a_coefic"]);
            a_corsan = dr["a_corsan"].ToString().Trim();
            a_cozinha = dr["a_cozinha"] is DBNull ? 0 : Convert.ToInt32(dr["a_cozinha"]);
            a_descricao = dr["a_descricao"].ToString().Trim();
            a_desocupacao = dr["a_desocupacao"].ToString().Trim();
            a_despensa = dr["a_despensa"] is DBNull ? 0 : Convert.ToInt32(dr["a_despensa"]);
            a_dorm = dr["a_dorm"] is DBNull ? 0 : Convert.ToInt32(dr["a_dorm"]);
            a_dormempr = dr["a_dormempr"] is DBNull ? 0 : Convert.ToInt32(dr["a_dormempr"]);
            a_empreend = dr["a_empreend"] is DBNull ? 0 : Convert.ToInt32(dr["a_empreend"]);
            a_entlat = dr["a_entlat"] is DBNull ? 0 : Convert.ToInt32(dr["a_entlat"]);
            a_frente = dr["a_frente"] is DBNull ? 0 : Convert.ToDouble(dr["a_frente"]);
            a_fundos = dr["a_fundos"] is DBNull ? 0 : Convert.ToDouble(dr["a_fundos"]);
            a_garagem = dr["a_garagem"] is DBNull ? 0 : Convert.ToInt32(dr["a_garagem"]);
            a_garcob = dr["a_garcob"] is DBNull ? 0 : Convert.ToInt32(dr["a_garcob"]);
            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
            a_idplaca = dr["a_idplaca"].ToString().Trim();
            a_jardim = dr["a_jardim"] is DBNull ? 0 : Convert.ToInt32(dr["a_jardim"]);
            a_lado1 = dr["a_lado1"] is DBNull ? 0 : Convert.ToDouble(dr["a_lado1"]);
            a_lado2 = dr["a_lado2"] is DBNull ? 0 : Convert.ToDouble(dr["a_lado2"]);
            a_lareira = dr["a_lareira"] is DBNull ? 0 : Convert.ToInt32(dr["a_lareira"]);
            a_lavabo = dr["a_lavabo"] is DBNull ? 0 : Convert.ToInt32(dr["a_lavabo"]);
            a_lavanderia = dr["a_lavanderia"] is DBNull ? 0 : Convert.ToInt32(dr["a_lavanderia"]);
            a_matricula = dr["a_matricula"].ToString().Trim();
            a_mettotal = dr["a_mettotal"] is DBNull ? 0 : Convert.ToDouble(dr["a_mettotal"]);
            a_piscadult = dr["a_piscadult"] is DBNull ? 0 : Convert.ToInt32(dr["a_piscadult"]);
            a_piscinf = dr["a_piscinf"] is DBNull ? 0 : Convert.ToInt32(dr["a_piscinf"]);
            a_placa = dr["a_placa"].ToString().Trim();
            a_play = dr["a_play"] is DBNull ? 0 : Convert.ToInt32(dr["a_play"]);
            a_portao = dr["a_portao"].ToString().Trim();
            a_possolar = dr["a_possolar"].ToString().Trim();
            a_quadra = dr["a_quadra"] is DBNull ? 0 : Convert.ToInt32(dr["a_quadra"]);
            a_quintal = dr["a_quintal"] is DBNull ? 0 : Convert.ToInt32(dr["a_quintal"]);
            a_referencia = dr["a_referencia"].ToString().Trim();
            a_rge = dr["a_rge"].ToString().Trim();
            a_sacada = dr["a_sacada"] is DBNull ? 0 : Convert.ToInt32(dr["a_sacada"]);
            a_sala = dr["a_sala"] is DBNull ? 0 : Convert.ToInt32(dr["a_sala"]);
            a_salaof = dr["a_salaof"] is DBNull ? 0 : Convert.ToInt32(dr["a_salaof"]);
            a_salaoj = dr["a_salaoj"].ToString().Trim();
            a_sauna = dr["a_sauna"] is DBNull ? 0 : Convert.ToInt32(dr["a_sauna"]);
            a_situac = dr["a_situac"].ToString().Trim();
            a_suite = dr["a_suite"] is DBNull ? 0 : Convert.ToInt32(dr["a_suite"]);
            a_venda = dr["a_venda"].ToString().Trim();
            a_wc = dr["a_wc"] is DBNull ? 0 : Convert.ToInt32(dr["a_wc"]);
            a_wcempr = dr["a_wcempr"] is DBNull ? 0 : Convert.ToInt32(dr["a_wcempr"]);
            a_vlralug = dr["a_vlralug"] is DBNull ? 0 : Convert.ToDouble(dr["a_vlralug"]);
            a_vlrvend = dr["a_vlrvend"] is DBNull ? 0 : Convert.ToDouble(dr["a_vlrvend"]);
            // The ten photo columns are plain trimmed text; a null column comes back as an empty
            // string, not null.
            a_foto1 = dr["a_foto1"].ToString().Trim();
            a_foto2 = dr["a_foto2"].ToString().Trim();
            a_foto3 = dr["a_foto3"].ToString().Trim();
            a_foto4 = dr["a_foto4"].ToString().Trim();
            a_foto5 = dr["a_foto5"].ToString().Trim();
            a_foto6 = dr["a_foto6"].ToString().Trim();
            a_foto7 = dr["a_foto7"].ToString().Trim();
            a_foto8 = dr["a_foto8"].ToString().Trim();
            a_foto9 = dr["a_foto9"].ToString().Trim();
            a_foto10 = dr["a_foto10"].ToString().Trim();

            // Set last, so it is reached only after every conversion above has succeeded; any
            // failing read throws before this line.
            a_usa = true;

        }


   }
}
