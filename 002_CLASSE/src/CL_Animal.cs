/*
 * Maps one row from an NpgsqlDataReader into a CL_Animal and builds, from the same row, the owner
 * as a CL_Particip and the breed as a CL_Raca. Row columns are read first, with NULL numbers as 0,
 * NULL dates as year 1 and text trimmed. The owner name, phone, address and breed name are then
 * copied or composed from those two objects, so both have to be constructed before those fields,
 * which is why they come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Npgsql;

namespace CLASSE
{
    public class CL_Animal
    {
        public int a_codigo { get; set; }
        public string a_nome { get; set; }
        public int a_propriet { get; set; }
        public int a_racaid { get; set; }
        public string a_especie { get; set; }
        public string a_fone { get; set; }
        public string a_ende { get; set; }
        public string a_raca { get; set; }
        public double a_banho { get; set; }
        public double a_busca { get; set; }
        public System.DateTime a_idade { get; set; }
        public string a_porte { get; set; }
        public string a_foto { get; set; }
        public string a_ativo { get; set; }
        public System.DateTime a_dtvig { get; set; }
        public string a_nomeprop { get; set; }
        public CL_Particip particip { get; set; }
        public CL_Raca raca { get; set; }
        public string a_cartao { get; set; }
        public string a_obs { get; set; }
        public int a_pedido { get; set; }
        public DateTime a_datacadast { get; set; }
        public string a_pettutor { get; set; }
        public List<CL_PetAtendimentoMov> atendimentoMov { get; set; }



        /// <summary>
        /// Leaves all fields, including particip, raca and atendimentoMov, at their defaults.
        /// </summary>
        public CL_Animal() { }

        public CL_Animal(NpgsqlDataReader dr)
        {
            particip = new CL_Particip(dr);
            raca = new CL_Raca(dr);
            a_codigo = dr["a_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["a_codigo"]);
            a_nome = dr["a_nome"].ToString().Trim();
            a_propriet = dr["a_propriet"] is DBNull ? 0 : Convert.ToInt32(dr["a_propriet"]);
            a_racaid = dr["a_racaid"] is DBNull ? 0 : Convert.ToInt32(dr["a_racaid"]);
            a_especie = dr["a_especie"].ToString().Trim();
            a_fone = dr["a_fone"].ToString().Trim();
            a_banho = dr["a_banho"] is DBNull ? 0 : Convert.ToDouble(dr["a_banho"]);
            a_busca = dr["a_busca"] is DBNull ? 0 : Convert.ToDouble(dr["a_busca"]);
            a_idade = dr["a_idade"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_idade"]);
            a_porte = dr["a_porte"].ToString().Trim();
            a_foto = dr["a_foto"].ToString().Trim();
            a_ativo = dr["a_ativo"].ToString().Trim();
            a_dtvig= dr["a_dtvig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_dtvig"]);
            a_cartao = dr["a_cartao"].ToString().Trim();
            a_obs = dr["a_obs"].ToString().Trim();
            a_nomeprop = particip.p_nome;
            // Composed from the owner's phone and mobile, e.g. "111" and "222" give "111 - 222";
            // when both are empty or null the result is just " - ".
            a_fone = particip.p_fone + " - " + particip.p_celul;
            // Street and number are joined, e.g. "Rua X" and "10" give "Rua X, 10"; an address
            // without a number still ends in ", ".
            a_ende = particip.p_ende + ", " + particip.p_nr;
            a_raca = raca.r_nome;
            a_datacadast = dr["a_datacadast"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_datacadast"]);
        }
        

    }
}
