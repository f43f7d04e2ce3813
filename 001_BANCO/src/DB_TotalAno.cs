/*
 * Turns each total_ano row, from the requested year onward, into thirteen list entries: one per
 * month from JANEIRO to DEZEMBRO, plus a TOTAL entry. Each row carries a credit column and a debit
 * column for every month. A month entry gets only its own month's pair, copies it into a_totcre
 * and a_totdeb, and stores debit minus credit in a_diferenca. The TOTAL entry sums the twelve
 * credits and the twelve debits and applies the same subtraction. As in the other data classes, it
 * first passes con to DB_Funcoes.DesmontaConexao, rebuilds Conexao.CONEXAO with montaDAO and
 * replaces the shared static Conn.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using System.Windows.Forms;

namespace BANCO
{
    public class DB_TotalAno : Conexao
    {

        //iniciei servidor sql
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns 13 entries per matching year in ascending year order, so two stored years give
        /// 26 entries. No matching rows give an empty list, and any exception gives null after
        /// logging.
        /// </summary>
        public static List<CLASSE.CL_TotalAno> listar(Int32 ano, String con)
        {


            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            //código sql
            String sql = "SELECT * FROM total_ano WHERE a_ano>=@a_ano ORDER BY a_ano";


            List<CLASSE.CL_TotalAno> lista = new List<CLASSE.CL_TotalAno>();
            NpgsqlCommand comando = new NpgsqlCommand(sql, Conn);

            // The filter keeps years greater than or equal to ano, so every later stored year is
            // returned as well, not just the one asked for.
            comando.Parameters.AddWithValue("a_ano", ano);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        // Each month gets a fresh CL_TotalAno, and this method never sets the
                        // other months' credit and debit fields on it.
                        CLASSE.CL_TotalAno jan = new CLASSE.CL_TotalAno();
                        // The year label comes from the row's a_ano column, so labels match the
                        // rows even when the stored years are not consecutive.
                        ano = Convert.ToInt32(dr["a_ano"]);
                        jan.a_ano = ano;
                        jan.a_mes = "JANEIRO";
                        jan.a_jancre = dr["a_jancre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_jancre"]);
                        jan.a_jandeb = dr["a_jandeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_jandeb"]);
                        // The result is positive when debits exceed credits: a credit of 100.00
                        // and a debit of 150.00 give an a_diferenca of 50.00.
                        jan.a_diferenca = jan.a_jandeb - jan.a_jancre;
                        // a_totcre and a_totdeb repeat the month's own pair, so every entry, month
                        // or TOTAL, can be read through the same two total fields.
                        jan.a_totcre = jan.a_jancre;
                        jan.a_totdeb = jan.a_jandeb;

                        // The remaining months repeat the January steps, each with its own column
                        // pair and label.
                        CLASSE.CL_TotalAno fev = new CLASSE.CL_TotalAno();
                        fev.a_ano = ano;
                        fev.a_mes = "FEVEREIRO";
                        fev.a_fevcre = dr["a_fevcre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_fevcre"]);
                        fev.a_fevdeb = dr["a_fevdeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_fevdeb"]);
                        fev.a_diferenca = fev.a_fevdeb - fev.a_fevcre;
                        fev.a_totcre = fev.a_fevcre;
                        fev.a_totdeb = fev.a_fevdeb;

                        CLASSE.CL_TotalAno mar = new CLASSE.CL_TotalAno();
                        mar.a_ano = ano;
                        mar.a_mes = "MARÇO";
                        mar.a_marcre = dr["a_marcre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_marcre"]);
                        mar.a_mardeb = dr["a_mardeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_mardeb"]);
                        mar.a_diferenca = mar.a_mardeb - mar.a_marcre;
                        mar.a_totcre = mar.a_marcre;
                        mar.a_totdeb = mar.a_mardeb;

                        CLASSE.CL_TotalAno abr = new CLASSE.CL_TotalAno();
                        abr.a_ano = ano;
                        abr.a_mes = "ABRIL";
                        abr.a_abrcre = dr["a_abrcre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_abrcre"]);
                        abr.a_abrdeb = dr["a_abrdeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_abrdeb"]);
                        abr.a_diferenca = abr.a_abrdeb - abr.a_abrcre;
                        abr.a_totcre = abr.a_abrcre;
                        abr.a_totdeb = abr.a_abrdeb;

                        CLASSE.CL_TotalAno mai = new CLASSE.CL_TotalAno();
                        mai.a_ano = ano;
                        mai.a_mes = "MAIO";
                        mai.a_maicre = dr["a_maicre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_maicre"]);
                        mai.a_maideb = dr["a_maideb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_maideb"]);
                        mai.a_diferenca = mai.a_maideb - mai.a_maicre;
                        mai.a_totcre = mai.a_maicre;
                        mai.a_totdeb = mai.a_maideb;

                        CLASSE.CL_TotalAno jun = new CLASSE.CL_TotalAno();
                        jun.a_ano = ano;
                        jun.a_mes = "JUNHO";
                        jun.a_juncre = dr["a_juncre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_juncre"]);
                        jun.a_jundeb = dr["a_jundeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_jundeb"]);
                        jun.a_diferenca = jun.a_jundeb - jun.a_juncre;
                        jun.a_totcre = jun.a_juncre;
                        jun.a_totdeb = jun.a_jundeb;

                        CLASSE.CL_TotalAno jul = new CLASSE.CL_TotalAno();
                        jul.a_ano = ano;
                        jul.a_mes = "JULHO";
                        jul.a_julcre = dr["a_julcre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_julcre"]);
                        jul.a_juldeb = dr["a_juldeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_juldeb"]);
                        jul.a_diferenca = jul.a_juldeb - jul.a_julcre;
                        jul.a_totcre = jul.a_julcre;
                        jul.a_totdeb = jul.a_juldeb;

                        CLASSE.CL_TotalAno ago = new CLASSE.CL_TotalAno();
                        ago.a_ano = ano;
                        ago.a_mes = "AGOSTO";
                        ago.a_agocre = dr["a_agocre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_agocre"]);
                        ago.a_agodeb = dr["a_agodeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_agodeb"]);
                        ago.a_diferenca = ago.a_agodeb - ago.a_agocre;
                        ago.a_totcre = ago.a_agocre;
                        ago.a_totdeb = ago.a_agodeb;

                        CLASSE.CL_TotalAno set = new CLASSE.CL_TotalAno();
                        set.a_ano = ano;
                        set.a_mes = "SETEMBRO";
                        set.a_setcre = dr["a_setcre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_setcre"]);
                        set.a_setdeb = dr["a_setdeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_setdeb"]);
                        set.a_diferenca = set.a_setdeb - set.a_setcre;
                        set.a_totcre = set.a_setcre;
                        set.a_totdeb = set.a_setdeb;

                        CLASSE.CL_TotalAno outu = new CLASSE.CL_TotalAno();
                        outu.a_ano = ano;
                        outu.a_mes = "OUTUBRO";
                        outu.a_outcre = dr["a_outcre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_outcre"]);
                        outu.a_outdeb = dr["a_outdeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_outdeb"]);
                        outu.a_diferenca = outu.a_outdeb - outu.a_outcre;
                        outu.a_totcre = outu.a_outcre;
                        outu.a_totdeb = outu.a_outdeb;

                        CLASSE.CL_TotalAno nov = new CLASSE.CL_TotalAno();
                        nov.a_ano = ano;
                        nov.a_mes = "NOVEMBRO";
                        nov.a_novcre = dr["a_novcre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_novcre"]);
                        nov.a_novdeb = dr["a_novdeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_novdeb"]);
                        nov.a_diferenca = nov.a_novdeb - nov.a_novcre;
                        nov.a_totcre = nov.a_novcre;
                        nov.a_totdeb = nov.a_novdeb;

                        CLASSE.CL_TotalAno dez = new CLASSE.CL_TotalAno();
                        dez.a_ano = ano;
                        dez.a_mes = "DEZEMBRO";
                        dez.a_dezcre = dr["a_dezcre"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_dezcre"]);
                        dez.a_dezdeb = dr["a_dezdeb"] is DBNull ? 0.00 : Convert.ToDouble(dr["a_dezdeb"]);
                        dez.a_diferenca = dez.a_dezdeb - dez.a_dezcre;
                        dez.a_totcre = dez.a_dezcre;
                        dez.a_totdeb = dez.a_dezdeb;

                        // TOTAL is built from the month objects already filled above, so it must
                        // come after all twelve of them.
                        CLASSE.CL_TotalAno tot = new CLASSE.CL_TotalAno();
                        tot.a_ano = ano;
                        tot.a_mes = "TOTAL";
                        // Sums the per-month fields, which already hold 0.00 for NULL columns. If
                        // January has a credit of 100.00 and a debit of 150.00 and every other
                        // month is zero, TOTAL shows 100.00, 150.00 and a difference of 50.00.
                        tot.a_totcre = jan.a_jancre + fev.a_fevcre + mar.a_marcre +
                            abr.a_abrcre + mai.a_maicre + jun.a_juncre + jul.a_julcre +
                            ago.a_agocre + set.a_setcre + outu.a_outcre + nov.a_novcre +
                            dez.a_dezcre;
                        tot.a_totdeb = jan.a_jandeb + fev.a_fevdeb + mar.a_mardeb +
                        abr.a_abrdeb + mai.a_maideb + jun.a_jundeb + jul.a_juldeb +
                        ago.a_agodeb + set.a_setdeb + outu.a_outdeb + nov.a_novdeb +
                        dez.a_dezdeb;
                        // Uses the same sign rule as the months, so TOTAL's difference equals the
                        // sum of the twelve monthly differences, up to double rounding.
                        tot.a_diferenca = tot.a_totdeb - tot.a_totcre;

                        // Entries are added in calendar order with TOTAL last, so each year takes
                        // a block of 13 positions in a row, for example indices 0 to 12 for the
                        // first year.
                        lista.Add(jan);
                        lista.Add(fev);
                        lista.Add(mar);
                        lista.Add(abr);
                        lista.Add(mai);
                        lista.Add(jun);
                        lista.Add(jul);
                        lista.Add(ago);
                        lista.Add(set);
                        lista.Add(outu);
                        lista.Add(nov);
                        lista.Add(dez);
                        lista.Add(tot);
                        // Advances the counter; the next row read sets it again from its a_ano.
                        ano++;

                    }
                    dr.Close();
                    return lista;
                }
                else
                {
                    // With no rows the result is an empty list, not null, so in this method null
                    // comes only from the catch.
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;

            }
            finally
            {
                // Closes the connection on every path, including the returns inside the try.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }



    }
}
