/*
 * Loads one Npgsql row into a record holding its own n_ fields plus four related objects, each
 * built from the same reader row. Once the fields are read, four name strings are copied out of
 * those objects, so callers can use the names without going through the objects. The parameterless
 * constructor leaves every property, including the four objects, at its default.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_NotaTransferencia
    {
        public int n_id { get; set; }

        public DateTime n_data { get; set; }

        public int n_particip { get; set; }

        public int n_ccusto { get; set; }

        public int n_usuario { get; set; }

        public double n_qtdtot { get; set; }

        public double n_vlrtot { get; set; }

        public int n_nota { get; set; }

        public string n_chave { get; set; }

        public int n_status { get; set; }

        public string n_clinome { get; set; }

        public string n_clicida { get; set; }

        public string n_nomestatus { get; set; }

        public string n_nomeccusto { get; set; }

        public DateTime n_dtsol { get; set; }

        public int n_pedido { get; set; }

        public int n_nfilial { get; set; }

        public double n_royalt { get; set; }

        public CL_Particip particip { get; set; }

        public CL_Centrocustos ccusto { get; set; }

        public CL_Status status { get; set; }

        public CL_Filial filial { get; set; }

        public string n_obs { get; set; }

        public int n_condic { get; set; }

        public CL_NotaTransferencia(NpgsqlDataReader dr)
        {
            // The related objects are created before the n_ fields are read, and they must exist
            // before the name copies at the end. Every column they read must be in the same row as
            // the n_ columns.
            particip = new CL_Particip(dr);
            ccusto = new CL_Centrocustos(dr);
            status = new CL_Status(dr);
            filial = new CL_Filial(dr);

            n_id = dr["n_id"] is DBNull ? 0 : Convert.ToInt32(dr["n_id"]);
            // A NULL date becomes DateTime.MinValue through the 01/01/0001 literal, which parses
            // the same way in day-first and month-first cultures.
            n_data = dr["n_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["n_data"]);
            n_particip = dr["n_particip"] is DBNull ? 0 : Convert.ToInt32(dr["n_particip"]);
            n_ccusto = dr["n_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["n_ccusto"]);
            n_usuario = dr["n_usuario"] is DBNull ? 0 : Convert.ToInt32(dr["n_usuario"]);
            n_qtdtot = dr["n_qtdtot"] is DBNull ? 0 : Convert.ToDouble(dr["n_qtdtot"]);
            n_vlrtot = dr["n_vlrtot"] is DBNull ? 0 : Convert.ToDouble(dr["n_vlrtot"]);
            n_nota = dr["n_nota"] is DBNull ? 0 : Convert.ToInt32(dr["n_nota"]);
            n_status = dr["n_status"] is DBNull ? 0 : Convert.ToInt32(dr["n_status"]);
            n_chave = dr["n_chave"].ToString().Trim();
            n_dtsol = dr["n_dtsol"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["n_dtsol"]);
            n_pedido = dr["n_pedido"] is DBNull ? 0 : Convert.ToInt32(dr["n_pedido"]);
            n_nfilial = dr["n_nfilial"] is DBNull ? 0 : Convert.ToInt32(dr["n_nfilial"]);
            n_royalt = dr["n_royalt"] is DBNull ? 0 : Convert.ToDouble(dr["n_royalt"]);
            n_obs = dr["n_obs"].ToString().Trim();
            n_condic = dr["n_condic"] is DBNull ? 0 : Convert.ToInt32(dr["n_condic"]);

            // These are copies taken once, during construction. filial is built, but nothing from
            // it is copied here.
            n_clinome = particip.p_nome;
            n_clicida = particip.p_cida;
            n_nomestatus = status.s_nome;
            n_nomeccusto = ccusto.c_nome;
        }

        public CL_NotaTransferencia()
        {

        }
    }
}
