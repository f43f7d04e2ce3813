/*
 * Holds one record loaded from PostgreSQL and builds its access key with a check digit. The reader
 * constructor copies each named column of the current row into the properties. Null numbers become
 * 0, null dates become year 1 and null text becomes an empty string. It also builds the vehicle
 * object from that same row. calchavemdfe takes a company object and a filled record, joins the
 * key fields, appends a modulo 11 check digit, and writes the key, the digit and the numeric code
 * back onto the record it was given. Date, series, code and vehicle code must be loaded before it
 * is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using Npgsql;

namespace CLASSE
{
  public class CL_Mdfe
  {
    /// <summary>
    /// Only the parameterless constructor gives this an empty list. The reader constructor never
    /// assigns it, so it is null on reader-built objects until a caller sets it.
    /// </summary>
    public List<CL_Movmdfe> notas;
    /// <summary>
    /// Both constructors create this: an empty vehicle in the parameterless one, and one built from
    /// the same reader row in the other.
    /// </summary>
    public CL_VeiculoTransp veiculo;

    #region Properties - Mdfe

    public int m_id
    {
      get;
      set;
    }

    public int m_codigo
    {
      get;
      set;
    }

    public string m_serie
    {
      get;
      set;
    }

    public string m_chave
    {
      get;
      set;
    }

    public string m_codchav
    {
      get;
      set;
    }

    public string m_digito
    {
      get;
      set;
    }

    public DateTime m_data
    {
      get;
      set;
    }

    public string m_ufini
    {
      get;
      set;
    }

    public string m_uffim
    {
      get;
      set;
    }

    public string m_ibgeinic
    {
      get;
      set;
    }

    public string m_ibgefim
    {
      get;
      set;
    }

    public int m_emitent
    {
      get;
      set;
    }

    public string m_rntrc
    {
      get;
      set;
    }

    public int m_codveic
    {
      get;
      set;
    }

    public int m_qcte
    {
      get;
      set;
    }

    public int m_qct
    {
      get;
      set;
    }

    public int m_qnfe
    {
      get;
      set;
    }

    public int m_qnf
    {
      get;
      set;
    }

    public double m_vcarga
    {
      get;
      set;
    }

    public string m_cunid
    {
      get;
      set;
    }

    public double m_qcarga
    {
      get;
      set;
    }

    public string m_infcpl1
    {
      get;
      set;
    }

    public string m_infcpl2
    {
      get;
      set;
    }

    public string m_infcpl3
    {
      get;
      set;
    }

    public string m_protocol
    {
      get;
      set;
    }

    public string m_cidaini
    {
      get;
      set;
    }

    public string m_cidafim
    {
      get;
      set;
    }

    public string m_sitdoc
    {
      get;
      set;
    }

    public string m_motivo
    {
      get;
      set;
    }

    /// <summary>
    /// m_uf1 through m_uf15 are fifteen separate string slots, each loaded from the column of the
    /// same name. Nothing in this class orders, counts or validates them.
    /// </summary>
    public string m_uf1
    {
      get;
      set;
    }

    public string m_uf2
    {
      get;
      set;
    }

    public string m_uf3
    {
      get;
      set;
    }

    public string m_uf4
    {
      get;
      set;
    }

    public string m_uf5
    {
      get;
      set;
    }

    public string m_uf6
    {
      get;
      set;
    }

    public string m_uf7
    {
      get;
      set;
    }

    public string m_uf8
    {
      get;
      set;
    }

    public string m_uf9
    {
      get;
      set;
    }

    public string m_uf10
    {
      get;
      set;
    }

    public string m_uf11
    {
      get;
      set;
    }

    public string m_uf12
    {
      get;
      set;
    }

    public string m_uf13
    {
      get;
      set;
    }

    public string m_uf14
    {
      get;
      set;
    }

    public string m_uf15
    {
      get;
      set;
    }

    public DateTime m_encer
    {
      get;
      set;
    }

    public string m_protenc
    {
      get;
      set;
    }

    public DateTime m_cancel
    {
      get;
      set;
    }

    public string m_protcanc
    {
      get;
      set;
    }

    public string m_tpunid
    {
      get;
      set;
    }

    public string m_idunid
    {
      get;
      set;
    }

    public string m_tpundcar
    {
      get;
      set;
    }

    public string m_idundcar
    {
      get;
      set;
    }

    public string m_lacre
    {
      get;
      set;
    }

    public string m_tipomdfe
    {
      get;
      set;
    }

    public string m_motoris
    {
      get;
      set;
    }

    public string m_cpfmotor
    {
      get;
      set;
    }

    public string m_tipocarr
    {
      get;
      set;
    }

    public string m_placa1
    {
      get;
      set;
    }

    public string m_placa2
    {
      get;
      set;
    }

    public string m_placa3
    {
      get;
      set;
    }

    public double m_tara
    {
      get;
      set;
    }

    public string m_ufveic1
    {
      get;
      set;
    }

    public string m_ufveic2
    {
      get;
      set;
    }

    public string m_ufveic3
    {
      get;
      set;
    }

    public string m_tiporoda
    {
      get;
      set;
    }

    public string m_propri
    {
      get;
      set;
    }

    public string m_cpfprop
    {
      get;
      set;
    }

    public string m_ieprop
    {
      get;
      set;
    }

    public string m_ufprop
    {
      get;
      set;
    }

    public string m_tipoprop
    {
      get;
      set;
    }

    public double m_tara2
    {
      get;
      set;
    }

    public double m_tara3
    {
      get;
      set;
    }

    public double m_capac1
    {
      get;
      set;
    }

    public double m_capac2
    {
      get;
      set;
    }

    public double m_capac3
    {
      get;
      set;
    }

    /// <summary>
    /// participCarrega, participDescarrega and est are not set by either constructor, so they stay
    /// null until assigned from outside.
    /// </summary>
    public CL_Particip participCarrega
    {
      get;
      set;
    }

    public CL_Particip participDescarrega
    {
      get;
      set;
    }

    public CL_Est est
    {
      get;
      set;
    }

    public string m_estcod
    {
      get;
      set;
    }

    public int m_partinic
    {
      get;
      set;
    }

    /// <summary>
    /// This property is loaded from the column m_partfim, not m_partifim, so renaming either one
    /// means changing the reader lookup to match.
    /// </summary>
    public int m_partifim
    {
      get;
      set;
    }

    public string m_tpcarga
    {
      get;
      set;
    }

    #endregion Properties - Mdfe

    /// <summary>
    /// Starts with an empty notas list and an empty vehicle, so callers can add to them without
    /// null checks. Every property keeps its type default.
    /// </summary>
    public CL_Mdfe()
    {
      this.notas = new List<CL_Movmdfe>();
      this.veiculo = new CL_VeiculoTransp();
    }

    /// <summary>
    /// Reads the reader's current row by column name, so the query must return every column named
    /// here or the indexer throws. Null numeric columns become 0, null dates become 1 January of
    /// year 1, and null text columns become empty strings because DBNull converts to empty text.
    /// </summary>
    public CL_Mdfe(NpgsqlDataReader dr)
    {
      // The vehicle is built first from the same row, so the query must also supply whatever
      // columns CL_VeiculoTransp reads.
      this.veiculo = new CL_VeiculoTransp(dr);

      this.m_id = dr["m_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_id"]);
      this.m_codigo = dr["m_codigo"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_codigo"]);
      this.m_serie = dr["m_serie"].ToString().Trim();
      this.m_chave = dr["m_chave"].ToString().Trim();
      this.m_codchav = dr["m_codchav"].ToString().Trim();
      this.m_digito = dr["m_digito"].ToString().Trim();
      // A null date turns into year 1. If calchavemdfe later runs on it, Substring(2, 2) on the
      // year text "1" throws, and that method returns null.
      this.m_data = dr["m_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_data"]);
      this.m_ufini = dr["m_ufini"].ToString().Trim();
      this.m_uffim = dr["m_uffim"].ToString().Trim();
      this.m_ibgeinic = dr["m_ibgeinic"].ToString().Trim();
      this.m_ibgefim = dr["m_ibgefim"].ToString().Trim();
      this.m_emitent = dr["m_emitent"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_emitent"]);
      this.m_rntrc = dr["m_rntrc"].ToString().Trim();
      this.m_codveic = dr["m_codveic"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_codveic"]);
      this.m_qcte = dr["m_qcte"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_qcte"]);
      this.m_qct = dr["m_qct"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_qct"]);
      this.m_qnfe = dr["m_qnfe"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_qnfe"]);
      this.m_qnf = dr["m_qnf"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_qnf"]);
      this.m_vcarga = dr["m_vcarga"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_vcarga"]);
      this.m_cunid = dr["m_cunid"].ToString().Trim();
      this.m_qcarga = dr["m_qcarga"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_qcarga"]);
      this.m_infcpl1 = dr["m_infcpl1"].ToString().Trim();
      this.m_infcpl2 = dr["m_infcpl2"].ToString().Trim();
      this.m_infcpl3 = dr["m_infcpl3"].ToString().Trim();
      this.m_protocol = dr["m_protocol"].ToString().Trim();
      this.m_cidaini = dr["m_cidaini"].ToString().Trim();
      this.m_cidafim = dr["m_cidafim"].ToString().Trim();
      this.m_sitdoc = dr["m_sitdoc"].ToString().Trim();
      this.m_motivo = dr["m_motivo"].ToString().Trim();
      this.m_uf1 = dr["m_uf1"].ToString().Trim();
      this.m_uf2 = dr["m_uf2"].ToString().Trim();
      this.m_uf3 = dr["m_uf3"].ToString().Trim();
      this.m_uf4 = dr["m_uf4"].ToString().Trim();
      this.m_uf5 = dr["m_uf5"].ToString().Trim();
      this.m_uf6 = dr["m_uf6"].ToString().Trim();
      this.m_uf7 = dr["m_uf7"].ToString().Trim();
      this.m_uf8 = dr["m_uf8"].ToString().Trim();
      this.m_uf9 = dr["m_uf9"].ToString().Trim();
      this.m_uf10 = dr["m_uf10"].ToString().Trim();
      this.m_uf11 = dr["m_uf11"].ToString().Trim();
      this.m_uf12 = dr["m_uf12"].ToString().Trim();
      this.m_uf13 = dr["m_uf13"].ToString().Trim();
      this.m_uf14 = dr["m_uf14"].ToString().Trim();
      this.m_uf15 = dr["m_uf15"].ToString().Trim();
      // The closing and cancel dates follow the same rule as m_data: a null in the database reads
      // back as year 1.
      this.m_encer = dr["m_encer"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_encer"]);
      this.m_protenc = dr["m_protenc"].ToString().Trim();
      this.m_cancel = dr["m_cancel"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["m_cancel"]);
      this.m_protcanc = dr["m_protcanc"].ToString().Trim();
      this.m_tpunid = dr["m_tpunid"].ToString().Trim();
      this.m_idunid = dr["m_idunid"].ToString().Trim();
      this.m_tpundcar = dr["m_tpundcar"].ToString().Trim();
      this.m_idundcar = dr["m_idundcar"].ToString().Trim();
      this.m_lacre = dr["m_lacre"].ToString().Trim();
      this.m_tipomdfe = dr["m_tipomdfe"].ToString().Trim();
      this.m_motoris = dr["m_motoris"].ToString().Trim();
      this.m_cpfmotor = dr["m_cpfmotor"].ToString().Trim();
      this.m_tipocarr = dr["m_tipocarr"].ToString().Trim();
      this.m_placa1 = dr["m_placa1"].ToString().Trim();
      this.m_placa2 = dr["m_placa2"].ToString().Trim();
      this.m_placa3 = dr["m_placa3"].ToString().Trim();
      this.m_tara = dr["m_tara"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_tara"]);
      this.m_ufveic1 = dr["m_ufveic1"].ToString().Trim();
      this.m_ufveic2 = dr["m_ufveic2"].ToString().Trim();
      this.m_ufveic3 = dr["m_ufveic3"].ToString().Trim();
      this.m_tiporoda = dr["m_tiporoda"].ToString().Trim();
      this.m_propri = dr["m_propri"].ToString().Trim();
      this.m_cpfprop = dr["m_cpfprop"].ToString().Trim();
      this.m_ieprop = dr["m_ieprop"].ToString().Trim();
      this.m_ufprop = dr["m_ufprop"].ToString().Trim();
      this.m_tipoprop = dr["m_tipoprop"].ToString().Trim();
      this.m_tara2 = dr["m_tara2"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_tara2"]);
      this.m_tara3 = dr["m_tara3"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_tara3"]);
      this.m_capac1 = dr["m_capac1"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_capac1"]);
      this.m_capac2 = dr["m_capac2"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_capac2"]);
      this.m_capac3 = dr["m_capac3"] is System.DBNull ? 0 : Convert.ToDouble(dr["m_capac3"]);
      this.m_estcod = dr["m_estcod"].ToString().Trim();
      this.m_partinic = dr["m_partinic"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_partinic"]);
      this.m_partifim = dr["m_partfim"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_partfim"]);
      this.m_tpcarga = dr["m_tpcarga"].ToString().Trim();
    }

    /// <summary>
    /// Works in place: the passed-in objMdfe is changed and returned, so the caller's reference
    /// already carries the new key fields. On any exception the method logs the error, shows a
    /// message box and returns null.
    /// </summary>
    public static CL_Mdfe calchavemdfe(CL_Empresa objEmpresa, CL_Mdfe objMdfe)
    {
      try
      {
        // Takes the first two characters of the company's IBGE code. A code shorter than two
        // characters throws and ends up in the catch.
        string codigoUf = objEmpresa.emp_ibge.Substring(0, 2);
        // Keeps the last two digits of a four-digit year; for example, 2024 gives "24". The month
        // is zero-padded, so March gives "03".
        string ano = objMdfe.m_data.Year.ToString().Substring(2, 2);
        string mes = objMdfe.m_data.Month.ToString("00");
        string anoMes = ano + mes;
        // Strips dots, the slash and the dash so only the digits remain. With 14 characters left,
        // the parts add up to 2+4+14+2+3+9+1+8 = 43 characters.
        string cnpj = objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
        string modelo = "58";
        // The series text must be a whole number: "1" becomes "001". Empty or non-numeric text
        // throws a FormatException, and the method returns null.
        string serie = Convert.ToInt32(objMdfe.m_serie).ToString("000");
        string numero = objMdfe.m_codigo.ToString("000000000");
        string tipoEmissao = objEmpresa.emp_eminfe;
        // The sum is a double, and the "00000000" format rounds it to a whole number padded to
        // eight digits. For example, code 15 and vehicle 10 give 15 + 23.31 = 38.31, which is
        // written as "00000038".
        string codigoNumerico = (objMdfe.m_codigo + objMdfe.m_codveic * 2.331).ToString("00000000");
        string chave = codigoUf + anoMes + cnpj + modelo + serie + numero + tipoEmissao + codigoNumerico;

        // Pesos do modulo 11 para as 43 posicoes da chave
        string pesos = "4329876543298765432987654329876543298765432";
        // Each of the first 43 characters is multiplied by the weight at the same position and
        // added to the total. A key shorter than 43 characters throws on the index, and any
        // non-digit character throws inside Convert.ToInt32.
        int digito = 0;
        for (int i = 0; i < 43; i++)
        {
          digito += Convert.ToInt32(chave[i].ToString().Substring(0, 1)) * Convert.ToInt32(pesos[i].ToString().Substring(0, 1));
        }
        // The check digit is 11 minus the remainder: a remainder of 5 gives 6. Remainders 0 and 1
        // give 11 and 10, and both of those are replaced by 0.
        digito = 11 - digito % 11;
        if (digito > 9)
          digito = 0;

        // Appending the digit gives m_chave 44 characters when every part has its expected length.
        chave += digito.ToString();

        // The three results are written only after every step has succeeded, so a failure leaves
        // the passed-in object untouched.
        objMdfe.m_codchav = codigoNumerico;
        objMdfe.m_chave = chave;
        objMdfe.m_digito = digito.ToString();
        return objMdfe;
      }
      catch (Exception ex)
      {
        // The error is logged and also shown to the user before null is returned, so callers must
        // check for null instead of catching an exception.
        CL_Funcoes.gravaErro(ex.ToString());
        MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return null;
      }
    }
  }
}
