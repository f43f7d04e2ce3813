/*
 * Maps database rows read through Npgsql into two plain property classes: one holds a company's
 * accounting record, the other a short id-and-name pair. Each class has an empty constructor for
 * building instances by hand, and a second constructor that copies the current row of an open
 * NpgsqlDataReader into its properties by column name. Callers must advance the reader with Read()
 * before constructing, and the constructors never move the reader, so a single reader loop can
 * produce one object per row. CL_Empctb turns database nulls into neutral defaults, while
 * CL_Empreendimento does no null handling.
 */
using Hiro;
using Newtonsoft.Json;
using Npgsql;
using Operacoes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;

namespace CLASSE
{
    /// <summary>
    /// Company accounting record: identity and address text, seven integer grau settings, a credit
    /// and a debit amount for each of the twelve months, registration and book numbers, exercise
    /// dates and file-number counters for the current and previous year.
    /// </summary>
    public class CL_Empctb
    {
        public int emp_codigo           { get; set; } // Cód.
        public string emp_nome          { get; set; } // Nome
        public string emp_ende          { get; set; } // Ende
        public string emp_nr            { get; set; } // Nr
        public string emp_cida          { get; set; } // Cidade
        public string emp_cep           { get; set; } // CEP
        public string emp_est           { get; set; } // Est.
        public string emp_fone          { get; set; } // Fone
        public string emp_cgc           { get; set; } // CNPJ
        public string emp_iest          { get; set; } // Insc.Estadual
        /// <summary>
        /// The seven grau values are independent integers; a null column becomes 0, so a stored 0
        /// cannot be told apart from a missing value.
        /// </summary>
        public int emp_grau1            { get; set; } // Grau 1
        public int emp_grau2            { get; set; } // Grau 2
        public int emp_grau3            { get; set; } // Grau 3
        public int emp_grau4            { get; set; } // Grau 4
        public int emp_grau5            { get; set; } // Grau 5
        public int emp_grau6            { get; set; } // Grau 6
        public int emp_grau7            { get; set; } // Grau 7
        public int emp_reduz            { get; set; } // Reduz.Dias
        /// <summary>
        /// Monthly amounts come in pairs, with a name ending in c for credit and d for debit, e.g.
        /// emp_janec and emp_janed for January; that makes twenty-four doubles in total, each 0
        /// when its column is null.
        /// </summary>
        public double emp_janec         { get; set; } // Jan.Credito
        public double emp_janed         { get; set; } // Jan.Debito
        public double emp_fevec         { get; set; } // fev.Credito
        public double emp_feved         { get; set; } // Fev.Debito
        public double emp_marcc         { get; set; } // mar.Credito
        public double emp_marcd         { get; set; } // Mar.Debito
        public double emp_abric         { get; set; } // Abr.Credito
        public double emp_abrid         { get; set; } // Abr.Debito
        public double emp_maioc         { get; set; } // Mai.Credito
        public double emp_maiod         { get; set; } // Mai.Debito
        public double emp_junhc         { get; set; } // Jun.Credito
        public double emp_junhd         { get; set; } // Jun.Debito
        public double emp_julhc         { get; set; } // Jul.Credito
        public double emp_julhd         { get; set; } // Jul.Debito
        public double emp_agosc         { get; set; } // Ago.Credito
        public double emp_agosd         { get; set; } // Ago.Debito
        public double emp_setec         { get; set; } // Set.Credito
        public double emp_seted         { get; set; } // Set.Debito
        public double emp_outuc         { get; set; } // Out.Credito
        public double emp_outud         { get; set; } // Out.Debito
        public double emp_novec         { get; set; } // Nov.Credito
        public double emp_noved         { get; set; } // Nov.Debito
        public double emp_dezec         { get; set; } // Dez.Credito
        public double emp_dezed         { get; set; } // Dez.Debito
        public string emp_nirc          { get; set; } // N.Inscricao
        public DateTime emp_dtinsc      { get; set; } // Dt.Inscri
        public int emp_diario           { get; set; } // Num.Diari
        public int emp_razao            { get; set; } // Num.Razao
        /// <summary>
        /// Read the same way as the other dates: a null column gives DateTime.MinValue rather than
        /// a nullable value.
        /// </summary>
        public DateTime emp_dtbl1       { get; set; }
        public DateTime emp_dtbl2       { get; set; }
        /// <summary>
        /// When both exercise dates are null, both become DateTime.MinValue and are equal, so a
        /// range built from them covers a single instant.
        /// </summary>
        public DateTime emp_iniexe      { get; set; } // Dt.i.exercicio
        public DateTime emp_fimexe      { get; set; } // Dt.f.Exercicio
        public string emp_tpmov         { get; set; } // tp.Mov. Ctb
        /// <summary>
        /// emp_arquiv with emp_anoarq, and emp_arqant with emp_anoant, pair a file number with its
        /// year for the current and the previous file; all four default to 0 on null.
        /// </summary>
        public int emp_arquiv           { get; set; } // Nro.Arquivo
        public string emp_ibge          { get; set; } // Cod.ibge
        public string emp_imunic        { get; set; } // Inscricao Munic
        public int emp_anoarq           { get; set; } // Ano do Arquivo
        public int emp_arqant           { get; set; } // Arquivo Anterior
        public int emp_anoant           { get; set; } // Ano arq. Anterior

