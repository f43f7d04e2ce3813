/*
 * Manages NCM classification records through DB_Clasite. Single records are normalised and then
 * written according to altera. The bulk-import methods hand their data straight to the data layer,
 * one of them together with WinForms controls for progress.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NEGOCIO
{
    public class NG_Clasite
    {
        public CL_Clasite buscaClasite(string ncm, string con) { return DB_Clasite.buscaClasite(ncm, con); }

        public List<CL_Clasite> listar(string ncm, string con) { return DB_Clasite.listar(ncm, con); }

        public static string gravaClasite(CL_Clasite objClasite, int altera, string con)
        {
            objClasite = NG_Funcoes.AtribuirValorPadrao(objClasite);

            // The code check runs on the normalised object. An empty cf_codigo returns "PREENCHER
            // NCM" for any altera value.
            if (objClasite.cf_codigo != "")
            {
                // altera 0 inserts, 1 updates and 2 deletes. Other values return a fixed message.
                if (altera == 0) { return DB_Clasite.cadastraClasite(objClasite, con); }
                else if (altera == 1) { return DB_Clasite.alteraClasite(objClasite, con); }
                else if (altera == 2) { return DB_Clasite.excluiClasite(objClasite, con); }
                return "Entrar em contato com a dorlanex";
            }
            else { return "PREENCHER NCM"; }
        }

        /// <summary>
        /// The ProgressBar and Label are passed to DB_Clasite unchanged along with the normalised
        /// import object.
        /// </summary>
        public static string gravaClasiteUnimake(CL_NCMUnimake objNcmUnimake, ProgressBar pgBar, Label lbProgress, string con)
        {
            objNcmUnimake = NG_Funcoes.AtribuirValorPadrao(objNcmUnimake);
            return DB_Clasite.gravaClasiteUnimake(objNcmUnimake, pgBar, lbProgress, con);
        }

        /// <summary>
        /// Unlike gravaClasite, this method and gravaClasiteUnimake2 take no connection string and
        /// do not normalise their input.
        /// </summary>
        public static string gravaClasite2(List<ncm>objListLeads)
        {
          return DB_Clasite.gravaClasite2(objListLeads);
        }

        public static string gravaClasiteUnimake2(ncm_json myDeserializedClass)
        {
            return DB_Clasite.gravaClasiteUnimake2(myDeserializedClass);
        }
    }
}
