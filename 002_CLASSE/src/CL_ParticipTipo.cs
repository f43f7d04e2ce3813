using Npgsql;
using System;
using System.Data.SqlClient;

namespace CLASSE
{
    /// <summary>
    /// Only t_cod, t_nome and t_tpcobr come from the reader. The totals stay 0 until the caller
    /// accumulates them.
    /// </summary>
    public class CL_ParticipTipo
    {
        /// <summary>
        /// Construtor que recebe um NpgsqlDataReader.
        /// </summary>
        /// <param name="dr">NpgsqlDataReader executado com SELECT.</param>
        public CL_ParticipTipo(NpgsqlDataReader dr)
        {
            // No DBNull check is needed here, since DBNull.ToString() gives an empty string. A
            // missing column still throws IndexOutOfRangeException.
            this.t_cod = dr["t_cod"].ToString().Trim();
            this.t_nome = dr["t_nome"].ToString().Trim();
            this.t_tpcobr = dr["t_tpcobr"].ToString().Trim();
        }

        /// <summary>
        /// Codigo da tabela.
        /// </summary>
        public string t_cod { get; set; }

        /// <summary>
        /// Nome.
        /// </summary>
        public string t_nome { get; set; }

        /// <summary>
        /// Total acumulado do valor das mercadorias.
        /// </summary>
        public double t_total { get; set; }

        /// <summary>
        /// Total acumulado do valor de venda.
        /// </summary>
        public double t_venda { get; set; }

        /// <summary>
        /// Total acumulado do valor de compra.
        /// </summary>
        public double t_compra { get; set; }

        /// <summary>
        /// Loaded from t_tpcobr, with surrounding spaces removed.
        /// </summary>
        public string t_tpcobr { get; set; }

        /// <summary>
        /// Construtor vazio da Classe CL_ParticipTipo.
        /// </summary>
        public CL_ParticipTipo()
        {

        }

    }
}
