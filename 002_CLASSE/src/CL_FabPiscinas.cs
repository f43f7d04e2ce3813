/*
 * Maps rows from an Npgsql data reader into plain objects: a record per serial number, a record
 * keyed by fb_cod, stage definitions and per-stage movements. Each reader constructor reads
 * columns by name from the reader's current row. NULL text becomes an empty trimmed string, NULL
 * numbers become 0 and NULL DateTime columns become DateTime.MinValue. Related objects are built
 * first from that same row. The query behind the reader must therefore select every column named
 * here, plus those the related classes read. The parameterless constructors leave every property
 * at its default for manual filling.
 */
using Npgsql;
using System;
using System.Collections.Generic;
namespace CLASSE
{
    /// <summary>
    /// Date columns are kept as display strings rather than DateTime, because the reader
    /// constructor reformats their text.
    /// </summary>
    public class CL_FabPiscinas
    {
        public string fab_numserie { get; set; }
        public string fab_dtpint { get; set; }
        public string fab_pinthri { get; set; }
        public string fab_pinthrf { get; set; }
        public string fab_estcod { get; set; }
        /// <summary>
        /// Not read from a column of its own; the reader constructor copies it from est.est_nome.
        /// </summary>
        public string fab_estnome { get; set; }

        public int fab_ngrupo { get; set; }
        public int fab_nsgrup { get; set; }

        public string fab_gel { get; set; }
        public int fab_pintor { get; set; }
        public string fab_dtlam { get; set; }
        public string fab_lamhri { get; set; }
        public string fab_lamhrf { get; set; }
        public double fab_borda { get; set; }
        public double fab_fundo { get; set; }
        public double fab_parede { get; set; }
        public double fab_totresina { get; set; }
        public double fab_totroving { get; set; }
        public double fab_resinabar { get; set; }
        public int fab_laminador { get; set; }
        public int fab_laminador2 { get; set; }
        public double fab_temp { get; set; }
        public string fab_clima { get; set; }
        public string fab_obslam { get; set; }
        public string fab_dtacab { get; set; }
        public string fab_acabhri { get; set; }
        public string fab_acabhrf { get; set; }
        public int fab_reparo1 { get; set; }
        public int fab_reparo2 { get; set; }
        public int fab_reparo3 { get; set; }
        public int fab_reparo4 { get; set; }
        public int fab_reparo5 { get; set; }
        public int fab_reparo6 { get; set; }
        public int fab_reparo7 { get; set; }
        public int fab_reparo8 { get; set; }
        public int fab_reparo9 { get; set; }
        public int fab_reparo10 { get; set; }
        public int fab_clicod { get; set; }
        public string fab_dtinst { get; set; }
        public string fab_instalador { get; set; }
        public string fab_obsinst { get; set; }
        /// <summary>
        /// est, particip and moldes are all built from the same reader row as the scalar fields, so
        /// that row must also carry the columns their constructors read.
        /// </summary>
        public CL_Est est { get; set; }
        public CL_Particip particip { get; set; }
        public int fab_molde { get; set; }
        public CL_Moldes moldes { get; set; }
        public double fab_totgel { get; set; }
        public int fab_op { get; set; }
        public double fab_pu { get; set; }
        public double fab_barquim { get; set; }
        public double fab_catalis { get; set; }
        public string fab_grupo { get; set; }
        public string fab_sgrupo { get; set; }

        public CL_FabPiscinas()
        {
        }

