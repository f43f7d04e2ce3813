/*
 * Holds one receivable installment and offers three ways to create it. The reader constructor
 * copies a duprec row joined with the customer. The parameterless constructor gives an empty
 * installment with an empty CL_Particip. criaDuprec fills a new installment in memory and appends
 * it to a caller's list. The reader constructor also derives the customer name and documents, the
 * open balance and the days to the due date. calculaJuros works from that derived balance, so it
 * must follow construction or criaDuprec, and it changes dup_juros only.
 */
using System;
using System.Collections.Generic;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// One accounts-receivable installment (duprec), identified by dup_cod and dup_parc, with its
    /// customer. The receivable twin of CL_Duppag. Amounts are doubles; dates are DateTime except
    /// the payment date dup_pgto, which is text and "" while the title is open.
    /// </summary>
    public class CL_Duprec
    {
        /// <summary>
        /// criaDuprec never sets it, so an installment made there keeps 0.
        /// </summary>
        public int dup_id { get; set; }
        /// <summary>
        /// criaDuprec takes this as duplicata and the installment number as parcela; the pair
        /// identifies the installment.
        /// </summary>
        public long dup_cod { get; set; }
        public int dup_parc { get; set; }
        public int dup_codcli { get; set; }
        public long dup_nota { get; set; }
        public int dup_bco { get; set; }
        public string dup_operc { get; set; }
        public int dup_vend { get; set; }
        public double dup_comis { get; set; }
        public DateTime dup_emis { get; set; }
        public DateTime dup_vcto { get; set; }
        /// <summary>
        /// Text, not DateTime. The reader constructor writes the date in the current culture's
        /// short date format, so its form follows the machine's regional settings; "" marks an open
        /// title.
        /// </summary>
        public string dup_pgto { get; set; }
        public string dup_sit { get; set; }
        public double dup_valor { get; set; }
        public string dup_hist { get; set; }
        public double dup_vlpgto { get; set; }
        public int dup_qtdade { get; set; }
        public string dup_hist4 { get; set; }
        public string dup_hist5 { get; set; }
        public double dup_juros { get; set; }
        public double dup_vlrrec { get; set; }
        public double dup_vcomis { get; set; }
        public double dup_vlnota { get; set; }
        /// <summary>
        /// Nine further notes, each paired with its value. NULL reads as 0 for both.
        /// </summary>
        public long dup_nota2 { get; set; }
        public double dup_vlnt2 { get; set; }
        public long dup_nota3 { get; set; }
        public double dup_vlnt3 { get; set; }
        public long dup_nota4 { get; set; }
        public double dup_vlnt4 { get; set; }
        public long dup_nota5 { get; set; }
        public double dup_vlnt5 { get; set; }
        public long dup_nota6 { get; set; }
        public double dup_vlnt6 { get; set; }
        public long dup_nota7 { get; set; }
        public double dup_vlnt7 { get; set; }
        public long dup_nota8 { get; set; }
        public double dup_vlnt8 { get; set; }
        public long dup_nota9 { get; set; }
        public double dup_vlnt9 { get; set; }
        public long dup_nota10 { get; set; }
        public double dup_vlnt10 { get; set; }
        public string dup_nrbco { get; set; }
        public DateTime dup_dtrem { get; set; }
        public int dup_remesa { get; set; }
        public DateTime dup_gerbol { get; set; }
        public int dup_pedido { get; set; }
        public string dup_obs1 { get; set; }
        public string dup_obs2 { get; set; }
        public string dup_conta { get; set; }
        public double dup_bscom { get; set; }
        public string dup_pgcom { get; set; }
        public DateTime dup_dtpcom { get; set; }
        public string dup_tipodu { get; set; }
        public string dup_dalbetor { get; set; }
        public DateTime dup_movdig { get; set; }
        public string dup_usupgt { get; set; }
        public string dup_diapgt { get; set; }
        public double dup_mjuros { get; set; }
        public string dup_tppg { get; set; }
        public int dup_cliant { get; set; }
        public string dup_desbco { get; set; }
        public string dup_ctades { get; set; }
        public string dup_ident { get; set; }
        public int dup_usuar { get; set; }
        public int dup_stit { get; set; }
        public int dup_codend { get; set; }
        public string dup_impbco { get; set; }
        public DateTime dup_prmpgt { get; set; }
        public int dup_protes { get; set; }
        public double dup_vparci { get; set; }
        public int dup_recibo { get; set; }
        public string dup_commit { get; set; }
        public string dup_app { get; set; }
        public int dup_ccusto { get; set; }
        public string dup_pedidos { get; set; }
        public double dup_vcomprom { get; set; }
        public string dup_comprom { get; set; }
        public int dup_nfid { get; set; }
        public double dup_comprvlr { get; set; }
        public int dup_codforh { get; set; }
        // Not duprec columns: filled from joined rows, by the screens or by the boleto routines.
        public string dup_hist1 { get; set; }
        /// <summary>
        /// Set only by criaDuprec, from lclvct. The reader constructor leaves it at 0.
        /// </summary>
        public int dup_lclvct { get; set; }
        /// <summary>
        /// dup_nome, dup_cnpj and dup_iest copy particip's p_nome, p_cgc and p_iest at construction
        /// or in criaDuprec. They are not refreshed if particip changes later.
        /// </summary>
        public string dup_nome { get; set; }
        public string dup_cnpj { get; set; }
        public string dup_iest { get; set; }
        /// <summary>
        /// Neither vendor-name field is set anywhere in this class.
        /// </summary>
        public string dup_nomven { get; set; }
        public string dup_vendnome { get; set; }
        /// <summary>
        /// Open balance: value plus interest minus the amount paid.
        /// </summary>
        public double dup_saldo { get; set; }
        /// <summary>
        /// Days from today to the due date, so an overdue title has a negative count.
        /// </summary>
        public int dup_atraso { get; set; }
        /// <summary>
        /// Ticked in the grids to receive the title.
        /// </summary>
        public bool dup_receber { get; set; }
        /// <summary>
        /// None of the fields from here to dup_tpenvio is set in this class, so they keep 0, null
        /// or DateTime.MinValue until other code fills them.
        /// </summary>
        public int dup_clibol { get; set; }
        public double dup_mora { get; set; }
        public double dup_multa { get; set; }
        public double dup_despbco { get; set; }
        public DateTime dup_dtdesc { get; set; }
        public double dup_vldescbol { get; set; }
        public string dup_sitbco { get; set; }
        public string dup_arquivo { get; set; }
        public string dup_tpenvio { get; set; }
        /// <summary>
        /// Both constructors always set it. criaDuprec replaces it only when a non-null particip is
        /// passed.
        /// </summary>
        public CL_Particip particip { get; set; }

        public CL_Duprec()
        {
            // Gives a non-null particip, so code can reach particip's fields without a null check.
            particip = new CL_Particip();
        }

        /// <summary>
        /// Builds the installment from a duprec row joined with particip (the customer), like
        /// CL_Duppag with its supplier. NULL numbers become 0, NULL text "", NULL dates 01/01/0001
        /// and a NULL payment date "".
        /// </summary>
        public CL_Duprec(NpgsqlDataReader dr)
        {
            // The same reader row must carry the particip columns. They are read first, and the
            // name and documents are copied from them at the end.
            particip = new CL_Particip(dr);
            dup_id = dr["dup_id"] is DBNull ? 0 : Convert.ToInt32(dr["dup_id"]);
            dup_cod = dr["dup_cod"] is DBNull ? 0 : Convert.ToInt64(dr["dup_cod"]);
            dup_parc = dr["dup_parc"] is DBNull ? 0 : Convert.ToInt32(dr["dup_parc"]);
            dup_codcli = dr["dup_codcli"] is DBNull ? 0 : Convert.ToInt32(dr["dup_codcli"]);
            dup_nota = dr["dup_nota"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota"]);
            dup_bco = dr["dup_bco"] is DBNull ? 0 : Convert.ToInt32(dr["dup_bco"]);
            dup_operc = dr["dup_operc"].ToString().Trim();
            dup_vend = dr["dup_vend"] is DBNull ? 0 : Convert.ToInt32(dr["dup_vend"]);
            dup_comis = dr["dup_comis"] is DBNull ? 0 : Convert.ToDouble(dr["dup_comis"]);
            // DateTime.MinValue is the same value as the 01/01/0001 that the other classes use for
            // a missing date.
            dup_emis = dr["dup_emis"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["dup_emis"]);
            dup_vcto = dr["dup_vcto"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["dup_vcto"]);
            // A non-NULL payment date keeps only its date part as text, so any time of day is
            // lost.
            dup_pgto = dr["dup_pgto"] is DBNull ? "" : Convert.ToDateTime(dr["dup_pgto"]).ToShortDateString();
            dup_sit = dr["dup_sit"].ToString().Trim();
            dup_valor = dr["dup_valor"] is DBNull ? 0 : Convert.ToDouble(dr["dup_valor"]);
            dup_hist = dr["dup_hist"].ToString().Trim();
            dup_vlpgto = dr["dup_vlpgto"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlpgto"]);
            dup_qtdade = dr["dup_qtdade"] is DBNull ? 0 : Convert.ToInt32(dr["dup_qtdade"]);
            dup_hist4 = dr["dup_hist4"].ToString().Trim();
            dup_hist5 = dr["dup_hist5"].ToString().Trim();
            dup_juros = dr["dup_juros"] is DBNull ? 0 : Convert.ToDouble(dr["dup_juros"]);
            dup_vlrrec = dr["dup_vlrrec"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlrrec"]);
            dup_vcomis = dr["dup_vcomis"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vcomis"]);
            dup_vlnota = dr["dup_vlnota"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnota"]);
            dup_nota2 = dr["dup_nota2"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota2"]);
            dup_vlnt2 = dr["dup_vlnt2"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt2"]);
            dup_nota3 = dr["dup_nota3"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota3"]);
            dup_vlnt3 = dr["dup_vlnt3"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt3"]);
            dup_nota4 = dr["dup_nota4"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota4"]);
            dup_vlnt4 = dr["dup_vlnt4"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt4"]);
            dup_nota5 = dr["dup_nota5"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota5"]);
            dup_vlnt5 = dr["dup_vlnt5"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt5"]);
            dup_nota6 = dr["dup_nota6"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota6"]);
            dup_vlnt6 = dr["dup_vlnt6"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt6"]);
            dup_nota7 = dr["dup_nota7"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota7"]);
            dup_vlnt7 = dr["dup_vlnt7"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt7"]);
            dup_nota8 = dr["dup_nota8"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota8"]);
            dup_vlnt8 = dr["dup_vlnt8"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt8"]);
            dup_nota9 = dr["dup_nota9"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota9"]);
            dup_vlnt9 = dr["dup_vlnt9"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt9"]);
            dup_nota10 = dr["dup_nota10"] is DBNull ? 0 : Convert.ToInt64(dr["dup_nota10"]);
            dup_vlnt10 = dr["dup_vlnt10"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vlnt10"]);
            dup_nrbco = dr["dup_nrbco"].ToString().Trim();
            dup_dtrem = dr["dup_dtrem"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["dup_dtrem"]);
            dup_remesa = dr["dup_remesa"] is DBNull ? 0 : Convert.ToInt32(dr["dup_remesa"]);
            dup_gerbol = dr["dup_gerbol"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["dup_gerbol"]);
            dup_pedido = dr["dup_pedido"] is DBNull ? 0 : Convert.ToInt32(dr["dup_pedido"]);
            dup_obs1 = dr["dup_obs1"].ToString().Trim();
            dup_obs2 = dr["dup_obs2"].ToString().Trim();
            dup_conta = dr["dup_conta"].ToString().Trim();
            dup_bscom = dr["dup_bscom"] is DBNull ? 0 : Convert.ToDouble(dr["dup_bscom"]);
            dup_pgcom = dr["dup_pgcom"].ToString().Trim();
            dup_dtpcom = dr["dup_dtpcom"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["dup_dtpcom"]);
            dup_tipodu = dr["dup_tipodu"].ToString().Trim();
            dup_dalbetor = dr["dup_dalbetor"].ToString().Trim();
            dup_movdig = dr["dup_movdig"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["dup_movdig"]);
            dup_usupgt = dr["dup_usupgt"].ToString().Trim();
            dup_diapgt = dr["dup_diapgt"].ToString().Trim();
            dup_mjuros = dr["dup_mjuros"] is DBNull ? 0 : Convert.ToDouble(dr["dup_mjuros"]);
            dup_tppg = dr["dup_tppg"].ToString().Trim();
            dup_cliant = dr["dup_cliant"] is DBNull ? 0 : Convert.ToInt32(dr["dup_cliant"]);
            dup_desbco = dr["dup_desbco"].ToString().Trim();
            dup_ctades = dr["dup_ctades"].ToString().Trim();
            dup_ident = dr["dup_ident"].ToString().Trim();
            dup_usuar = dr["dup_usuar"] is DBNull ? 0 : Convert.ToInt32(dr["dup_usuar"]);
            dup_stit = dr["dup_stit"] is DBNull ? 0 : Convert.ToInt32(dr["dup_stit"]);
            dup_codend = dr["dup_codend"] is DBNull ? 0 : Convert.ToInt32(dr["dup_codend"]);
            dup_impbco = dr["dup_impbco"].ToString().Trim();
            dup_prmpgt = dr["dup_prmpgt"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["dup_prmpgt"]);
            dup_protes = dr["dup_protes"] is DBNull ? 0 : Convert.ToInt32(dr["dup_protes"]);
            dup_vparci = dr["dup_vparci"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vparci"]);
            dup_recibo = dr["dup_recibo"] is DBNull ? 0 : Convert.ToInt32(dr["dup_recibo"]);
            dup_commit = dr["dup_commit"].ToString().Trim();
            dup_app = dr["dup_app"].ToString().Trim();
            dup_ccusto = dr["dup_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["dup_ccusto"]);
            dup_pedidos = dr["dup_pedidos"].ToString().Trim();
            dup_vcomprom = dr["dup_vcomprom"] is DBNull ? 0 : Convert.ToDouble(dr["dup_vcomprom"]);
            dup_comprom = dr["dup_comprom"].ToString().Trim();
            dup_nfid = dr["dup_nfid"] is DBNull ? 0 : Convert.ToInt32(dr["dup_nfid"]);
            dup_comprvlr = dr["dup_comprvlr"] is DBNull ? 0 : Convert.ToDouble(dr["dup_comprvlr"]);
            dup_codforh = dr["dup_codforh"] is DBNull ? 0 : Convert.ToInt32(dr["dup_codforh"]);
            dup_nome = particip.p_nome;
            dup_cnpj = particip.p_cgc;
            dup_iest = particip.p_iest;
            // Example: value 150.00, interest 4.50 and paid 50.00 give 104.50. Math.Round rounds
            // to 2 places and by default sends halves to the even digit.
            dup_saldo = Math.Round(dup_valor + dup_juros - dup_vlpgto, 2);
            // Example: due on the 10th with today the 15th gives -5, and due on the 20th gives 5.
            // Both sides use .Date, so the time of day does not shift the count. A missing due
            // date gives 0 rather than a huge negative count.
            dup_atraso = dup_vcto == DateTime.MinValue ? 0 : (dup_vcto.Date - DateTime.Now.Date).Days;
        }

        /// <summary>
        /// Appends one new installment to lista and returns the list (a new one when lista is
        /// null). vcto and emis are date texts (dd/MM/yyyy); a blank due date stays 01/01/0001.
        /// The installment starts unpaid, so its balance is its value. obs is split into the two
        /// observation lines, 200 and 45 characters. emissor is the company's emitter setting that
        /// every caller passes along; no field depends on it here.
        /// </summary>
        public static List<CL_Duprec> criaDuprec(List<CL_Duprec> lista, string vcto, double valor, long duplicata, int nota,
            int parcela, string emis, int codcli, int codend, int pedido, int vend, double vlnota, string usuario,
            double comis, double vcomis, string sit, CL_Particip particip, int lclvct, string emissor,
            int ccusto = 0, double bscom = 0, int stit = 0, string obs = "")
        {
            // A null list is replaced, so the caller must use the returned list. A non-null list
            // is changed in place, and the same instance comes back.
            if (lista == null)
            {
                lista = new List<CL_Duprec>();
            }

            CL_Duprec dup = new CL_Duprec();
            dup.dup_cod = duplicata;
            dup.dup_parc = parcela;
            // nota is an int, widened into the long dup_nota.
            dup.dup_nota = nota;
            dup.dup_valor = valor;
            // The balance starts at the full value, because nothing has been paid and no interest
            // has been charged.
            dup.dup_saldo = valor;
            // Slashes are removed before the blank test, so a masked empty field such as "  /  /
            // " counts as blank. Any other text goes to Convert.ToDateTime with the current
            // culture, and text that does not parse throws out of this method.
            dup.dup_vcto = (vcto == null || vcto.Replace("/", "").Trim() == "") ? DateTime.MinValue : Convert.ToDateTime(vcto);
            // Unlike the due date, a blank emission date becomes today's date, not 01/01/0001.
            dup.dup_emis = (emis == null || emis.Replace("/", "").Trim() == "") ? DateTime.Now.Date : Convert.ToDateTime(emis);
            // The title starts open: no payment date, and dup_vlpgto and dup_juros stay 0.
            dup.dup_pgto = "";
            dup.dup_codcli = codcli;
            dup.dup_codend = codend;
            dup.dup_pedido = pedido;
            // The order is also named in the form the credit appropriation reads ("Pedido: n").
            if (pedido > 0) dup.dup_pedidos = "Pedido: " + pedido;
            dup.dup_vend = vend;
            dup.dup_vlnota = vlnota;
            dup.dup_dalbetor = usuario;
            dup.dup_comis = comis;
            dup.dup_vcomis = vcomis;
            dup.dup_bscom = bscom;
            dup.dup_sit = sit;
            dup.dup_lclvct = lclvct;
            dup.dup_ccusto = ccusto;
            dup.dup_stit = stit;
            // When particip is null, the empty CL_Particip from the constructor stays, and
            // dup_nome, dup_cnpj and dup_iest remain null.
            if (particip != null)
            {
                dup.particip = particip;
                dup.dup_nome = particip.p_nome;
                dup.dup_cnpj = particip.p_cgc;
                dup.dup_iest = particip.p_iest;
            }
            // A null obs is treated as empty, so both observation lines become "".
            obs = obs ?? "";
            // Example: a 250-character obs gives characters 0 to 199 to dup_obs1 and 200 to 244 to
            // dup_obs2, and the last 5 are dropped. A 230-character obs gives 30 characters to
            // dup_obs2. Trim runs after the cut, so either line may end up shorter.
            dup.dup_obs1 = (obs.Length > 200 ? obs.Substring(0, 200) : obs).Trim();
            dup.dup_obs2 = (obs.Length > 200 ? obs.Substring(200, Math.Min(45, obs.Length - 200)) : "").Trim();

            // dup_atraso is not computed in this method, so it stays 0 even when a due date was
            // given.
            lista.Add(dup);
            return lista;
        }

        /// <summary>
        /// Sets dup_juros to the interest on the open balance for the days between the due date
        /// and data, at percMes percent a month counted per day (a 30-day month). A title not yet
        /// due gets 0. Example: balance 300.00, 3% a month, 10 days late gives 3.00. emissor is
        /// passed by the caller and does not change the rule.
        /// </summary>
        public void calculaJuros(double percMes, DateTime data, string emissor)
        {
            // Whole days between the two dates. Both sides use .Date, so the time of day is
            // ignored. A date on or before the due date gives 0 or less, and the next line turns
            // that into 0 interest.
            int dias = (data.Date - dup_vcto.Date).Days;
            // The base is dup_saldo as it stands, and this method does not update dup_saldo, so
            // the new interest shows only in dup_juros. Example: balance 1000.00 at 2% a month and
            // 45 days late gives 1000 × 0.02 / 30 × 45 = 30.00.
            dup_juros = dias > 0 ? Math.Round(dup_saldo * (percMes / 100) / 30 * dias, 2) : 0;
        }
    }
}
