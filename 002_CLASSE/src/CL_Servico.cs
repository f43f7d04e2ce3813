/*
 * Maps one row of an Npgsql data reader onto a service order object and turns database nulls into
 * 0, empty strings or the minimum date, so no property ends up holding DBNull. The reader
 * constructor first builds the participant, technician and vehicle objects from the same current
 * row. It then reads the os_ columns and copies the technician name and vehicle chassis out of
 * those nested objects. The parameterless constructor sets nothing, for callers that fill the
 * object by hand.
 */
using Npgsql;
using System;
using System.Collections.Generic;

namespace CLASSE {

    public class CL_Servico {

        /// <summary>
        /// Integer fields read from the row become 0 when their column is null, so a stored 0 and a
        /// missing value look the same.
        /// </summary>
        public int os_cod { get; set; }
        public int os_cliente { get; set; }
        public int os_clifat { get; set; }
        /// <summary>
        /// A date set from a null column holds 01/01/0001 00:00. That equals DateTime.MinValue and
        /// an unset date from the parameterless constructor, so one comparison covers both cases.
        /// </summary>
        public DateTime os_emis { get; set; }
        public DateTime os_entrega { get; set; }
        public DateTime os_termino { get; set; }
        public string os_veiculo { get; set; }
        public int os_mecanic { get; set; }
        public string os_clinome { get; set; }
        public string os_cliende { get; set; }
        public string os_clifone { get; set; }
        public string os_placa { get; set; }
        public string os_vemode { get; set; }
        public string os_hemis { get; set; }
        public string os_tipo { get; set; }
        public string os_defeito { get; set; }
        public string os_executado { get; set; }
        public string os_naoexecutado { get; set; }
        public string os_hprom { get; set; }
        /// <summary>
        /// os_cod1 to os_cod22 each copy the column of the same name, trimmed. A null column gives
        /// an empty string, never null.
        /// </summary>
        public string os_cod1 { get; set; }
        public string os_cod2 { get; set; }
        public string os_cod3 { get; set; }
        public string os_cod4 { get; set; }
        public string os_cod5 { get; set; }
        public string os_cod6 { get; set; }
        public string os_cod7 { get; set; }
        public string os_cod8 { get; set; }
        public string os_cod9 { get; set; }
        public string os_cod10 { get; set; }
        public string os_cod11 { get; set; }
        public string os_cod12 { get; set; }
        public string os_cod13 { get; set; }
        public string os_cod14 { get; set; }
        public string os_cod15 { get; set; }
        public string os_cod16 { get; set; }
        public string os_cod17 { get; set; }
        public string os_cod18 { get; set; }
        public string os_cod19 { get; set; }
        public string os_cod20 { get; set; }
        public string os_cod21 { get; set; }
        public string os_cod22 { get; set; }
        public string os_realiz1 { get; set; }
        public string os_realiz2 { get; set; }
        /// <summary>
        /// Has no column of its own: the reader constructor copies it from tecnico.mec_nome.
        /// </summary>
        public string os_mecnome { get; set; }
        public string os_nexe1 { get; set; }
        public string os_nexe2 { get; set; }
        public string os_nexe3 { get; set; }
        public string os_nexe4 { get; set; }
        public string os_placaat { get; set; }
        public int os_tipoos { get; set; }
        public int os_status { get; set; }
        public string os_horim { get; set; }
        public string os_obs1 { get; set; }
        public string os_descser { get; set; }
        public string os_pneu { get; set; }
        public string os_sertacog { get; set; }
        public string os_marcatacog { get; set; }
        public string os_constante { get; set; }
        public string os_gru { get; set; }
        public string os_modelotacog { get; set; }
        public string os_redutor { get; set; }
        /// <summary>
        /// Six selop and six seloa slots, each read from the column of the same name.
        /// </summary>
        public string os_selop1 { get; set; }
        public string os_selop2 { get; set; }
        public string os_selop3 { get; set; }
        public string os_selop4 { get; set; }
        public string os_selop5 { get; set; }
        public string os_selop6 { get; set; }
        public string os_seloa1 { get; set; }
        public string os_seloa2 { get; set; }
        public string os_seloa3 { get; set; }
        public string os_seloa4 { get; set; }
        public string os_seloa5 { get; set; }
        public string os_seloa6 { get; set; }
        public string os_bobina { get; set; }
        /// <summary>
        /// Null columns become 0.0, so a zero reading and a missing one cannot be told apart.
        /// </summary>
        public double os_velmax { get; set; }
        public double os_velmin { get; set; }
        public double os_velmedia { get; set; }
        public double os_desvio { get; set; }
        /// <summary>
        /// Copied from veiculo.ve_chassi instead of being read from an os_ column.
        /// </summary>
        public string os_chassi { get; set; }
        /// <summary>
        /// The reader constructor builds these from the same row, so they are set after it; after
        /// the parameterless constructor they stay null.
        /// </summary>
        public CL_Particip Particip { get; set; }
        public CL_Mecanico tecnico { get; set; }
        public CL_Veiculos veiculo { get; set; }
        /// <summary>
        /// Neither constructor fills this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<CL_Requis> Requis { get; set; }
        /// <summary>
        /// Not read from the row, so it is false unless a caller sets it.
        /// </summary>
        public bool os_faturar {get;set;}
        public int os_nota { get; set; }
        public string os_serienf { get; set;}
        public string os_aro {get;set;}

