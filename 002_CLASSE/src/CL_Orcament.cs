/*
 * Holds one quote row read from a PostgreSQL data reader and computes its tax-substitution
 * amounts. The reader constructor first builds four related objects from the same row. It then
 * maps every column, turning database nulls into zero, the minimum date or an empty trimmed
 * string. Last, it derives the customer name and the line total. calculaST later reads rules from
 * four tax and company objects and overwrites orc_basest and orc_icmst. It reports its outcome as
 * a string, not an exception.
 */
using System;
using Npgsql;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CLASSE
{
	/// <summary>
	/// Instances are plain data holders; only calculaST changes state after construction, and only
	/// the two substitution-tax fields.
	/// </summary>
	public class CL_Orcament
	{
        /// <summary>
        /// Leaves every property at its type default: strings and the four related objects are
        /// null, numbers are zero.
        /// </summary>
        public CL_Orcament()
        {

        }
        #region campos
        public int orc_cod { get; set; }
        public int orc_vend { get; set; }
        public int orc_codcli { get; set; }
        public DateTime orc_data { get; set; }
        public String orc_codpro { get; set; }
        public String orc_pronom { get; set; }
        public String orc_tpprod { get; set; }
        public int orc_ngrupo { get; set; }
        public int orc_nsgrup { get; set; }
        public Double orc_qtd { get; set; }
        public double orc_valor { get; set; }
        public double orc_bruto { get; set; }
        public String orc_veic { get; set; }
        public int orc_sit { get; set; }
        public double orc_vl1 { get; set; }
        public double orc_vl2 { get; set; }
        public double orc_vl3 { get; set; }
        public double orc_vl4 { get; set; }
        public String orc_obs1 { get; set; }
        public String orc_obs2 { get; set; }
        public String orc_dalbetor { get; set; }
        public DateTime orc_movdig { get; set; }
        public int orc_cliant { get; set; }
        public int orc_condic { get; set; }
        public String orc_valida { get; set; }
        public String orc_pzent { get; set; }
        public double orc_frete { get; set; }
        public String orc_contat { get; set; }
        public String orc_pgto { get; set; }
        public String orc_garant { get; set; }
        public int orc_transp { get; set; }
        public String orc_trnome { get; set; }
        public String orc_refer { get; set; }
        public double orc_vlripi { get; set; }
        public double orc_basest { get; set; }
        public double orc_icmst { get; set; }
        public int orc_pedido { get; set; }
        public String orc_dimens { get; set; }
        public String orc_desc1 { get; set; }
        public String orc_desc2 { get; set; }
        public String orc_desc3 { get; set; }
        public String orc_desc4 { get; set; }       
        public String orc_desc5 { get; set; }
        public String orc_desc6 { get; set; }
        public String orc_desc7 { get; set; }
        public String orc_desc8 { get; set; }
        public String orc_desc9 { get; set; }
        public String orc_desc10 { get; set; }
        public String orc_refdes { get; set; }
        public Double orc_peso { get; set; }
        public String orc_tpfret { get; set; }
        public String orc_tfped { get; set; }
        public String orc_tfnvda { get; set; }
        public Double orc_qtdped { get; set; }
        public double orc_trfped { get; set; }
        public String orc_cnpj { get; set; }
        public String orc_iest { get; set; }
        public int orc_codend { get; set; }
        public Double orc_ocpa { get; set; }
        public Double orc_pcdesc { get; set; }
        public Double orc_vldesc { get; set; }
        public int orc_tribut { get; set; }
        public Double orc_pericm { get; set; }
        public String orc_ende { get; set; }
        public String orc_fone { get; set; }
        public String orc_cida { get; set; }
        public String orc_bairro { get; set; }
        public String orc_uf { get; set; }
        public String orc_cep { get; set; }
        public String orc_clinome { get; set; }
        /// <summary>
        /// These four are filled by the reader constructor from the same row as the quote columns,
        /// so that row must also carry their columns.
        /// </summary>
        public CL_Particip particip { get; set; }
        public CL_Partcomplende partcompl { get; set; }
        public CL_Convenio vendedor { get; set; }
        public CL_Condic condicao { get; set; }
        /// <summary>
        /// Set once in the reader constructor as quantity times unit value minus discount; changing
        /// those properties later does not recompute it.
        /// </summary>
        public double orc_total { get; set; }
        public string orc_obs { get; set; }
        public String orc_pgto1 { get; set; }
        public String orc_pgto2 { get; set; }
        public String orc_pgto3 { get; set; }
        public String orc_pgto4 { get; set; }

        /// <summary>
        /// The reader constructor never assigns orc_foto, orc_urlfoto or orc_obs, so after it they
        /// keep their defaults.
        /// </summary>
        public Byte[] orc_foto { get; set; }
        public int orc_id { get; set; }
        public String orc_urlfoto { get; set; }
        #endregion
        #region construtores
        /// <summary>
        /// The reader must already be positioned on a row, and every column named here must be in
        /// the result set, or the name indexer throws. The related objects are built first because
        /// orc_clinome below reads from particip.
        /// </summary>
        public CL_Orcament(NpgsqlDataReader dr)
        {
            particip = new CL_Particip(dr);
            partcompl = new CL_Partcomplende(dr);
            vendedor = new CL_Convenio(dr);
            condicao = new CL_Condic(dr);
            
            // Numeric columns follow one pattern: DBNull becomes 0, anything else goes through
            // Convert. A non-numeric value makes Convert throw out of the constructor.
            orc_id = (dr["orc_id"] is DBNull ? 0 : Convert.ToInt32(dr["orc_id"]));
            orc_cod = (dr["orc_cod"] is DBNull ? 0 : Convert.ToInt32(dr["orc_cod"]));
            orc_vend = (dr["orc_vend"] is DBNull ? 0 : Convert.ToInt32(dr["orc_vend"]));
            orc_codcli = (dr["orc_codcli"] is DBNull ? 0 : Convert.ToInt32(dr["orc_codcli"]));
            // A null date becomes January 1 of year 1, the same as DateTime.MinValue. Callers can
            // test for that value to spot a missing date.
            orc_data = (dr["orc_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["orc_data"]));
            // Text columns skip the DBNull test, because DBNull.ToString returns an empty string.
            // Each such property therefore ends as a trimmed, non-null string.
            orc_codpro = dr["orc_codpro"].ToString().Trim();
            orc_pronom = dr["orc_pronom"].ToString().Trim();
            orc_tpprod = dr["orc_tpprod"].ToString().Trim();
            orc_ngrupo = (dr["orc_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["orc_ngrupo"]));
            orc_nsgrup = (dr["orc_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["orc_nsgrup"]));
            orc_qtd = (dr["orc_qtd"] is DBNull ? 0 : Convert.ToDouble(dr["orc_qtd"]));
            orc_valor = (dr["orc_valor"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_valor"]));
            orc_bruto = (dr["orc_bruto"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_bruto"]));
            orc_veic = dr["orc_veic"].ToString().Trim();
            orc_sit = (dr["orc_sit"] is DBNull ? 0 : Convert.ToInt32(dr["orc_sit"]));
            orc_vl1 = (dr["orc_vl1"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_vl1"]));
            orc_vl2 = (dr["orc_vl2"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_vl2"]));
            orc_vl3 = (dr["orc_vl3"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_vl3"]));
            orc_vl4 = (dr["orc_vl4"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_vl4"]));
            orc_obs1 = dr["orc_obs1"].ToString().Trim();
            orc_obs2 = dr["orc_obs2"].ToString().Trim();
            orc_dalbetor = dr["orc_dalbetor"].ToString().Trim();
            orc_movdig = (dr["orc_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["orc_movdig"]));
            orc_cliant = (dr["orc_cliant"] is DBNull ? 0 : Convert.ToInt32(dr["orc_cliant"]));
            orc_condic = (dr["orc_condic"] is DBNull ? 0 : Convert.ToInt32(dr["orc_condic"]));
            orc_valida = dr["orc_valida"].ToString().Trim();
            orc_pzent = dr["orc_pzent"].ToString().Trim();
            orc_frete = (dr["orc_frete"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_frete"]));
            orc_contat = dr["orc_contat"].ToString().Trim();
            orc_pgto = dr["orc_pgto"].ToString().Trim();
            orc_garant = dr["orc_garant"].ToString().Trim();
            orc_transp = (dr["orc_transp"] is DBNull ? 0 : Convert.ToInt32(dr["orc_transp"]));
            orc_trnome = dr["orc_trnome"].ToString().Trim();
            orc_refer = dr["orc_refer"].ToString().Trim();
            orc_vlripi = (dr["orc_vlripi"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_vlripi"]));
            orc_basest = (dr["orc_basest"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_basest"]));
            orc_icmst = (dr["orc_icmst"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_icmst"]));
            orc_pedido = (dr["orc_pedido"] is DBNull ? 0 : Convert.ToInt32(dr["orc_pedido"]));
            orc_dimens = dr["orc_dimens"].ToString().Trim();
            orc_desc1 = dr["orc_desc1"].ToString().Trim();
            orc_desc2 = dr["orc_desc2"].ToString().Trim();
            orc_desc3 = dr["orc_desc3"].ToString().Trim();
            orc_desc4 = dr["orc_desc4"].ToString().Trim();
            orc_desc5 = dr["orc_desc5"].ToString().Trim();
            orc_desc6 = dr["orc_desc6"].ToString().Trim();
            orc_desc7 = dr["orc_desc7"].ToString().Trim();
            orc_desc8 = dr["orc_desc8"].ToString().Trim();
            orc_desc9 = dr["orc_desc9"].ToString().Trim();
            orc_desc10 = dr["orc_desc10"].ToString().Trim();
            orc_refdes = dr["orc_refdes"].ToString().Trim();
            orc_peso = (dr["orc_peso"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_peso"]));
            orc_tpfret = dr["orc_tpfret"].ToString().Trim();
            orc_tfped = dr["orc_tfped"].ToString().Trim();
            orc_tfnvda = dr["orc_tfnvda"].ToString().Trim();
            orc_qtdped = (dr["orc_qtdped"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_qtdped"]));
            orc_trfped = (dr["orc_trfped"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_trfped"]));
            orc_cnpj = dr["orc_cnpj"].ToString().Trim();
            orc_iest = dr["orc_iest"].ToString().Trim();
            orc_codend = (dr["orc_codend"] is DBNull ? 0 : Convert.ToInt32(dr["orc_codend"]));
            orc_ocpa = (dr["orc_ocpa"] is DBNull ? 0 : Convert.ToDouble(dr["orc_ocpa"]));
            orc_pcdesc = (dr["orc_pcdesc"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_pcdesc"]));
            orc_vldesc = (dr["orc_vldesc"] is DBNull ? 0.00 : Convert.ToDouble(dr["orc_vldesc"]));
            orc_tribut = (dr["orc_tribut"] is DBNull ? 0 : Convert.ToInt32(dr["orc_tribut"]));
            orc_pericm = (dr["orc_pericm"] is DBNull ? 0 : Convert.ToDouble(dr["orc_pericm"]));
            orc_ende = dr["orc_ende"].ToString().Trim();
            orc_fone = dr["orc_fone"].ToString().Trim();
            orc_cida = dr["orc_cida"].ToString().Trim();
            orc_bairro = dr["orc_bairro"].ToString().Trim();
            orc_uf = dr["orc_uf"].ToString().Trim();
            orc_cep = dr["orc_cep"].ToString().Trim();
            orc_pgto1 = dr["orc_pgto1"].ToString().Trim();
            orc_pgto2 = dr["orc_pgto2"].ToString().Trim();
            orc_pgto3 = dr["orc_pgto3"].ToString().Trim();
            orc_pgto4 = dr["orc_pgto4"].ToString().Trim();
            //-------Campos da Tabela particip 
            orc_clinome = particip.p_nome;
            // Example: quantity 3, unit value 10 and discount 5 give a total of 25.
            orc_total = orc_qtd * orc_valor - orc_vldesc;
        }
        #endregion
        /// <summary>
        /// Returns "OK" whenever it finishes without error, including when no substitution applies
        /// and the fields are left alone. The only other results are a group-type message or the
        /// text of a caught exception, so callers must compare the result against "OK". A null
        /// argument raises NullReferenceException, which the catch turns into a returned string.
        /// </summary>
        public string calculaST(CL_Est objEst, CL_Stribest objStribest, CL_Grupo objGrupo, CL_Empresa objEmpresa)
        {
            // quando for uma situacao tributária igual a grupo st
            try
            {
                // Substitution is computed only when the product, the tax rule and the group all
                // pass their flags. The first two gates failing means no substitution, which
                // counts as success.
                if (objEst.est_subtri == "S")
                {
                    if (objStribest.s_st == "S")
                    {
                        // Reached only when product and rule both require substitution. A group
                        // type other than "T" is then reported as an error, and no fields are
                        // changed.
                        if (objGrupo.gru_tipo == "T")
                        {
                            double Vl_ICMS;
                            // Vl_ICMS is the tax already charged, later subtracted from the
                            // substitution amount. With emp_crt "3" it is scaled by the rule's
                            // s_aliq and s_base; otherwise a flat 18 percent of the net value is
                            // used.
                            if (objEmpresa.emp_crt == "3")
                            {
                                Vl_ICMS = (orc_qtd * orc_valor - orc_vldesc) * objStribest.s_aliq/ objStribest.s_base;
                            }
                            else
                            {
                                // Example: quantity 2, value 50 and discount 10 give a net of 90,
                                // so Vl_ICMS is 90 * 18 / 100 = 16.2.
                                Vl_ICMS = (orc_qtd * orc_valor - orc_vldesc) * Convert.ToDouble(18) / 100;
                            }
                            // NaN or infinity comes out of the division above when s_base is
                            // zero. In that case orc_icmst is cleared and orc_basest
                            // keeps whatever it held.
                            if (Double.IsNaN(Vl_ICMS) || Double.IsInfinity(Vl_ICMS))
                            {
                                orc_icmst = 0;
                                Vl_ICMS = 0;
                            }
                            else
                            {
                                // Continuing the example: s_basest 40 makes orc_basest 90 + 36 =
                                // 126. With s_icmst 18 the gross tax is 22.68, and orc_icmst
                                // becomes round(22.68 - 16.2, 2) = 6.48.
                                double valor = (orc_qtd * orc_valor) - orc_vldesc;
                                orc_basest = valor + (valor * objStribest.s_basest / 100);
                                valor = orc_basest* objStribest.s_icmst/ 100;
                                // The result can be negative when Vl_ICMS exceeds the gross
                                // substitution tax. Nothing here clamps it.
                                orc_icmst = Math.Round(valor - Vl_ICMS, 2);
                            }
                            // Returned on both branches above, so a zeroed orc_icmst from an
                            // invalid division still reports success.
                            return "OK";
                        }
                        else
                        {
                            return "TIPO DA CFOP INVALIDA PARA ST";
                        }
                    }
                    else
                    {
                        return "OK";
                    }
                }
                else
                {
                    return "OK";
                }
            }
            catch (Exception err)
            {
                // The full exception text is logged and then also handed back to the caller as the
                // result.
                CL_Funcoes.gravaErro(err.ToString());
                return err.ToString();
            }
        } 
    }
}
