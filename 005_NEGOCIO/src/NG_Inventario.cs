/*
 * Forwards inventory saving, listing and generation to DB_Inventario with the same arguments.
 * gravaInventario is the only method that changes its input, passing it through
 * NG_Funcoes.AtribuirValorPadrao first. geraInventario also passes the caller's TextBox,
 * ProgressBar and Label on to the data layer for it to use during generation.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NEGOCIO
{
    public class NG_Inventario
    {
        public static string gravaInventario(CL_Inventario objInventario, string con)
        {
            objInventario = NG_Funcoes.AtribuirValorPadrao(objInventario);

            return DB_Inventario.gravaInventario(objInventario, con);
        }
        public List<CL_Inventario> listar(int grupoI, int grupoF, int subgrupoI, int subgrupoF, string zerado, string negativo, string positivo, string con)
        {
            return DB_Inventario.listar(grupoI, grupoF, subgrupoI, subgrupoF, zerado, negativo, positivo, con);
        }
        public static string geraInventario(int grupoI, int grupoF, int subgrupoI, int subgrupoF, string est_cod, DateTime datain, DateTime datafn, int pcven, TextBox txtcod, ProgressBar pgbValidando, Label lbTotal, string tipoCusto, string con)
        {
            return DB_Inventario.geraInventario(grupoI, grupoF, subgrupoI, subgrupoF, est_cod, datain, datafn, pcven, txtcod, pgbValidando, lbTotal, tipoCusto, con);
        }
    }
}
