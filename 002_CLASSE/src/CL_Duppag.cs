/*
 * Holds one row of a PostgreSQL result as a flat record of dup_-prefixed values, plus linked
 * supplier, bank, cost-centre and status objects built from that same row. The reader constructor
 * fills every column-backed property, turning database nulls into 0 or an empty string. It also
 * derives display text and a rounded balance from what it has read. Those derived values are
 * computed once, when the object is built, and are not kept in step when properties change later.
 * The parameterless constructor creates only an empty supplier object, so the bank, cost-centre
 * and status references stay null.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_Duppag
    {
        /// <summary>
        /// Only fornec is created here, so banco, custo and status are null and the private-set
        /// display fields stay null until the reader constructor is used instead; code that reads
        /// them from an object made this way has to allow for null.
        /// </summary>
        public CL_Duppag()
        {
            fornec = new CL_Particip();
        }

        public int dup_id { get; set; }
        public Int64 dup_cod { get; set; }
        public int dup_parc { get; set; }
        public int dup_codfor { get; set; }
        public Int64 dup_nota { get; set; }
        public int dup_bco { get; set; }
        public string dup_operc { get; set; }
        public string dup_emis { get; set; }
        public string dup_vcto { get; set; }
        public string dup_pgto { get; set; }
        public string dup_sit { get; set; }
        /// <summary>
        /// Face value of the record, one of the three inputs to dup_saldo in the reader
        /// constructor.
        /// </summary>
        public double dup_valor { get; set; }
        public double dup_vlpgto { get; set; }
        public string dup_hist { get; set; }
        public string dup_dcta1 { get; set; }
        public double dup_pcta1 { get; set; }
        public string dup_hist1 { get; set; }
        public string dup_dcta2 { get; set; }
        public double dup_pcta2 { get; set; }
        public string dup_hist2 { get; set; }
        public string dup_dcta3 { get; set; }
        public double dup_pcta3 { get; set; }
        public string dup_hist3 { get; set; }
        public string dup_hist4 { get; set; }
        public string dup_hist5 { get; set; }
        public double dup_juros { get; set; }
        public Int64 dup_nota1 { get; set; }	    // NOTA FISCAL (PARCELA 1)
        public Int64 dup_nota2 { get; set; }	    // NOTA FISCAL (PARCELA 2)
        public Int64 dup_nota3 { get; set; }	    // NOTA FISCAL (PARCELA 3)
        public Int64 dup_nota4 { get; set; }	    // NOTA FISCAL (PARCELA 4)
        public Int64 dup_nota5 { get; set; }	    // NOTA FISCAL (PARCELA 5)
        public Int64 dup_nota6 { get; set; }	    // NOTA FISCAL (PARCELA 6)
        public Int64 dup_nota7 { get; set; }	    // NOTA FISCAL (PARCELA 7)
        public Int64 dup_nota8 { get; set; }	    // NOTA FISCAL (PARCELA 8)
        public Int64 dup_nota9 { get; set; }	    // NOTA FISCAL (PARCELA 9)
        public Int64 dup_nota10 { get; set; }	    // NOTA FISCAL (PARCELA 10)
        public double dup_vlnt1 { get; set; }       // VL. NOTA FISCAL (PARCELA 1)
        public double dup_vlnt2 { get; set; }       // VL. NOTA FISCAL (PARCELA 2)
        public double dup_vlnt3 { get; set; }       // VL. NOTA FISCAL (PARCELA 3)
        public double dup_vlnt4 { get; set; }       // VL. NOTA FISCAL (PARCELA 4)
        public double dup_vlnt5 { get; set; }       // VL. NOTA FISCAL (PARCELA 5)
        public double dup_vlnt6 { get; set; }       // VL. NOTA FISCAL (PARCELA 6)
        public double dup_vlnt7 { get; set; }       // VL. NOTA FISCAL (PARCELA 7)
        public double dup_vlnt8 { get; set; }       // VL. NOTA FISCAL (PARCELA 8)
        public double dup_vlnt9 { get; set; }       // VL. NOTA FISCAL (PARCELA 9)
        public double dup_vlnt10 { get; set; }      // VL. NOTA FISCAL (PARCELA 10)
        public string dup_imp { get; set; }
        public string dup_conta { get; set; }
        public string dup_imp1 { get; set; }
        public string dup_imp2 { get; set; }
        public string dup_imp3 { get; set; }
        public string dup_conta1 { get; set; }      //  Conta
        public string dup_conta2 { get; set; }      //  Conta
        public string dup_conta3 { get; set; }      //  Conta
        public string dup_impe { get; set; }
        public string dup_impfil { get; set; }
        public string dup_filial { get; set; }
        public string dup_dalbetor { get; set; }
        public string dup_movdig { get; set; }
        public string dup_export { get; set; }
        public string dup_usupgt { get; set; }
        public string dup_diapgt { get; set; }
        public string dup_filpgt { get; set; }
        public string dup_usupg1 { get; set; }	    // Usuario  (Parcela 1)
        public string dup_usupg2 { get; set; }	    // Usuario  (Parcela 2)
        public string dup_usupg3 { get; set; }	    // Usuario  (Parcela 3)
        public string dup_diapg1 { get; set; }	    // Data  (Parcela 1)
        public string dup_diapg2 { get; set; }	    // Data  (Parcela 2)
        public string dup_diapg3 { get; set; }	    // Data  (Parcela 3)
        public string dup_filpg1 { get; set; }	    // Filial  (Parcela 1)
        public string dup_filpg2 { get; set; }	    // Filial  (Parcela 2)
        public string dup_filpg3 { get; set; }	    // Filial  (Parcela 3)
        public string dup_usualt { get; set; }
        public string dup_diaalt { get; set; }
        public string dup_filalt { get; set; }
        public int dup_forant { get; set; }
        public int dup_grupo { get; set; }	    // Grupo do fornecedor
        public int dup_sgrupo { get; set; }	    // SubGrupo do Fornecedor
        public int dup_codend { get; set; }	    // Codigo do endereco
        public double dup_vlpjur { get; set; }
        public string dup_cnpj { get; set; }	    // CNPJ
        public string dup_iest { get; set; }	    // Inscr. Est.
        public int dup_viagem { get; set; }	    // Viagem
        public int dup_ccusto { get; set; }	    // Centro de Custo
        public string dup_nomeccusto { get; set; }	    // Centro de Custo

        public string dup_nome { get; set; }
        /// <summary>
        /// Private setters mean these supplier display fields can only be filled by the reader
        /// constructor, which copies them from fornec.
        /// </summary>
        public string dup_forend { get; private set; }
        public Boolean dup_pagar { get; set; }
        public string dup_forcida { get; private set; }
        public string dup_forfone { get; private set; }
        public string dup_forobs { get; private set; }
        /// <summary>
        /// Set once in the reader constructor as valor + juros - vlpgto rounded to two places;
        /// assigning dup_valor, dup_juros or dup_vlpgto afterwards does not update it, so a caller
        /// that changes them must set this too.
        /// </summary>
        public double dup_saldo { get; set; }
        public CL_Particip fornec { get; set; }
        public CL_Bancos banco { get; set; }
        public CL_Centrocustos custo { get; set; }

        public string dup_obs { get; set; }
        public int dup_lclvct { get; set; }
        public string dup_obs2 { get; set; }
        public string dup_lindig { get; set; }

        public string dup_sitnome { get; set; }
        public int dup_stit { get; set; }
        public string dup_avisoagenda { get; set; }
        public int dup_codigousuario { get; set; }

        public int dup_recibo { get; set; }
        public int dup_status { get; set; }
        public CL_Status status { get; set; }
        public string dup_totparc { get; set; }

        /// <summary>
        /// dr must already be positioned on a row, with Read called and returning true. The result
        /// set must contain every column named below plus those the nested constructors read;
        /// asking a data reader for a column name it lacks throws, so any query feeding this
        /// constructor needs all of them, typically through joins.
        /// </summary>
        public CL_Duppag(NpgsqlDataReader dr)
        {
            // The nested objects are built first because the final block reads fornec and custo to
            // fill dup_nome, the supplier address fields and dup_nomeccusto; moving these lines
            // after that block would leave those values missing or throw.
            fornec = new CL_Particip(dr);
            banco = new CL_Bancos(dr);
            custo = new CL_Centrocustos(dr);
            status = new CL_Status(dr);

            // Numeric columns follow one pattern: DBNull becomes 0, otherwise the value goes
            // through Convert. A null and a real zero therefore look the same afterwards. A stored
            // value too large for the target type, such as a bigint beyond int range going through
            // ToInt32, raises an OverflowException and aborts the whole object.
            dup_id = dr["dup_id"] is DBNull ? 0 : Convert.ToInt32(dr["dup_id"]);
            dup_cod = dr["dup_cod"] is DBNull ? 0 : Convert.ToInt64(dr["dup_cod"]);
            dup_parc = dr["dup_parc"] is DBNull ? 0 : Convert.ToInt32(dr["dup_parc"]);
            dup_codfor = dr["dup_codfor"] is DBNull ? 0 : Convert.ToInt32(dr["dup_codfor"]);
            dup_nota = dr["dup_nota"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota"]);
            dup_bco = dr["dup_bco"] is DBNull ? 0 : Convert.ToInt32(dr["dup_bco"]);
            // String columns follow one pattern: DBNull.Value.ToString() yields an empty string,
            // so nulls end up as "" rather than null, and Trim drops surrounding spaces such as
            // the padding of fixed-length character columns.
            dup_operc = dr["dup_operc"].ToString().Trim();
            // For these three date columns, ToString uses the current culture's format, and
            // Replace strips a midnight time part. A value rendering as "dd/MM/yyyy 00:00:00"
            // becomes "dd/MM/yyyy" after the Trim. Any other time of day stays in the text, and a
            // culture without that time format leaves the string unchanged.
            dup_emis = dr["dup_emis"].ToString().Replace("00:00:00", "").Trim();
            dup_vcto = dr["dup_vcto"].ToString().Replace("00:00:00", "").Trim();
            dup_pgto = dr["dup_pgto"].ToString().Replace("00:00:00", "").Trim();
            dup_sit = dr["dup_sit"].ToString().Trim();
            // dup_valor, dup_juros (read below) and dup_vlpgto feed the balance computed at the
            // end, so each null here counts as 0 in that sum.
            dup_valor = dr["dup_valor"] is DBNull ? 0 : Convert.ToDouble(dr["dup_valor"]);
            dup_vlpgto = dr["dup_vlpgto"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlpgto"]);
            dup_hist = dr["dup_hist"].ToString().Trim();
            dup_dcta1 = dr["dup_dcta1"].ToString().Trim();
            dup_pcta1 = dr["dup_pcta1"] is DBNull ? 0 : Convert.ToDouble(dr["dup_pcta1"]);
            dup_hist1 = dr["dup_hist1"].ToString().Trim();
            dup_dcta2 = dr["dup_dcta2"].ToString().Trim();
            dup_pcta2 = dr["dup_pcta2"] is DBNull ? 0 : Convert.ToDouble(dr["dup_pcta2"]);
            dup_hist2 = dr["dup_hist2"].ToString().Trim();
            dup_dcta3 = dr["dup_dcta3"].ToString().Trim();
            dup_pcta3 = dr["dup_pcta3"] is DBNull ? 0 : Convert.ToDouble(dr["dup_pcta3"]);
            dup_hist3 = dr["dup_hist3"].ToString().Trim();
            dup_hist4 = dr["dup_hist4"].ToString().Trim();
            dup_hist5 = dr["dup_hist5"].ToString().Trim();
            dup_juros = dr["dup_juros"] is DBNull ? 0 : Convert.ToDouble(dr["dup_juros"]);
            dup_nota1 = dr["dup_nota1"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota1"]);
            dup_nota2 = dr["dup_nota2"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota2"]);
            dup_nota3 = dr["dup_nota3"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota3"]);
            dup_nota4 = dr["dup_nota4"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota4"]);
            dup_nota5 = dr["dup_nota5"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota5"]);
            dup_nota6 = dr["dup_nota6"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota6"]);
            dup_nota7 = dr["dup_nota7"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota7"]);
            dup_nota8 = dr["dup_nota8"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota8"]);
            dup_nota9 = dr["dup_nota9"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota9"]);
            dup_nota10 = dr["dup_nota10"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota10"]);
            dup_vlnt1 = dr["dup_vlnt1"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt1"]);
            dup_vlnt2 = dr["dup_vlnt2"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt2"]);
            dup_vlnt3 = dr["dup_vlnt3"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt3"]);
            dup_vlnt4 = dr["dup_vlnt4"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt4"]);
            dup_vlnt5 = dr["dup_vlnt5"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt5"]);
            dup_vlnt6 = dr["dup_vlnt6"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt6"]);
            dup_vlnt7 = dr["dup_vlnt7"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt7"]);
            dup_vlnt8 = dr["dup_vlnt8"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt8"]);
            dup_vlnt9 = dr["dup_vlnt9"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt9"]);
            dup_vlnt10 = dr["dup_vlnt10"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt10"]);
            dup_imp = dr["dup_imp"].ToString().Trim();
            dup_conta = dr["dup_conta"].ToString().Trim();
            dup_imp1 = dr["dup_imp1"].ToString().Trim();
            dup_imp2 = dr["dup_imp2"].ToString().Trim();
            dup_imp3 = dr["dup_imp3"].ToString().Trim();
            dup_conta1 = dr["dup_conta1"].ToString().Trim();
            dup_conta2 = dr["dup_conta2"].ToString().Trim();
            dup_conta3 = dr["dup_conta3"].ToString().Trim();
            dup_impe = dr["dup_impe"].ToString().Trim();
            dup_impfil = dr["dup_impfil"].ToString().Trim();
            dup_filial = dr["dup_filial"].ToString().Trim();
            dup_dalbetor = dr["dup_dalbetor"].ToString().Trim();
            dup_movdig = dr["dup_movdig"].ToString().Trim();
            dup_export = dr["dup_export"].ToString().Trim();
            // Unlike the emission, due and payment dates above, these columns get no midnight
            // stripping, so whatever ToString produces is kept apart from the trimmed spaces.
            dup_usupgt = dr["dup_usupgt"].ToString().Trim();
            dup_diapgt = dr["dup_diapgt"].ToString().Trim();
            dup_filpgt = dr["dup_filpgt"].ToString().Trim();
            dup_usupg1 = dr["dup_usupg1"].ToString().Trim();
            dup_usupg2 = dr["dup_usupg2"].ToString().Trim();
            dup_usupg3 = dr["dup_usupg3"].ToString().Trim();
            dup_diapg1 = dr["dup_diapg1"].ToString().Trim();
            dup_diapg2 = dr["dup_diapg2"].ToString().Trim();
            dup_diapg3 = dr["dup_diapg3"].ToString().Trim();
            dup_filpg1 = dr["dup_filpg1"].ToString().Trim();
            dup_filpg2 = dr["dup_filpg2"].ToString().Trim();
            dup_filpg3 = dr["dup_filpg3"].ToString().Trim();
            dup_usualt = dr["dup_usualt"].ToString().Trim();
            dup_diaalt = dr["dup_diaalt"].ToString().Trim();
            dup_filalt = dr["dup_filalt"].ToString().Trim();
            dup_forant = dr["dup_forant"] is DBNull ? 0 : Convert.ToInt32(dr["dup_forant"]);
            dup_grupo = dr["dup_grupo"] is DBNull ? 0 : Convert.ToInt32(dr["dup_grupo"]);
            dup_sgrupo = dr["dup_sgrupo"] is DBNull ? 0 : Convert.ToInt32(dr["dup_sgrupo"]);
            dup_codend = dr["dup_codend"] is DBNull ? 0 : Convert.ToInt32(dr["dup_codend"]);
            dup_cnpj = dr["dup_cnpj"].ToString().Trim();
            dup_iest = dr["dup_iest"].ToString().Trim();
            dup_viagem = dr["dup_viagem"] is DBNull ? 0 : Convert.ToInt32(dr["dup_viagem"]);
            // Only the numeric cost-centre code comes from this column; its name is taken from the
            // custo object at the end.
            dup_ccusto = dr["dup_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["dup_ccusto"]);
            dup_vlpjur = dr["dup_vlpjur"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlpjur"]);
            dup_obs = dr["dup_obs"].ToString().Trim();
            dup_obs2 = dr["dup_obs2"].ToString().Trim();
            dup_lclvct = dr["dup_lclvct"] is DBNull ? 0 : Convert.ToInt32(dr["dup_lclvct"]);
            dup_lindig = dr["dup_lindig"].ToString().Trim();
            dup_stit = dr["dup_stit"] is DBNull ? 0 : Convert.ToInt32(dr["dup_stit"]);

            // Read as a plain number alongside the separate status object built at the top from
            // the same row.
            dup_status = dr["dup_status"] is DBNull ? 0 : Convert.ToInt32(dr["dup_status"]);

            // These are copies taken once: replacing fornec or changing its properties later does
            // not refresh dup_nome or the supplier address, city, phone and note fields.
            dup_nome = fornec.p_nome;
            // String concatenation treats null parts as empty, so an address "" with number "12"
            // gives ", 12", and both empty give ", ".
            dup_forend = fornec.p_ende + ", " + fornec.p_nr;
            dup_forcida = fornec.p_cida;
            dup_forfone = fornec.p_fone;
            dup_forobs = fornec.p_obs;

            // Example: valor 1000.00, juros 12.50 and vlpgto 500.25 give 512.25. Overpayment
            // yields a negative balance. Math.Round with no mode rounds exact midpoints to even,
            // though a double rarely holds an exact midpoint at the third decimal.
            dup_saldo = Math.Round(dup_valor + dup_juros - dup_vlpgto, 2);
            // Takes the name from the cost-centre object built from this row, not from a lookup on
            // dup_ccusto.
            dup_nomeccusto = custo.c_nome;
        }
    }
}
