/*
 * Maps one row from an NpgsqlDataReader into an add-on record, turning NULL numbers into 0 and
 * trimming text, then derives a display label and an active flag from the loaded values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Npgsql;
using Classcolaborador;

namespace CLASSE
{
    public class CL_Adicionais
    {
        public int a_id { get; set; }
        public double a_valor { get; set; }

        [MaxLength(1)]
        public string a_ativo { get; set; }

        public bool a_ativobool { get; set; }

        public string a_descricao { get; set; }

        [MaxLength(20)]
        public string a_categoria { get; set; }

        [MaxLength(50)]
        public string a_nome { get; set; }

        public string a_nomecat { get; set; }

        public CL_Adicionais() { }

        public CL_Adicionais(NpgsqlDataReader dr)
        {
            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
            a_valor = dr["a_valor"] is DBNull ? 0 : Convert.ToDouble(dr["a_valor"]);
            a_ativo = dr["a_ativo"].ToString().Trim();
            a_descricao = dr["a_descricao"].ToString().Trim();
            a_categoria = dr["a_categoria"].ToString().Trim();
            a_nome = dr["a_nome"].ToString().Trim();
            // Built only after name, category and value are loaded; e.g. "Queijo", "Extra" and 2.5
            // give "Queijo - Extra - R$: 2.5", with the decimal separator following the current
            // culture.
            a_nomecat = a_nome + " - " + a_categoria + " - R$: " + a_valor.ToString();
            // Only an exact trimmed "S" counts as active; "s", an empty string or NULL all give
            // false.
            if (a_ativo == "S")
                a_ativobool = true;
            else
                a_ativobool = false;
        }




    }
}
