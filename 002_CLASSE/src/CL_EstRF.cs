/*
 * Turns one reader row into a record of codes, names, dates and a send flag, attaching a
 * CL_RetPisCof built from the same row, turning nulls into zero, empty strings or the minimum
 * date, and deriving a composite key string.
 */
using System;
using Npgsql;
using System.Collections.Generic;

namespace CLASSE
{
    public class CL_EstRF
    {
        public int est_id { get; set; }
        public string est_cod { get; set; }
        public int est_ngrupo { get; set; }
        public int est_nsgrup { get; set; }
        public string est_nome { get; set; }
        public string est_cfisc { get; set; }
        public string est_tpprod { get; set; }
        public string est_empresa { get; set; }
        public string est_sufixo { get; set; }
        public DateTime est_dtainc { get; set; }
        public DateTime est_dtacons { get; set; }
        public DateTime est_retorno { get; set; }
        public string est_ctrreg { get; set; }
        public Boolean est_enviar { get; set; }
        public CL_RetPisCof retpiscof { get; set; }
        /// <summary>
        /// Neither constructor fills this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<CL_RetIcms> reticms { get; set; }

        public CL_EstRF()
        {
        }
        public CL_EstRF(NpgsqlDataReader dr)
        {
            retpiscof = new CL_RetPisCof(dr);
            est_id = dr["est_id"] is DBNull ? 0 : Convert.ToInt32(dr["est_id"]);
            est_cod = dr["est_cod"].ToString().Trim();
            est_ngrupo = dr["est_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["est_ngrupo"]);
            est_nsgrup = dr["est_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["est_nsgrup"]);
            est_nome = dr["est_nome"].ToString().Trim();
            est_cfisc = dr["est_cfisc"].ToString().Trim();
            est_tpprod = dr["est_tpprod"].ToString().Trim();
            est_empresa = dr["est_empresa"].ToString().Trim();
            // The column read is est_sulfix, not est_sufixo; renaming either side breaks this
            // mapping.
            est_sufixo = dr["est_sulfix"].ToString().Trim();
            // A null date becomes 1 January of year 1, equal to default(DateTime), so a null
            // column cannot be told apart from an unset property; the text reads the same in
            // day-first and month-first cultures.
            est_dtainc = dr["est_dtainc"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_dtainc"]);
            est_dtacons = dr["est_dtacons"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_dtacons"]);
            est_retorno = dr["est_retorno"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_retorno"]);
            // Joins code, group and suffix with pipes and leaves out est_nsgrup: code "A1", group
            // 3 and suffix "B" give "A1|3|B".
            est_ctrreg = est_cod + "|" + est_ngrupo + "|" + est_sufixo;
            // Only objects loaded from a reader start flagged true; the empty constructor leaves
            // it false.
            est_enviar = true;
        }
    }
}
