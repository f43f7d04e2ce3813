using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// Maps one row of unmed. u_unid is the primary key and holds up to 5 characters.
    /// </summary>
    public class CL_Unmed
    {
        /*DROP TABLE IF EXISTS unmed;
        CREATE TABLE unmed (
            u_unid VARCHAR(5) NOT NULL PRIMARY KEY,
            u_nome VARCHAR(20) NOT NULL,
            u_multip DECIMAL(15,6) DEFAULT 0.000000,
        );*/

        public string u_unid { get; set; } // Valores default: PC (PEÇAS), MT (METRO), UN (UNIDADE), KG (QUILO), CX (CAIXA)
        public string u_nome { get; set; } // Descrição: NÃO REPITA Unidade igual ao nq 1 das Familias
        /// <summary>
        /// A NULL loads as 0, and the comment treats a stored 0 and a stored 1 alike. Callers that
        /// multiply should allow for 0.
        /// </summary>
        public double u_multip { get; set; } // Se cadastrado 0 ou 1, occore qdo 2 ou mais unidades diferente com mesma classificação
        public CL_Unmed(NpgsqlDataReader dr)
        {
            // Trim removes the padding, so the key may come back shorter than the stored value.
            u_unid = dr["u_unid"].ToString().Trim();
            u_nome = dr["u_nome"].ToString().Trim();
            u_multip = dr["u_multip"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["u_multip"]);
        }
        public CL_Unmed()
        {
        }

    }
}
