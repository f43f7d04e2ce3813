/*
 * Maps one row of an open Npgsql reader onto a token record. Both reader constructors read columns
 * by name, so the query must return every column they name. Neither advances the reader, so the
 * caller must call Read first.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_Tokens
    {

        public int id { get; set; }
        public string token { get; set; }
        public string conexao { get; set; }
        public string empresa { get; set; }

        public CL_Tokens(NpgsqlDataReader dr)
        {
            // A NULL id becomes 0. The text columns below go through ToString, which turns a NULL
            // into an empty string before Trim runs.
            id = dr["id"] is DBNull ? 0 : System.Convert.ToInt32(dr["id"]);
            token = dr["token"].ToString().Trim();
            conexao = dr["conexao"].ToString().Trim();
            empresa = dr["empresa"].ToString().Trim();
        }

    }
    public class CL_TokenWS
    {

        public int id { get; set; }

        public string token { get; set; }
        public string username { get; set; }
        public string ws { get; set; }
        public string conexao { get; set; }
        public string empresa { get; set; }
        public DateTime expira { get; set; }
        public string strexpira { get; set; }

        public CL_TokenWS(NpgsqlDataReader dr)
        {
            id = dr["id"] is DBNull ? 0 : System.Convert.ToInt32(dr["id"]);
            token = dr["token"].ToString().Trim();
            username = dr["username"].ToString().Trim();
            ws = dr["ws"].ToString().Trim();
            conexao = dr["conexao"].ToString().Trim();
            empresa = dr["empresa"].ToString().Trim();
            // A NULL expira becomes DateTime.MinValue. strexpira is read from its own column, so
            // nothing here keeps the two in step.
            expira = dr["expira"] is DBNull ? DateTime.MinValue : System.Convert.ToDateTime(dr["expira"]); 
            strexpira = dr["strexpira"].ToString().Trim();
        }

        public CL_TokenWS() { }
    }
}