        /// <summary>
        /// Leaves numbers at 0, dates at DateTime.MinValue and strings null, unlike the reader
        /// constructor, where text columns come back trimmed.
        /// </summary>
        public CL_Empctb() { }
        /// <summary>
        /// Copies the reader's current row one column at a time. The order of the assignments does
        /// not matter, because each one reads only its own column. Columns are looked up by name,
        /// so the query must return every name read here, or the indexer throws.
        /// </summary>
        public CL_Empctb(NpgsqlDataReader dr)
        {
            emp_abric   = dr["emp_abric"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_abric"]);
            emp_abrid   = dr["emp_abrid"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_abrid"]);
            emp_agosc   = dr["emp_agosc"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_agosc"]);
            emp_agosd   = dr["emp_agosd"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_agosd"]);
            emp_anoant  = dr["emp_anoant"]  is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_anoant"]);
            emp_anoarq  = dr["emp_anoarq"]  is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_anoarq"]);
            emp_arqant  = dr["emp_arqant"]  is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_arqant"]);
            emp_arquiv  = dr["emp_arquiv"]  is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_arquiv"]);
            // Text columns are not null-checked; ToString().Trim() is applied to whatever the
            // reader returns, which removes padding such as that of fixed-width char columns, e.g.
            // "SP  " becomes "SP".
            emp_cep     = dr["emp_cep"].ToString().Trim();
            emp_cgc     = dr["emp_cgc"].ToString().Trim();
            emp_cida    = dr["emp_cida"].ToString().Trim();
            emp_codigo  = dr["emp_codigo"]  is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_codigo"]);
            emp_dezec   = dr["emp_dezec"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_dezec"]);
            emp_dezed   = dr["emp_dezed"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_dezed"]);
            emp_diario  = dr["emp_diario"]  is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_diario"]);
            // A null date is replaced by parsing "01/01/0001"; whether the culture reads day or
            // month first, both parts are 1, giving 1 January of year 1, equal to
            // DateTime.MinValue. Callers should test for that value rather than for null.
            emp_dtbl1   = dr["emp_dtbl1"]   is System.DBNull ? Convert.ToDateTime("01/01/0001")  : Convert.ToDateTime(dr["emp_dtbl1"]);
            emp_dtbl2   = dr["emp_dtbl2"]   is System.DBNull ? Convert.ToDateTime("01/01/0001")  : Convert.ToDateTime(dr["emp_dtbl2"]);
            emp_dtinsc  = dr["emp_dtinsc"]  is System.DBNull ? Convert.ToDateTime("01/01/0001")  : Convert.ToDateTime(dr["emp_dtinsc"]);
            emp_ende    = dr["emp_ende"].ToString().Trim();
            emp_est     = dr["emp_est"].ToString().Trim();
            emp_fevec   = dr["emp_fevec"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_fevec"]);
            emp_feved   = dr["emp_feved"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_feved"]);
            emp_fimexe  = dr["emp_fimexe"]  is System.DBNull ? Convert.ToDateTime("01/01/0001")  : Convert.ToDateTime(dr["emp_fimexe"]);
            emp_fone    = dr["emp_fone"].ToString().Trim();
            emp_grau1   = dr["emp_grau1"]   is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_grau1"]);
            emp_grau2   = dr["emp_grau2"]   is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_grau2"]);
            emp_grau3   = dr["emp_grau3"]   is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_grau3"]);
            emp_grau4   = dr["emp_grau4"]   is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_grau4"]);
            emp_grau5   = dr["emp_grau5"]   is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_grau5"]);
            emp_grau6   = dr["emp_grau6"]   is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_grau6"]);
            emp_grau7   = dr["emp_grau7"]   is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_grau7"]);
            emp_ibge    = dr["emp_ibge"].ToString().Trim();
            emp_iest    = dr["emp_iest"].ToString().Trim();
            emp_imunic  = dr["emp_imunic"].ToString().Trim();
            emp_iniexe  = dr["emp_iniexe"]  is System.DBNull ? Convert.ToDateTime("01/01/0001")  : Convert.ToDateTime(dr["emp_iniexe"]);
            emp_janec   = dr["emp_janec"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_janec"]);
            emp_janed   = dr["emp_janed"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_janed"]);
            emp_julhc   = dr["emp_julhc"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_julhc"]);
            emp_julhd   = dr["emp_julhd"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_julhd"]);
            emp_junhc   = dr["emp_junhc"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_junhc"]);
            emp_junhd   = dr["emp_junhd"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_junhd"]);
            emp_maioc   = dr["emp_maioc"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_maioc"]);
            emp_maiod   = dr["emp_maiod"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_maiod"]);
            emp_marcc   = dr["emp_marcc"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_marcc"]);
            emp_marcd   = dr["emp_marcd"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_marcd"]);
            emp_nirc    = dr["emp_nirc"].ToString().Trim();
            emp_nome    = dr["emp_nome"].ToString().Trim();
            emp_novec   = dr["emp_novec"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_novec"]);
            emp_noved   = dr["emp_noved"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_noved"]);
            emp_nr      = dr["emp_nr"].ToString().Trim();
            emp_outuc   = dr["emp_outuc"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_outuc"]);
            emp_outud   = dr["emp_outud"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_outud"]);
            emp_razao   = dr["emp_razao"]   is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_razao"]);
            emp_reduz   = dr["emp_reduz"]   is System.DBNull ? 0                    : Convert.ToInt32(dr["emp_reduz"]);
            emp_setec   = dr["emp_setec"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_setec"]);
            emp_seted   = dr["emp_seted"]   is System.DBNull ? 0                    : Convert.ToDouble(dr["emp_seted"]);
        }
    }

    /// <summary>
    /// Minimal id-and-name record read from a row that exposes emp_id and emp_nome, with the name
    /// trimmed.
    /// </summary>
    public class CL_Empreendimento
    {
        public int      emp_id      { get; set; }
        public string   emp_nome    { get; set; }

        public CL_Empreendimento() { }
        /// <summary>
        /// Same reader contract as CL_Empctb: the reader must already be positioned on a row, but
        /// no column here has a DBNull guard.
        /// </summary>
        public CL_Empreendimento(NpgsqlDataReader dr)
        {
            // Convert.ToInt32 throws InvalidCastException on DBNull, so emp_id must be non-null in
            // the query result; emp_nome is likewise not checked, only converted with ToString()
            // and trimmed.
            emp_id      = Convert.ToInt32(dr["emp_id"]);
            emp_nome    = dr["emp_nome"].ToString().Trim();
        }

   }
}
