/*
 * Turns one joined row of a payment on an invoice into a flat record. It builds the payment-form,
 * participant, user, cash-closing and TEF objects from the same row, reads its own columns, and
 * then copies selected values from those objects into p_ fields for direct use. The order matters:
 * the copied values and the derived entry and exit amounts read fields that must already be set
 * earlier in the constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Npgsql;

namespace CLASSE
{
    public class CL_PagamentoNota
    {
        public int p_id { get; set; }
        public DateTime p_data { get; set; }
        public int p_nota { get; set; }
        public string p_serie { get; set; }
        public int p_tipo { get; set; }
        public int p_cliente { get; set; }
        public string p_cnpjpgto { get; set; }
        public int p_forma { get; set; }
        public double p_valor { get; set; }
        public string p_valida { get; set; }
        public string p_moddoc { get; set; }
        public string p_tplcto { get; set; }
        public int p_usuario { get; set; }
        public string p_historic { get; set; }
        public int p_codend { get; set; }
        public string p_fchcaixa { get; set; }
        public int p_dupl { get; set; }
        public int p_recibo { get; set; }
        public double p_aberturadia { get; set; }
        public DateTime p_dataabert { get; set; }
        public DateTime p_datafech { get; set; }
        public DateTime p_movdig { get; set; }
        public string p_descform { get; set; }
        public string p_desctp { get; set; }
        public double p_entrada { get; set; }
        public double p_saida { get; set; }
        public double p_vlrtroco { get; set; }
        public int p_idfech { get; set; }
        public string p_nomeusuario { get; set; }
        public CL_FormaPgto formaPgto { get; set; }
        public CL_Particip particip { get; set; }
        public CL_Dalbetor dalbetor { get; set; }
        public CL_FechamentoCaixa fechaCaixa { get; set; }
        public CL_Movtef tef { get; set; }
        public double p_vlrctb { get;  set; }
        public string p_tband { get; set; }
        public string p_caut { get; set; }
        public string p_nsu { get; set; }
        public DateTime p_dttrans { get; set; }
        public string p_idpos { get; set; }
        public string p_idtrans { get; set; }
        public string p_emissor { get; set; }
        public string p_bandeira { get; set; }

        /// <summary>
        /// Each column named here must be present in the row, because the reader's name indexer
        /// throws on an unknown column.
        /// </summary>
        public CL_PagamentoNota(NpgsqlDataReader dr)
        {
            // The related objects are built first because the copies at the end of this
            // constructor read their fields.
            formaPgto = new CL_FormaPgto(dr);
            particip = new CL_Particip(dr);
            dalbetor = new CL_Dalbetor(dr);
            fechaCaixa = new CL_FechamentoCaixa(dr);
            tef = new CL_Movtef(dr);

            p_id = dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            // A null date becomes the parse of 01/01/0001, that is DateTime.MinValue.
            p_data = dr["p_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_data"]);
            p_nota = dr["p_nota"] is DBNull ? 0 : Convert.ToInt32(dr["p_nota"]);
            p_serie = dr["p_serie"].ToString().Trim();
            p_tipo = dr["p_tipo"] is DBNull ? 0 : Convert.ToInt32(dr["p_tipo"]);
            p_cliente = dr["p_cliente"] is DBNull ? 0 : Convert.ToInt32(dr["p_cliente"]);
            p_forma = dr["p_forma"] is DBNull ? 0 : Convert.ToInt32(dr["p_forma"]);
            p_valor = dr["p_valor"] is DBNull ? 0.00 : Convert.ToDouble(dr["p_valor"]);
            p_valida = dr["p_valida"].ToString().Trim();
            p_moddoc = dr["p_moddoc"].ToString().Trim();
            p_tplcto = dr["p_tplcto"].ToString().Trim();
            p_usuario = dr["p_usuario"] is DBNull ? 0 : Convert.ToInt32(dr["p_usuario"]);
            p_historic = dr["p_historic"].ToString().Trim();
            p_codend = dr["p_codend"] is DBNull ? 0 : Convert.ToInt32(dr["p_codend"]);
            p_fchcaixa = dr["p_fchcaixa"].ToString().Trim();
            p_dupl = dr["p_dupl"] is DBNull ? 0 : Convert.ToInt32(dr["p_dupl"]);
            p_recibo = dr["p_recibo"] is DBNull ? 0 : Convert.ToInt32(dr["p_recibo"]);
            p_vlrtroco = dr["p_vlrtroco"] is DBNull ? 0.00 : Convert.ToDouble(dr["p_vlrtroco"]);
            p_idfech = dr["p_idfech"] is DBNull ? 0 : Convert.ToInt32(dr["p_idfech"]);
            p_movdig = dr["p_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_movdig"]);
            // The property p_vlrctb is filled from the column named p_valorctb, not from a column
            // of its own name.
            p_vlrctb = dr["p_valorctb"] is DBNull ? 0.00 : Convert.ToDouble(dr["p_valorctb"]);

            p_aberturadia = fechaCaixa.f_abertura;
            p_dataabert = fechaCaixa.f_dataaber;
            p_datafech = fechaCaixa.f_datafec;
            p_nomeusuario = dalbetor.u_nome;
            // p_tplcto "D" books the value net of change as entry and "C" books it as exit. For
            // p_valor 100 and p_vlrtroco 20 with "D", p_entrada is 80 and p_saida is 0. Any other
            // code leaves both at 0.
            p_entrada = p_tplcto == "D" ? p_valor - p_vlrtroco : 0.00;
            p_saida = p_tplcto == "C" ? p_valor - p_vlrtroco : 0.00;
            p_descform = formaPgto.f_descri;
            // Only p_tipo 1 reads as "Saída"; every other value, including the 0 given for DBNull,
            // reads as "Entrada".
            p_desctp = p_tipo == 1 ? "Saída" : "Entrada";
            p_cnpjpgto = dr["p_cnpjpgto"].ToString().Trim();
            p_tband = dr["p_tband"].ToString().Trim();
            p_caut = dr["p_caut"].ToString().Trim();
            // The TEF fields come from the tef object rather than from p_ columns, and p_idtrans
            // is taken from t_controle.
            p_nsu = tef.t_nsu;
            p_dttrans = tef.t_dttrans;
            p_idpos = tef.t_idpos;
            p_idtrans = tef.t_controle;
            p_emissor = tef.t_emissor;
            p_bandeira = tef.t_band;
        }

        /// <summary>
        /// Leaves formaPgto, particip, dalbetor, fechaCaixa and tef null, unlike the reader
        /// constructor.
        /// </summary>
        public CL_PagamentoNota()
        {
        }
    }
}
