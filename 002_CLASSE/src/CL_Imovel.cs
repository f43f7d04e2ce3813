/*
 * Maps one row of a PostgreSQL query, read through an Npgsql data reader, onto a flat object with
 * one public property per column of the same name. The reader constructor pulls every column it
 * uses by name and normalises it. NULL integers and doubles become 0, and text columns become
 * trimmed strings, with NULL turning into an empty string. The parameterless constructor builds an
 * empty object that a caller fills by hand. The caller owns the reader and must have it positioned
 * on a row before constructing; nothing here advances or closes it.
 */
using System;

namespace CLASSE
{
    /// <summary>
    /// Every property is an auto-property with a public setter, so instances stay mutable after
    /// construction and carry no checks on ranges or formats.
    /// </summary>
    public class CL_Imovel
    {
        /// <summary>
        /// Leaves every property at its default: int and double properties at 0, string properties
        /// at null rather than the empty string the reader constructor produces, and i_usa at
        /// false.
        /// </summary>
        public CL_Imovel() { }

        /// <summary>
        /// Integer and double properties are plain value types, not nullable ones, so a database
        /// NULL and a stored 0 look the same once the reader constructor has run.
        /// </summary>
        public int i_suite { get; set; }
        public string i_admin { get; set; }
        public int i_aptoand { get; set; }
        public string i_aquec { get; set; }
        public double i_areaconst { get; set; }
        public double i_areaterreno { get; set; }
        public string i_bairro { get; set; }
        public string i_categoria { get; set; }
        public string i_cep { get; set; }
        public string i_chave { get; set; }
        public int i_churras { get; set; }
        public string i_cida { get; set; }
        public int i_clicod { get; set; }
        public int i_closet { get; set; }
        public int i_construcao { get; set; }
        public string i_construtora { get; set; }
        public string i_corsan { get; set; }
        public int i_cozinha { get; set; }
        public string i_desocupacao { get; set; }
        public int i_despensa { get; set; }
        public int i_dorm { get; set; }
        public int i_dormempr { get; set; }
        public int i_empreend { get; set; }
        public string i_ende { get; set; }
        public int i_entlat { get; set; }
        public string i_entrega { get; set; }
        public string i_est { get; set; }
        public double i_frente { get; set; }
        public double i_fundos { get; set; }
        public int i_garagem { get; set; }
        public int i_garcob { get; set; }
        public int i_id { get; set; }
        public string i_idplaca { get; set; }
        public int i_jardim { get; set; }
        public double i_lado1 { get; set; }
        public double i_lado2 { get; set; }
        public int i_lareira { get; set; }
        public int i_lavabo { get; set; }
        public int i_lavanderia { get; set; }
        public string i_matricula { get; set; }
        public double i_mettotal { get; set; }
        public string i_nr { get; set; }
        public int i_piscadult { get; set; }
        public int i_piscinf { get; set; }
        public int i_play { get; set; }
        public string i_portao { get; set; }
        public string i_possolar { get; set; }
        public string i_ptoref { get; set; }
        public int i_qtdandar { get; set; }
        public int i_quadra { get; set; }
        public int i_quintal { get; set; }
        public string i_referencia { get; set; }
        public string i_rge { get; set; }
        public int i_sacada { get; set; }
        public int i_sala { get; set; }
        public int i_salaof { get; set; }
        public string i_salaoj { get; set; }
        public int i_sauna { get; set; }
        public string i_situac { get; set; }
        public string i_tipo { get; set; }
        public int i_wc { get; set; }
        public int i_wcempr { get; set; }
        public string i_aluguel { get; set; }
        public string i_areaverd { get; set; }
        public string i_arrend { get; set; }
        public string i_contrato { get; set; }
        public string i_escritura { get; set; }
        public string i_habite { get; set; }
        public string i_inss { get; set; }
        public string i_inventario { get; set; }
        public string i_planta { get; set; }
        public string i_venda { get; set; }
        public string i_placa { get; set; }
        public string i_cond { get; set; }
        public string i_cmatricula { get; set; }
        public string i_descricao { get; set; }
        public string i_forro { get; set; }
        public string i_pavim { get; set; }
        public string i_proprietario { get; set; }
        public string i_empreendimento { get; set; }
        public int i_loccod { get; set; }
        public double i_vlralug { get; set; }
        public double i_vlrvend { get; set; }
        public double i_vlrcond { get; set; }
        public double i_vlradmin { get; set; }
        public double i_vlrsind { get; set; }


