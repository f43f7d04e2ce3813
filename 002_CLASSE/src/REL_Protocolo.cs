/*
 * Builds one report row from the current row of an Npgsql data reader, copying columns into flat
 * properties grouped by the emp_, p_, e_, o_ and mec_ prefixes. Text values are trimmed and stored
 * as strings, while o_cod, emp_nr and o_emis are converted to typed values, so those three columns
 * must hold convertible data.
 */
using System;

namespace CLASSE
{
    public class REL_Protocolo
    {
        public int o_cod { get; set; }
        public DateTime o_emis { get; set; }
        public string emp_nome { get; set; }
        public string emp_ende { get; set; }
        /// <summary>
        /// An int here, unlike the string emp_nr in REL_Patrimon; the constructor converts it, so
        /// the column must be numeric and not null.
        /// </summary>
        public int emp_nr { get; set; }
        public string emp_bairro { get; set; }
        public string emp_cida { get; set; }
        public string emp_est { get; set; }
        public string emp_cep { get; set; }
        public string emp_comend { get; set; }
        public string emp_cgc { get; set; }
        public string emp_fone { get; set; }
        public string emp_foto { get; set; }
        public string p_nome { get; set; }
        public string p_ende { get; set; }
        public string p_nr { get; set; }
        public string p_comend { get; set; }
        public string p_bairro { get; set; }
        public string p_cida { get; set; }
        public string p_est { get; set; }
        public string p_cep { get; set; }
        public string p_cgc { get; set; }
        public string p_fone { get; set; }
        public string e_marca { get; set; }
        public string e_modelo { get; set; }
        public string e_serie { get; set; }
        public string e_descri { get; set; }
        public string e_patrimon { get; set; }
        public string o_aces { get; set; }
        public string o_obs { get; set; }
        public string img { get; set; }
        public string mec_nome { get; set; }
        public string o_serv { get; set; }

        /// <summary>
        /// Reads the reader's current row by column name, so the caller must already have advanced
        /// it with Read, and a missing column name makes the indexer throw. Several properties come
        /// from differently named columns: emp_ende from emp_end, e_marca from ma_nome, e_modelo
        /// from mo_nome and e_serie from e_nserie.
        /// </summary>
        public REL_Protocolo(Npgsql.NpgsqlDataReader dr)
        {

            // ToString().Trim() turns a database NULL (DBNull) into an empty string and strips
            // padding, so "  Loja  " becomes "Loja".
            this.emp_nome = dr["emp_nome"].ToString().Trim();
            this.emp_ende = dr["emp_end"].ToString().Trim();
            this.emp_nr = Convert.ToInt32(dr["emp_nr"]);
            this.emp_bairro = dr["emp_bairro"].ToString().Trim();
            this.emp_cida = dr["emp_cida"].ToString().Trim();
            this.emp_est = dr["emp_est"].ToString().Trim();
            this.emp_cep = dr["emp_cep"].ToString().Trim();
            this.emp_comend = dr["emp_comend"].ToString().Trim();
            this.emp_cgc = dr["emp_cgc"].ToString().Trim();
            this.emp_fone = dr["emp_fone"].ToString().Trim();
            this.emp_foto = dr["emp_foto"].ToString().Trim();

            this.p_nome = dr["p_nome"].ToString().Trim();
            this.p_ende = dr["p_ende"].ToString().Trim();
            this.p_nr = dr["p_nr"].ToString().Trim();
            this.p_comend = dr["p_comend"].ToString().Trim();
            this.p_bairro = dr["p_bairro"].ToString().Trim();
            this.p_cida = dr["p_cida"].ToString().Trim();
            this.p_est = dr["p_est"].ToString().Trim();
            this.p_cep = dr["p_cep"].ToString().Trim();
            this.p_cgc = dr["p_cgc"].ToString().Trim();
            this.p_fone = dr["p_fone"].ToString().Trim();

            // Convert.ToInt32 and Convert.ToDateTime throw on DBNull or unconvertible values, so a
            // NULL in o_cod, o_emis or emp_nr aborts construction.
            this.o_cod = Convert.ToInt32(dr["o_cod"]);
            this.o_emis = Convert.ToDateTime(dr["o_emis"]);
            this.o_obs = dr["o_obs"].ToString().Trim();
            this.o_aces = dr["o_aces"].ToString().Trim();
            this.o_serv = dr["o_serv"].ToString().Trim();
            this.e_marca = dr["ma_nome"].ToString().Trim();
            this.e_modelo = dr["mo_nome"].ToString().Trim();
            this.e_serie = dr["e_nserie"].ToString().Trim();
            this.e_descri = dr["e_descri"].ToString().Trim();
            this.e_patrimon = dr["e_patrimon"].ToString().Trim();
            this.mec_nome = dr["mec_nome"].ToString().Trim();

        }


    }
}