        /// <summary>
        /// Reads the reader's current row, so Read must already have returned true. If the row
        /// lacks any column named below, the indexer throws and no object is created.
        /// </summary>
        public CL_Servico(NpgsqlDataReader dr) {
            
            // Instancia pessoa, técnico e veículo
            Particip = new CL_Particip(dr);
            // tecnico and veiculo must exist before the os_mecnome and os_chassi assignments
            // further down, which read from them.
            tecnico = new CL_Mecanico(dr);
            veiculo = new CL_Veiculos(dr);

            os_cod = dr["os_cod"] is System.DBNull ? 0 : Convert.ToInt32(dr["os_cod"]);
            // ToString on a DBNull value gives an empty string, and Trim drops padding, so "ABC
            // " is stored as "ABC".
            os_cliende = dr["os_cliende"].ToString().Trim();
            os_cliente = dr["os_cliente"] is System.DBNull ? 0 : Convert.ToInt32(dr["os_cliente"]);
            os_clifone = dr["os_clifone"].ToString().Trim();
            os_clinome = dr["os_clinome"].ToString().Trim();
            // Convert.ToDateTime parses this literal with the current culture. Day and month are
            // both 01, so day-month and month-day order give the same 1 January of year 1.
            os_emis = dr["os_emis"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["os_emis"]);
            os_entrega = dr["os_entrega"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["os_entrega"]);
            os_hemis = dr["os_hemis"].ToString().Trim();
            os_hprom = dr["os_hprom"].ToString().Trim();
            os_mecanic = dr["os_mecanic"] is System.DBNull ? 0 : Convert.ToInt32(dr["os_mecanic"]);
            os_placa = dr["os_placa"].ToString().Trim();
            os_termino = dr["os_termino"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["os_termino"]);
            os_tipo = dr["os_tipo"].ToString().Trim();
            os_veiculo = dr["os_veiculo"].ToString().Trim();
            os_vemode = dr["os_vemode"].ToString().Trim();
            os_cod1 = dr["os_cod1"].ToString().Trim();
            os_cod2 = dr["os_cod2"].ToString().Trim();
            os_cod3 = dr["os_cod3"].ToString().Trim();
            os_cod4 = dr["os_cod4"].ToString().Trim();
            os_cod5 = dr["os_cod5"].ToString().Trim();
            os_cod6 = dr["os_cod6"].ToString().Trim();
            os_cod7 = dr["os_cod7"].ToString().Trim();
            os_cod8 = dr["os_cod8"].ToString().Trim();
            os_cod9 = dr["os_cod9"].ToString().Trim();
            os_cod10 = dr["os_cod10"].ToString().Trim();
            os_cod11 = dr["os_cod11"].ToString().Trim();
            os_cod12 = dr["os_cod12"].ToString().Trim();
            os_cod13 = dr["os_cod13"].ToString().Trim();
            os_cod14 = dr["os_cod14"].ToString().Trim();
            os_cod15 = dr["os_cod15"].ToString().Trim();
            os_cod16 = dr["os_cod16"].ToString().Trim();
            os_cod17 = dr["os_cod17"].ToString().Trim();
            os_cod18 = dr["os_cod18"].ToString().Trim();
            os_cod19 = dr["os_cod19"].ToString().Trim();
            os_cod20 = dr["os_cod20"].ToString().Trim();
            os_cod21 = dr["os_cod21"].ToString().Trim();
            os_cod22 = dr["os_cod22"].ToString().Trim();
            os_nexe1 = dr["os_nexe1"].ToString().Trim();
            os_nexe2 = dr["os_nexe2"].ToString().Trim();
            os_nexe3 = dr["os_nexe3"].ToString().Trim();
            os_nexe4 = dr["os_nexe4"].ToString().Trim();
            os_realiz1 = dr["os_realiz1"].ToString().Trim();
            os_realiz2 = dr["os_realiz2"].ToString().Trim();
            // Convert.ToInt32 takes whatever numeric type the column returns; a fractional decimal
            // would be rounded to the nearest integer, ties to even.
            os_clifat = dr["os_clifat"] is System.DBNull ? 0 : Convert.ToInt32(dr["os_clifat"]);
            os_obs1 = dr["os_obs1"].ToString().Trim();
            os_placaat = dr["os_placaat"].ToString().Trim();
            os_tipoos = dr["os_tipoos"] is System.DBNull ? 0 : Convert.ToInt32(dr["os_tipoos"]);
            os_status = dr["os_status"] is System.DBNull ? 0 : Convert.ToInt32(dr["os_status"]);
            os_horim = dr["os_horim"].ToString().Trim();
            os_descser = dr["os_descser"].ToString().Trim();
            os_mecnome = tecnico.mec_nome;
            os_pneu = dr["os_pneu"].ToString(). Trim();
            os_sertacog = dr["os_sertacog"].ToString().Trim();
            os_marcatacog= dr["os_marcatacog"].ToString().Trim(); ;
            os_constante = dr["os_constante"].ToString().Trim(); ;
            os_gru = dr["os_gru"].ToString().Trim(); ;
            os_modelotacog = dr["os_modelotacog"].ToString().Trim(); ;
            os_redutor = dr["os_redutor"].ToString().Trim(); ;
            os_selop1 = dr["os_selop1"].ToString().Trim(); ;
            os_selop2 = dr["os_selop2"].ToString().Trim(); ;
            os_selop3 = dr["os_selop3"].ToString().Trim(); ;
            os_selop4 = dr["os_selop4"].ToString().Trim(); ;
            os_selop5 = dr["os_selop5"].ToString().Trim(); ;
            os_selop6 = dr["os_selop6"].ToString().Trim(); ;
            os_seloa1 = dr["os_seloa1"].ToString().Trim(); ;
            os_seloa2 = dr["os_seloa2"].ToString().Trim(); ;
            os_seloa3 = dr["os_seloa3"].ToString().Trim(); ;
            os_seloa4 = dr["os_seloa4"].ToString().Trim(); ;
            os_seloa5 = dr["os_seloa5"].ToString().Trim(); ;
            os_seloa6 = dr["os_seloa6"].ToString().Trim(); ;
            os_bobina = dr["os_bobina"].ToString().Trim();
            os_velmax = dr["os_velmax"] is System.DBNull ? 0 : Convert.ToDouble(dr["os_velmax"]);
            os_velmin = dr["os_velmin"] is System.DBNull ? 0 : Convert.ToDouble(dr["os_velmin"]);
            os_velmedia = dr["os_velmedia"] is System.DBNull ? 0 : Convert.ToDouble(dr["os_velmedia"]);
            os_desvio = dr["os_desvio"] is System.DBNull ? 0 : Convert.ToDouble(dr["os_desvio"]);
            os_nota = dr["os_nota"] is System.DBNull ? 0 : Convert.ToInt32(dr["os_nota"]);
            // The column is named os_serie, not os_serienf, so the row must supply os_serie.
            os_serienf = dr["os_serie"].ToString().Trim();
            os_aro = dr["os_aro"].ToString().Trim();
            // Comes only from the vehicle object built at the top, not from a column of the
            // service order itself.
            os_chassi = veiculo.ve_chassi;
        }

        /// <summary>
        /// Leaves numbers at 0, os_faturar false, strings and nested objects null, and dates at
        /// DateTime.MinValue.
        /// </summary>
        public CL_Servico() {

        }
    }
}