        /// <summary>
        /// The ten i_foto properties are separate strings rather than a collection; each is read
        /// from its own column, so one object holds at most ten of them.
        /// </summary>
        public string i_foto1 { get; set; }
        public string i_foto2 { get; set; }
        public string i_foto3 { get; set; }
        public string i_foto4 { get; set; }
        public string i_foto5 { get; set; }
        public string i_foto6 { get; set; }
        public string i_foto7 { get; set; }
        public string i_foto8 { get; set; }
        public string i_foto9 { get; set; }
        public string i_foto10 { get; set; }
        /// <summary>
        /// Like i_proprietario and i_empreendimento above, i_apto is never assigned by the reader
        /// constructor, so it stays null unless a caller sets it after construction, and the query
        /// need not return such a column.
        /// </summary>
        public string i_apto { get; set; }

        /// <summary>
        /// Set to true only at the end of the reader constructor; an instance from the
        /// parameterless constructor keeps false until a caller changes it.
        /// </summary>
        public bool i_usa { get; set; }

        public string i_tpimovel { get; set; }

        /// <summary>
        /// Reads the reader's current row by column name, so the query must return every column
        /// named below, and a missing name makes the indexer throw. Assignment order does not
        /// matter because each property reads its own column independently. A conversion failure
        /// part-way through throws out of the constructor, so no partly filled object reaches the
        /// caller.
        /// </summary>
        public CL_Imovel(Npgsql.NpgsqlDataReader dr)
        {
            // Integer pattern: DBNull maps to 0, otherwise Convert.ToInt32 converts the boxed
            // value. A numeric value of 2.5 would round to the even neighbour, giving 2, and 3.5
            // gives 4; a value outside the Int32 range throws OverflowException rather than
            // wrapping.
            i_suite = dr["i_suite"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_suite"]);
                                   // Text pattern: no DBNull check is needed because
                                   // DBNull.ToString() returns an empty string, so NULL becomes
                                   // "". Trim then strips leading and trailing whitespace, turning
                                   // "  ABC   " into "ABC".
                                   i_admin = dr["i_admin"].ToString().Trim();
            i_aptoand = dr["i_aptoand"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_aptoand"]);
			i_loccod = dr["i_loccod"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_loccod"]);
            i_aquec = dr["i_aquec"].ToString().Trim();
            i_areaconst =  dr["i_areaconst"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_areaconst"]);
            i_areaterreno = dr["i_areaterreno"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_areaterreno"]);
            i_bairro = dr["i_bairro"].ToString().Trim();
            i_categoria = dr["i_categoria"].ToString().Trim();
            i_cep = dr["i_cep"].ToString().Trim();
            i_chave = dr["i_chave"].ToString().Trim();
            i_churras = dr["i_churras"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_churras"]);
            i_cida = dr["i_cida"].ToString().Trim();
            i_clicod = dr["i_clicod"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_clicod"]);
            i_closet = dr["i_closet"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_closet"]);
            i_construcao = dr["i_construcao"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_construcao"]);
            i_construtora = dr["i_construtora"].ToString().Trim();
            i_corsan = dr["i_corsan"].ToString().Trim();
            i_cozinha = dr["i_cozinha"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_cozinha"]);
            i_desocupacao = dr["i_desocupacao"].ToString().Trim();
            i_despensa = dr["i_despensa"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_despensa"]);
            i_dorm = dr["i_dorm"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_dorm"]);
            i_dormempr = dr["i_dormempr"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_dormempr"]);
            i_empreend = dr["i_empreend"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_empreend"]);
            i_ende = dr["i_ende"].ToString().Trim();
            i_entlat = dr["i_entlat"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_entlat"]);
            i_entrega = dr["i_entrega"].ToString().Trim();
            i_est = dr["i_est"].ToString().Trim();
            i_frente = dr["i_frente"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_frente"]);
            i_fundos = dr["i_fundos"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_fundos"]);
            i_garagem = dr["i_garagem"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_garagem"]);
            i_garcob = dr["i_garcob"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_garcob"]);
            // A NULL i_id also becomes 0, so code that tells rows apart by i_id cannot separate a
            // NULL value from a real 0.
            i_id = dr["i_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_id"]);
            i_idplaca = dr["i_idplaca"].ToString().Trim();
            i_jardim = dr["i_jardim"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_jardim"]);
            i_lado1 = dr["i_lado1"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_lado1"]);
            i_lado2 = dr["i_lado2"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_lado2"]);
            i_lareira = dr["i_lareira"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_lareira"]);
            i_lavabo = dr["i_lavabo"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_lavabo"]);
            i_lavanderia = dr["i_lavanderia"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_lavanderia"]);
            i_matricula = dr["i_matricula"].ToString().Trim();
            i_mettotal =  dr["i_mettotal"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_mettotal"]);
            i_nr = dr["i_nr"].ToString().Trim();
            i_piscadult = dr["i_piscadult"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_piscadult"]);
            i_piscinf = dr["i_piscinf"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_piscinf"]);
            i_play = dr["i_play"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_play"]);
            i_portao = dr["i_portao"].ToString().Trim();
            i_possolar = dr["i_possolar"].ToString().Trim();
            i_ptoref = dr["i_ptoref"].ToString().Trim();
            i_qtdandar = dr["i_qtdandar"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_qtdandar"]);
            i_quadra =  dr["i_quadra"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_quadra"]);
            i_quintal = dr["i_quintal"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_quintal"]);
            i_referencia = dr["i_referencia"].ToString().Trim();
            i_rge = dr["i_rge"].ToString().Trim();
            i_sacada = dr["i_sacada"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_sacada"]);
            i_sala = dr["i_sala"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_sala"]);
            i_salaof = dr["i_salaof"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_salaof"]);
            i_salaoj = dr["i_salaoj"].ToString().Trim();
            i_sauna = dr["i_sauna"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_sauna"]);
            i_situac = dr["i_situac"].ToString().Trim();
            i_tipo = dr["i_tipo"].ToString().Trim();
            i_wc = dr["i_wc"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_wc"]);
            i_wcempr = dr["i_wcempr"] is System.DBNull ? 0 : Convert.ToInt32(dr["i_wcempr"]);
            i_aluguel = dr["i_aluguel"].ToString().Trim();
            i_areaverd = dr["i_areaverd"].ToString().Trim();
            i_arrend = dr["i_arrend"].ToString().Trim();
            i_contrato = dr["i_contrato"].ToString().Trim();
            i_escritura = dr["i_escritura"].ToString().Trim();
            i_habite = dr["i_habite"].ToString().Trim();
            i_inss = dr["i_inss"].ToString().Trim();
            i_inventario = dr["i_inventario"].ToString().Trim();
            i_planta = dr["i_planta"].ToString().Trim();
            i_venda = dr["i_venda"].ToString().Trim();
            i_placa = dr["i_placa"].ToString().Trim();
            i_cond = dr["i_cond"].ToString().Trim();
            i_cmatricula = dr["i_cmatricula"].ToString().Trim();
            i_descricao = dr["i_descricao"].ToString().Trim();
            i_pavim = dr["i_pavim"].ToString().Trim();
            i_forro = dr["i_forro"].ToString().Trim();
            // The five i_vlr doubles follow the same NULL-to-0 rule, so a missing value and an
            // explicit zero read the same.
            i_vlralug =  dr["i_vlralug"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_vlralug"]);
            i_vlrvend =  dr["i_vlrvend"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_vlrvend"]);
            i_vlrcond =  dr["i_vlrcond"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_vlrcond"]);
            i_vlradmin =  dr["i_vlradmin"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_vlradmin"]);
            i_vlrsind =  dr["i_vlrsind"] is System.DBNull ? 0 : Convert.ToDouble(dr["i_vlrsind"]);
            // A NULL i_foto column yields an empty string, not null, so an unset slot has to be
            // detected by testing for empty.
            i_foto1 = dr["i_foto1"].ToString().Trim();
            i_foto2 = dr["i_foto2"].ToString().Trim();
            i_foto3 = dr["i_foto3"].ToString().Trim();
            i_foto4 = dr["i_foto4"].ToString().Trim();
            i_foto5 = dr["i_foto5"].ToString().Trim();
            i_foto6 = dr["i_foto6"].ToString().Trim();
            i_foto7 = dr["i_foto7"].ToString().Trim();
            i_foto8 = dr["i_foto8"].ToString().Trim();
            i_foto9 = dr["i_foto9"].ToString().Trim();
            i_foto10 = dr["i_foto10"].ToString().Trim();
            i_tpimovel = dr["i_tpimovel"].ToString().Trim();
            // Marks the object as built from a row; this is the only place the class assigns
            // i_usa.
            i_usa = true;
        }
    }
}
