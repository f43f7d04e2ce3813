/*
 * Holds one stored biometric sample with its owner key, hand and finger labels and registration
 * time, read from the current reader row.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_ParticipBiometria
    {
        public int pb_id { get; set; }
        public int pb_clicod { get; set; }
        public string pb_mao { get; set; }
        public string pb_dedo { get; set; }
        public byte[] pb_biometria { get; set; }
        public DateTime pb_cadastro { get; set; }

        public CL_ParticipBiometria()
        {

        }

        public CL_ParticipBiometria(NpgsqlDataReader dr)
        {
            pb_id = dr["pb_id"] is DBNull ? 0 : Convert.ToInt32(dr["pb_id"]);
            pb_clicod = dr["pb_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["pb_clicod"]);
            // A null blob stays null rather than becoming an empty array, so consumers must check
            // before using the bytes. The cast throws if the column does not hold a byte array.
            pb_biometria = dr["pb_biometria"] is DBNull ? null : (byte[])dr["pb_biometria"];
            pb_dedo = dr["pb_dedo"].ToString().Trim();
            pb_mao = dr["pb_mao"].ToString().Trim();
            pb_cadastro = dr["pb_cadastro"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["pb_cadastro"]);
        }
    }
}