        /// <summary>
        /// The related objects are built before the scalar columns because fab_estnome, assigned
        /// further down, reads est.est_nome; moving the est line below that assignment would throw
        /// a NullReferenceException on est.
        /// </summary>
        public CL_FabPiscinas(NpgsqlDataReader dr)
        {
            //Relacionamentos
            est = new CL_Est(dr);
            particip = new CL_Particip(dr);
            moldes = new CL_Moldes(dr);

            // Text columns go through ToString and Trim, so a DBNull becomes an empty string
            // rather than null, and surrounding spaces are removed.
            fab_numserie = dr["fab_numserie"].ToString().Trim();
            // ToString on a date gives the current culture's date-and-time text, and Replace
            // strips a midnight time, so a date stored with time 00:00:00 leaves only its date
            // part after Trim. Any other time stays in the string, and NULL gives an empty string.
            fab_dtpint = dr["fab_dtpint"].ToString().Replace("00:00:00", "").Trim();
            fab_pinthri = dr["fab_pinthri"].ToString().Trim();
            fab_pinthrf = dr["fab_pinthrf"].ToString().Trim();
            fab_estcod = dr["fab_estcod"].ToString().Trim();
            // Copied from the related est object, so its value is whatever CL_Est read from this
            // row.
            fab_estnome = est.est_nome;
            // A NULL number becomes 0, so a missing value cannot be told apart from a stored zero.
            // If the column holds a fractional value, Convert.ToInt32 rounds it to the nearest
            // integer, with ties going to the even one.
            fab_ngrupo = dr["fab_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["fab_ngrupo"]);
            fab_nsgrup = dr["fab_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["fab_nsgrup"]);
            fab_gel = dr["fab_gel"].ToString().Trim();
            fab_pintor = dr["fab_pintor"] is DBNull ? 0 : Convert.ToInt32(dr["fab_pintor"]);
            fab_totgel = dr["fab_totgel"] is DBNull ? 0 : Convert.ToDouble(dr["fab_totgel"]);
            fab_op = dr["fab_op"] is DBNull ? 0 : Convert.ToInt32(dr["fab_op"]);
            // Same midnight stripping as fab_dtpint: the time part vanishes only when it is
            // exactly 00:00:00.
            fab_dtlam = dr["fab_dtlam"].ToString().Replace("00:00:00", "").Trim();
            fab_lamhri = dr["fab_lamhri"].ToString().Trim();
            fab_lamhrf = dr["fab_lamhrf"].ToString().Trim();
            fab_borda = dr["fab_borda"] is DBNull ? 0 : Convert.ToDouble(dr["fab_borda"]);
            fab_fundo = dr["fab_fundo"] is DBNull ? 0 : Convert.ToDouble(dr["fab_fundo"]);
            fab_parede = dr["fab_parede"] is DBNull ? 0 : Convert.ToDouble(dr["fab_parede"]);
            fab_totresina = dr["fab_totresina"] is DBNull ? 0 : Convert.ToDouble(dr["fab_totresina"]);
            fab_totroving = dr["fab_totroving"] is DBNull ? 0 : Convert.ToDouble(dr["fab_totroving"]);
            fab_resinabar = dr["fab_resinabar"] is DBNull ? 0 : Convert.ToDouble(dr["fab_resinabar"]);
            fab_laminador = dr["fab_laminador"] is DBNull ? 0 : Convert.ToInt32(dr["fab_laminador"]);
            fab_laminador2 = dr["fab_laminador2"] is DBNull ? 0 : Convert.ToInt32(dr["fab_laminador2"]);
            fab_temp = dr["fab_temp"] is DBNull ? 0 : Convert.ToDouble(dr["fab_temp"]);
            fab_clima = dr["fab_clima"].ToString().Trim();
            fab_obslam = dr["fab_obslam"].ToString().Trim();
            fab_molde = dr["fab_molde"] is DBNull ? 0 : Convert.ToInt32(dr["fab_molde"]);
            // Same date-text handling as the other date columns; a NULL column gives an empty
            // string.
            fab_dtacab = dr["fab_dtacab"].ToString().Replace("00:00:00", "").Trim();
            fab_acabhri = dr["fab_acabhri"].ToString().Trim();
            fab_acabhrf = dr["fab_acabhrf"].ToString().Trim();
            // The ten repair fields are read independently, so a NULL in one slot sets only that
            // slot to 0.
            fab_reparo1 = dr["fab_reparo1"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo1"]);
            fab_reparo2 = dr["fab_reparo2"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo2"]);
            fab_reparo3 = dr["fab_reparo3"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo3"]);
            fab_reparo4 = dr["fab_reparo4"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo4"]);
            fab_reparo5 = dr["fab_reparo5"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo5"]);
            fab_reparo6 = dr["fab_reparo6"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo6"]);
            fab_reparo7 = dr["fab_reparo7"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo7"]);
            fab_reparo8 = dr["fab_reparo8"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo8"]);
            fab_reparo9 = dr["fab_reparo9"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo9"]);
            fab_reparo10 = dr["fab_reparo10"] is DBNull ? 0 : Convert.ToInt32(dr["fab_reparo10"]);
            fab_clicod = dr["fab_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["fab_clicod"]);
            // Same date-text handling as the other dates, so a midnight time is removed from the
            // installation date string.
            fab_dtinst = dr["fab_dtinst"].ToString().Replace("00:00:00", "").Trim();
            fab_instalador = dr["fab_instalador"].ToString().Trim();
            fab_obsinst = dr["fab_obsinst"].ToString().Trim();
            // The last three doubles come after the installation fields, but each lookup is by
            // name, so the order of these assignments does not matter.
            fab_pu = dr["fab_pu"] is DBNull ? 0 : Convert.ToDouble(dr["fab_pu"]);
            fab_barquim = dr["fab_barquim"] is DBNull ? 0 : Convert.ToDouble(dr["fab_barquim"]);
            fab_catalis = dr["fab_catalis"] is DBNull ? 0 : Convert.ToDouble(dr["fab_catalis"]);
        }
    }

    /// <summary>
    /// Unlike CL_FabPiscinas, this row keeps its dates as DateTime and derives a status text from
    /// the finish date.
    /// </summary>
    public class CL_Fabric
    {
        public int fb_cod { get; set; }
        public string est_cod { get; set; }
        public int fb_qtdade { get; set; }
        public string fb_pronto { get; set; }
        public string est_nome { get; set; }
        public string est_nome2 { get; set; }
        public DateTime fb_datafab { get; set; }
        public DateTime fb_datater { get; set; }
        public int fb_usuario { get; set; }
        public string fb_usunome { get; set; }
        public string fb_tipo { get; set; }
        public int fb_terceir { get; set; }
        public string fb_tipofab { get; set; }
        /// <summary>
        /// Derived at the end of the reader constructor from fb_datater, not read from a column.
        /// </summary>
        public string fb_desctipo { get; set; }
        public string fb_obs { get; set; }
        public string fb_clinome { get; set; }
        public int fb_clicod { get; set; }
        public CL_Particip particip { get; set; }
        public string fb_origem { get; set; }
        public int fb_molde { get; set; }
        public string fb_serie { get; set; }

        public CL_Fabric()
        {
        }

        /// <summary>
        /// particip is built from the same row, so the query must also select the columns
        /// CL_Particip reads.
        /// </summary>
        public CL_Fabric(NpgsqlDataReader dr)
        {
            particip = new CL_Particip(dr);

            fb_cod = dr["fb_cod"] is DBNull ? 0 : Convert.ToInt32(dr["fb_cod"]);
            est_cod = dr["est_cod"].ToString().Trim();
            fb_qtdade = dr["fb_qtdade"] is DBNull ? 0 : Convert.ToInt32(dr["fb_qtdade"]);
            fb_pronto = dr["fb_pronto"].ToString().Trim();
            est_nome = dr["est_nome"].ToString().Trim();
            est_nome2 = dr["est_nome2"].ToString().Trim();
            // Parsing "01/01/0001" yields DateTime.MinValue whether the current culture puts day
            // or month first, since both are 1.
            fb_datafab = dr["fb_datafab"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["fb_datafab"]);
            // A NULL finish date becomes the same DateTime.MinValue sentinel, which the status
            // test below depends on.
            fb_datater = dr["fb_datater"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["fb_datater"]);
            fb_usuario = dr["fb_usuario"] is DBNull ? 0 : Convert.ToInt32(dr["fb_usuario"]);
            fb_usunome = dr["fb_usunome"].ToString().Trim();
            fb_tipo = dr["fb_tipo"].ToString().Trim();
            fb_terceir = dr["fb_terceir"] is DBNull ? 0 : Convert.ToInt32(dr["fb_terceir"]);
            fb_tipofab = dr["fb_tipofab"].ToString().Trim();
            fb_clinome = dr["fb_clinome"].ToString().Trim();
            fb_clicod = dr["fb_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["fb_clicod"]);
            fb_obs = dr["fb_obs"].ToString().Trim();
            fb_origem = dr["fb_origem"].ToString().Trim();
            fb_molde = dr["fb_molde"] is DBNull ? 0 : Convert.ToInt32(dr["fb_molde"]);
            fb_serie = dr["fb_serie"].ToString().Trim();
            // The status comes only from fb_datater. A NULL finish date became DateTime.MinValue
            // above, and its short-date text is compared with the literal, giving "EM PRODUCAO".
            // Any other finish date gives "CONCLUIDA". The match needs the current culture to
            // print MinValue as exactly 01/01/0001, with two-digit day and month and slashes; with
            // a form like 1/1/0001, every row gets "CONCLUIDA".
            if (fb_datater.ToShortDateString() == "01/01/0001") fb_desctipo = "EM PRODUCAO"; else fb_desctipo = "CONCLUIDA";
        }
    }

    /// <summary>
    /// A stage definition row; the reader constructor sets its id, name, order, maximum and three
    /// text flags.
    /// </summary>
    public class CL_FabricEtapa
    {
        public int e_id { get; set; }
        public string e_nome { get; set; }
        public int e_ordem { get; set; }
        public int e_max { get; set; }
        public string e_conclusao { get; set; }
        public string e_obrigatorio { get; set; }
        /// <summary>
        /// Not read by the reader constructor, so it stays null until assigned.
        /// </summary>
        public string e_conclui { get; set; }
        public string e_tipo { get; set; }

        /// <summary>
        /// Neither constructor fills this list, so it is null until a caller assigns one.
        /// </summary>
        public List<CL_FabricEtapaMov> etapaMov { get; set; }

        public CL_FabricEtapa()
        {
        }

        public CL_FabricEtapa(NpgsqlDataReader dr)
        {
            e_id = dr["e_id"] is DBNull ? 0 : Convert.ToInt32(dr["e_id"]);
            e_nome = dr["e_nome"].ToString().Trim();
            e_ordem = dr["e_ordem"] is DBNull ? 0 : Convert.ToInt32(dr["e_ordem"]);
            e_max = dr["e_max"] is DBNull ? 0 : Convert.ToInt32(dr["e_max"]);
            e_conclusao = dr["e_conclusao"].ToString().Trim();
            e_obrigatorio = dr["e_obrigatorio"].ToString().Trim();
            e_tipo = dr["e_tipo"].ToString().Trim();
        }
    }

    /// <summary>
    /// One movement for a stage: a start reading and an end reading, plus three weight figures
    /// derived at the end of the reader constructor.
    /// </summary>
    public class CL_FabricEtapaMov
    {
        public int em_id { get; set; }
        public int em_etapa { get; set; }
        public int em_fabric { get; set; }
        public DateTime em_datai { get; set; }
        public string em_leiturai { get; set; }
        public double em_pbi { get; set; }
        public double em_pli { get; set; }
        public double em_ti { get; set; }
        public DateTime em_dataf { get; set; }
        public string em_leituraf { get; set; }
        public double em_pbf { get; set; }
        public double em_plf { get; set; }
        public double em_tf { get; set; }
        public int em_balanca { get; set; }
        public double em_tempi { get; set; }
        public double em_tempf { get; set; }
        public double em_umidi { get; set; }
        public double em_umidf { get; set; }
        public string em_pronto { get; set; }
        public string em_estcod { get; set; }
        /// <summary>
        /// Like em_nomebal, em_etapanome and em_operador, this is not read by the reader
        /// constructor and stays null until assigned.
        /// </summary>
        public string em_estnome { get; set; }
        public string em_nomebal { get; set; }
        public int em_mecanico { get; set; }
        public string em_aplicacao { get; set; }
        /// <summary>
        /// These three are computed from the start and end readings, not read from columns, so
        /// changing em_pbi, em_ti, em_pbf or em_tf afterwards does not update them.
        /// </summary>
        public double em_pesoinicial { get; set; }
        public double em_pesofinal { get; set; }
        public double em_pesousado { get; set; }
        public CL_Balanca balanca { get; set; }
        public string em_etapanome { get; set; }
        public string em_operador { get; set; }

        public CL_FabricEtapaMov()
        {
        }

        public CL_FabricEtapaMov(NpgsqlDataReader dr)
        {
            //Relacionamentos
            balanca = new CL_Balanca(dr);

            //Campos
            em_id = dr["em_id"] is DBNull ? 0 : Convert.ToInt32(dr["em_id"]);
            em_etapa = dr["em_etapa"] is DBNull ? 0 : Convert.ToInt32(dr["em_etapa"]);
            em_fabric = dr["em_fabric"] is DBNull ? 0 : Convert.ToInt32(dr["em_fabric"]);
            // NULL start and end dates both become DateTime.MinValue, as in CL_Fabric.
            em_datai = dr["em_datai"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["em_datai"]);
            em_leiturai = dr["em_leiturai"].ToString().Trim();
            em_pbi = dr["em_pbi"] is DBNull ? 0 : Convert.ToDouble(dr["em_pbi"]);
            em_pli = dr["em_pli"] is DBNull ? 0 : Convert.ToDouble(dr["em_pli"]);
            em_ti = dr["em_ti"] is DBNull ? 0 : Convert.ToDouble(dr["em_ti"]);
            em_dataf = dr["em_dataf"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["em_dataf"]);
            em_leituraf = dr["em_leituraf"].ToString().Trim();
            em_pbf = dr["em_pbf"] is DBNull ? 0 : Convert.ToDouble(dr["em_pbf"]);
            em_plf = dr["em_plf"] is DBNull ? 0 : Convert.ToDouble(dr["em_plf"]);
            em_tf = dr["em_tf"] is DBNull ? 0 : Convert.ToDouble(dr["em_tf"]);
            em_balanca = dr["em_balanca"] is DBNull ? 0 : Convert.ToInt32(dr["em_balanca"]);
            em_tempi = dr["em_tempi"] is DBNull ? 0 : Convert.ToDouble(dr["em_tempi"]);
            em_tempf = dr["em_tempf"] is DBNull ? 0 : Convert.ToDouble(dr["em_tempf"]);
            em_umidi = dr["em_umidi"] is DBNull ? 0 : Convert.ToDouble(dr["em_umidi"]);
            em_umidf = dr["em_umidf"] is DBNull ? 0 : Convert.ToDouble(dr["em_umidf"]);
            em_pronto = dr["em_pronto"].ToString().Trim();
            em_estcod = dr["em_estcod"].ToString().Trim();
            em_mecanico = dr["em_mecanico"] is DBNull ? 0 : Convert.ToInt32(dr["em_mecanico"]);
            em_aplicacao = dr["em_aplicacao"].ToString().Trim();

            // Each weight is one reading minus another. For example, em_pbi 120 with em_ti 20
            // gives an initial 100, and em_pbf 70 with em_tf 20 gives a final 50, so 50 was used.
            em_pesoinicial = em_pbi - em_ti;
            em_pesofinal = em_pbf - em_tf;
            // When the end readings are NULL, both become 0, the final weight is 0 and the used
            // weight is forced to 0 rather than equalling the whole initial weight. Only the final
            // value is tested, so a negative initial weight passes through.
            if (em_pesofinal > 0) em_pesousado = em_pesoinicial - em_pesofinal; else em_pesousado = 0;
        }
    }
}
