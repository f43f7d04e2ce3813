using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    /// <summary>
    /// Deliveries of the logistics module and the events the field app sends back for them.
    /// </summary>
    public class NG_Entrega
    {
        /// <summary>
        /// Reserves the next delivery code; 0 when it cannot be read.
        /// </summary>
        public static int buscaID(string con)
        {
            return DB_Entrega.buscaID(con);
        }

        /// <summary>
        /// altera 0 inserts and answers "OK" followed by the new code; 1 and 3 (a merge into an
        /// existing row) alter; 2 deletes. Any other answer is the error text.
        /// </summary>
        public static string gravaEntrega(CL_Entrega objEntrega, int altera, string con)
        {
            return DB_Entrega.gravaEntrega(objEntrega, altera, con);
        }

        /// <summary>
        /// Records a delivery typed by hand and sends its task (agenda, the schedule payload already
        /// built by the screen) to the field app with the company's token. When the app refuses it,
        /// the delivery is removed again and the app's answer is returned; "OK" otherwise.
        /// </summary>
        public static string cadEntrega(CL_Entrega objEntrega, string token, string agenda, string con)
        {
            string ret = gravaEntrega(objEntrega, 0, con);
            if (!ret.StartsWith("OK")) return ret;
            objEntrega.e_id = Convert.ToInt32(ret.Substring(2));

            string app = NG_Umov.sincronizaApp(token, "schedule", agenda);
            if (app != "OK")
            {
                DB_Entrega.gravaEntrega(objEntrega, 2, con);
                return app;
            }
            return "OK";
        }

        public CL_Entrega buscaEntrega(string e_awb, int e_identreg, DateTime e_dataenco, string con)
        {
            return DB_Entrega.buscaEntrega(e_awb, e_identreg, e_dataenco, con);
        }

        public CL_Entrega buscaEntregaId(int e_id, string con)
        {
            return DB_Entrega.buscaEntregaId(e_id, con);
        }

        public List<CL_Entrega> listarRevistas(int e_identreg, string cidade, DateTime data, string con)
        {
            return DB_Entrega.listarRevistas(e_identreg, cidade, data, con);
        }

        public List<CL_Entrega> buscaMultiplas(DateTime dataI, DateTime dataF, string con)
        {
            return DB_Entrega.buscaMultiplas(dataI, dataF, con);
        }

        public List<CL_Entrega> buscaMultiplaAwb(string e_remetent, string e_awb, int e_clicod, DateTime dataI, DateTime dataF, string con)
        {
            return DB_Entrega.buscaMultiplaAwb(e_remetent, e_awb, e_clicod, dataI, dataF, con);
        }

        public static string atualizaMultiplas(List<CL_Entrega> objList, string sql, string con)
        {
            return DB_Entrega.atualizaMultiplas(objList, sql, con);
        }

        public static bool confereExisteAwb(string e_awb, string con)
        {
            return DB_Entrega.confereExisteAwb(e_awb, con);
        }

        /// <summary>
        /// Marks the AWBs returned to the sender: status "DEVOLVIDA" on its date, situation "N"
        /// (not delivered).
        /// </summary>
        public static string importaDevolucao(List<CL_Entrega> objList, string con)
        {
            return DB_Entrega.atualizaStatus(objList, "N", con);
        }

        /// <summary>
        /// Sets the status the carrier reported for critical AWBs; the situation is kept.
        /// </summary>
        public static string importaProcessoCritico(List<CL_Entrega> objList, string con)
        {
            return DB_Entrega.atualizaStatus(objList, "", con);
        }

        /// <summary>
        /// Settles the AWBs of a carrier invoice. Returns the AWBs with no delivery in the system
        /// (empty when all were settled), or null when the import fails.
        /// </summary>
        public static List<CL_Entrega> importaPagamentoAWB(List<CL_Entrega> objList, string con)
        {
            return DB_Entrega.importaPagamentoAWB(objList, con);
        }

        /// <summary>
        /// Adds, for each AWB of the variable pay statement, an extra-payment row copied from its
        /// delivery with the amount credited and today as the payment date (nothing paid to the
        /// courier nor charged again). Returns the AWBs that have no delivery or could not be
        /// saved; empty when all were added.
        /// </summary>
        public static List<CL_Entrega> importaRemuneracaoVariavel(List<CL_Entrega> objList, string con)
        {
            List<CL_Entrega> naoGravadas = new List<CL_Entrega>();
            foreach (CL_Entrega item in objList)
            {
                CL_Entrega objEntrega = DB_Entrega.buscaAwb(item.e_awb, con);
                if (objEntrega == null)
                {
                    naoGravadas.Add(item);
                    continue;
                }
                objEntrega.e_vlrcredito = item.e_vlrcredito;
                objEntrega.e_pgtoextra = "S";
                objEntrega.e_recebido = DateTime.Today;
                objEntrega.e_vlrpago = 0;
                objEntrega.e_vlrreceb = 0;
                if (DB_ImportacaoLogistica.gravaPgtoExtra(objEntrega, con) != "OK")
                {
                    naoGravadas.Add(item);
                }
            }
            return naoGravadas;
        }

        public List<CL_Entrega> consultaPgtoAwb(DateTime dataI, DateTime dataF, string modelo, string entregador, string ordem, string awb, string campoData, string con)
        {
            return DB_Entrega.consultaPgtoAwb(dataI, dataF, modelo, entregador, ordem, awb, campoData, con);
        }

        public List<CL_Entrega> consultaPontualidade(DateTime dataI, DateTime dataF, string cidade, string situac, string entregador, string tipo, string con)
        {
            return DB_Entrega.consultaPontualidade(dataI, dataF, cidade, situac, entregador, tipo, con);
        }

        /// <summary>
        /// Whether the app event with this id was already recorded.
        /// </summary>
        public static bool confereMovEntrega(int idApp, string con)
        {
            return DB_Entrega.confereMovEntrega(idApp, con);
        }

        public static CL_SincrEntrega buscaMovEntrega(int idApp, string con)
        {
            return DB_Entrega.buscaMovEntrega(idApp, con);
        }

        /// <summary>
        /// Number of the attempt an event of delivery e_identreg represents (1 for the first).
        /// </summary>
        public static int buscaNrTentativas(long e_identreg, string con)
        {
            return DB_Entrega.buscaNrTentativas(e_identreg, con);
        }

        public static int buscaIDUltimaSincr(string con)
        {
            return DB_Entrega.buscaIDUltimaSincr(con);
        }

        /// <summary>
        /// Records an app event and moves its delivery to status / situac ("S" on the way, "E"
        /// delivered, "N" not delivered).
        /// </summary>
        public static string gravaMovEntrega(CL_SincrEntrega objEntrega, string status, string situac, string con)
        {
            return DB_Entrega.gravaMovEntrega(objEntrega, status, situac, con);
        }
    }
}
