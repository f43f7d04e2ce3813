/*
 * Maps one reader row to a record where ids and small counts become ints, with null read as 0, and
 * text columns become trimmed strings, with null read as empty. Only the reader constructor fills
 * fields, reading each column by name. It does not touch tec_qtd or tec_data, so they stay 0 and
 * null unless a caller sets them.
 */
using System;
using Npgsql;
using HIRO;

namespace CLASSE
{
    public class CL_Esttec
    {
        public int tec_id { get; set; }
        public string tec_cod { get; set; }
        public int tec_ngrupo { get; set; }
        public int tec_nsgrup { get; set; }
        public string tec_nome { get; set; }
        public int tec_nrec { get; set; }
        public int tec_artig { get; set; }
        public int tec_nota { get; set; }
        public string tec_cultur { get; set; }
        public string tec_diag { get; set; }
        public string tec_dosag { get; set; }
        public string tec_carenc { get; set; }
        public string tec_epoca { get; set; }
        public string tec_equip { get; set; }
        public string tec_fitoto { get; set; }
        public string tec_toxici { get; set; }
        public string tec_obs1 { get; set; }
        public string tec_obs2 { get; set; }
        public string tec_obs3 { get; set; }
        public string tec_ativo { get; set; }
        public string tec_epoca2 { get; set; }
        public string tec_ncomer { get; set; }
        public string tec_niativ { get; set; }
        public string tec_formu { get; set; }
        public string tec_concen { get; set; }
        public string tec_undcom { get; set; }
        public int tec_unsiga { get; set; }
        public int tec_musiga { get; set; }
        public string tec_mapa { get; set; }
        public int tec_undmul { get; set; }
        public int tec_diviso { get; set; }
        public double tec_qtd { get; set; }
        public string tec_data { get; set; }

        public CL_Esttec()
        {
        }
        /// <summary>
        /// Every column named below must exist in the query result, or the by-name lookup throws
        /// before the object is complete.
        /// </summary>
        public CL_Esttec(NpgsqlDataReader dr)
        {
            // Convert.ToInt32 accepts any numeric column type, but a value outside the int range
            // throws OverflowException. A fractional value is rounded to the nearest integer, with
            // halves going to the even neighbour, so 2.5 becomes 2.
            tec_id = dr["tec_id"] is DBNull ? 0 : Convert.ToInt32(dr["tec_id"]);
            tec_cod = dr["tec_cod"].ToString().Trim();
            tec_ngrupo = dr["tec_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["tec_ngrupo"]);
            tec_nsgrup = dr["tec_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["tec_nsgrup"]);
            tec_nome = dr["tec_nome"].ToString().Trim();
            tec_nrec = dr["tec_nrec"] is DBNull ? 0 : Convert.ToInt32(dr["tec_nrec"]);
            tec_artig = dr["tec_artig"] is DBNull ? 0 : Convert.ToInt32(dr["tec_artig"]);
            tec_nota = dr["tec_nota"] is DBNull ? 0 : Convert.ToInt32(dr["tec_nota"]);
            // Free-text columns like this one keep their inner spaces and line breaks; only the
            // ends are trimmed, and a null becomes an empty string rather than null.
            tec_cultur = dr["tec_cultur"].ToString().Trim();
            tec_diag = dr["tec_diag"].ToString().Trim();
            tec_dosag = dr["tec_dosag"].ToString().Trim();
            tec_carenc = dr["tec_carenc"].ToString().Trim();
            tec_epoca = dr["tec_epoca"].ToString().Trim();
            tec_equip = dr["tec_equip"].ToString().Trim();
            tec_fitoto = dr["tec_fitoto"].ToString().Trim();
            tec_toxici = dr["tec_toxici"].ToString().Trim();
            tec_obs1 = dr["tec_obs1"].ToString().Trim();
            tec_obs2 = dr["tec_obs2"].ToString().Trim();
            tec_obs3 = dr["tec_obs3"].ToString().Trim();
            tec_ativo = dr["tec_ativo"].ToString().Trim();
            tec_epoca2 = dr["tec_epoca2"].ToString().Trim();
            tec_ncomer = dr["tec_ncomer"].ToString().Trim();
            tec_niativ = dr["tec_niativ"].ToString().Trim();
            tec_formu = dr["tec_formu"].ToString().Trim();
            tec_concen = dr["tec_concen"].ToString().Trim();
            tec_undcom = dr["tec_undcom"].ToString().Trim();
            // These integer codes are read the same way as the ids above, so a stored 0 and a null
            // both come out as 0.
            tec_unsiga = dr["tec_unsiga"] is DBNull ? 0 : Convert.ToInt32(dr["tec_unsiga"]);
            tec_musiga = dr["tec_musiga"] is DBNull ? 0 : Convert.ToInt32(dr["tec_musiga"]);
            tec_mapa = dr["tec_mapa"].ToString().Trim();
            // tec_undmul and tec_diviso are kept as ints, so any fraction in the column is rounded
            // as described for tec_id.
            tec_undmul = dr["tec_undmul"] is DBNull ? 0 : Convert.ToInt32(dr["tec_undmul"]);
            tec_diviso = dr["tec_diviso"] is DBNull ? 0 : Convert.ToInt32(dr["tec_diviso"]);

        }
    }
}
