/*
 * Holds a vehicle and its owner, both loaded from one joined row. The reader constructor builds
 * prop from the particip columns first, then copies the ve_* columns. CL_Particip reads about
 * ninety named columns, so any query using this constructor must select the whole participant
 * column set, or the indexer throws before any ve_* field is set. The empty constructor creates a
 * blank CL_Particip, so prop is never null, though its strings stay null until set.
 */
using System;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// A vehicle or machine from the veiculo table, keyed by chassis (ve_chassi), with its owner
    /// (ve_prop, a particip code) loaded into prop from the same joined row.
    /// </summary>
    public class CL_Veiculos
    {
        public string ve_chassi { get; set; }
        public string ve_placa { get; set; }
        public int ve_prop { get; set; }
        public string ve_nompro { get; set; }
        public string ve_modelo { get; set; }
        public string ve_serie { get; set; }
        public string ve_anofab { get; set; }
        public string ve_anomod { get; set; }
        public string ve_estmaq { get; set; }
        public DateTime ve_dtvenda { get; set; }
        public DateTime ve_dtest { get; set; }
        public DateTime ve_vctgar { get; set; }
        public string ve_enttec { get; set; }
        public string ve_marca { get; set; }
        public string ve_renavam { get; set; }
        public string ve_aro { get; set; }
        public DateTime ve_ultrevisao { get; set; }
        public int ve_kmultrevisao { get; set; }
        public int ve_kmatual { get; set; }
        public DateTime ve_ultmanut { get; set; }
        public DateTime ve_proxrevisao { get; set; }
        public int ve_qtdoxigparede { get; set; }
        public int ve_qtdoxigtorpedo { get; set; }
        public string ve_tipoveiculo { get; set; }
        public string ve_ativo { get; set; }
        public CL_Particip prop { get; set; }

        public CL_Veiculos()
        {
            // Keeps prop non-null, so the owner fields of a new vehicle can be read without a null
            // check. estado, cadmun and identificacao inside prop are still null.
            prop = new CL_Particip();
        }

        /// <summary>
        /// The row must carry the veiculo columns and the particip columns of the owner; the
        /// service and trip queries join veiculo with LEFT JOIN, so NULL numbers become 0, NULL
        /// text "" and NULL dates 01/01/0001.
        /// </summary>
        public CL_Veiculos(NpgsqlDataReader dr)
        {
            prop = new CL_Particip(dr);
            ve_chassi = dr["ve_chassi"].ToString().Trim();
            ve_placa = dr["ve_placa"].ToString().Trim();
            // ve_prop and prop.p_clicod come from different columns, ve_prop and p_cod, so they
            // can differ. For example, ve_prop 12 in a row whose participant columns are NULL
            // leaves prop.p_clicod at 0.
            ve_prop = dr["ve_prop"] is DBNull ? 0 : Convert.ToInt32(dr["ve_prop"]);
            ve_nompro = dr["ve_nompro"].ToString().Trim();
            ve_modelo = dr["ve_modelo"].ToString().Trim();
            ve_serie = dr["ve_serie"].ToString().Trim();
            ve_anofab = dr["ve_anofab"].ToString().Trim();
            ve_anomod = dr["ve_anomod"].ToString().Trim();
            ve_estmaq = dr["ve_estmaq"].ToString().Trim();
            // DateTime.MinValue is the same value as the "01/01/0001" that CL_Particip uses for
            // NULL dates, so one comparison detects a missing date on either object.
            ve_dtvenda = dr["ve_dtvenda"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["ve_dtvenda"]);
            ve_dtest = dr["ve_dtest"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["ve_dtest"]);
            ve_vctgar = dr["ve_vctgar"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["ve_vctgar"]);
            ve_enttec = dr["ve_enttec"].ToString().Trim();
            ve_marca = dr["ve_marca"].ToString().Trim();
            ve_renavam = dr["ve_renavam"].ToString().Trim();
            ve_aro = dr["ve_aro"].ToString().Trim();
            ve_ultrevisao = dr["ve_ultrevisao"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["ve_ultrevisao"]);
            ve_kmultrevisao = dr["ve_kmultrevisao"] is DBNull ? 0 : Convert.ToInt32(dr["ve_kmultrevisao"]);
            ve_kmatual = dr["ve_kmatual"] is DBNull ? 0 : Convert.ToInt32(dr["ve_kmatual"]);
            ve_ultmanut = dr["ve_ultmanut"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["ve_ultmanut"]);
            ve_proxrevisao = dr["ve_proxrevisao"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["ve_proxrevisao"]);
            ve_qtdoxigparede = dr["ve_qtdoxigparede"] is DBNull ? 0 : Convert.ToInt32(dr["ve_qtdoxigparede"]);
            ve_qtdoxigtorpedo = dr["ve_qtdoxigtorpedo"] is DBNull ? 0 : Convert.ToInt32(dr["ve_qtdoxigtorpedo"]);
            // ve_tipoveiculo and ve_ativo are kept as trimmed text codes; no allowed values are
            // checked here.
            ve_tipoveiculo = dr["ve_tipoveiculo"].ToString().Trim();
            ve_ativo = dr["ve_ativo"].ToString().Trim();
        }
    }
}
