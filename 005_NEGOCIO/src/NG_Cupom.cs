/*
 * Forwards coupon reads to the data layer, with lookups both by numeric id and by coupon text.
 * gravaCupom fills defaults, then picks insert, update or delete from altera.
 */
using CLASSE;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NEGOCIO
{
    public class NG_Cupom
    {
        public List<CL_Cupom> listar(string con)
        {
            return BANCO.DB_Cupom.listar(con);
        }

        public static int buscaCod(string con)
        {
            return BANCO.DB_Cupom.buscaCod(con);
        }

        public CL_Cupom buscaCupom(int c_id, string con)
        {
            return BANCO.DB_Cupom.buscaCupom(c_id, con);
        }

        public static string gravaCupom(CL_Cupom objCupom, int altera, string con)
        {
            objCupom = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Cupom>(objCupom);
            // 0 inserts, 1 updates and 2 deletes; any other value returns a fixed contact message
            // and writes nothing.
            switch (altera)
            {
                case 0:
                    return BANCO.DB_Cupom.cadastraCupom(objCupom, con);

                case 1:
                    return BANCO.DB_Cupom.alteraCupom(objCupom, con);

                case 2:
                    return BANCO.DB_Cupom.excluiCupom(objCupom, con);

                default:
                    return "ENTRAR EM CONTATO COM A SOFTEXEMPLO";
            }
        }

        /// <summary>
        /// Overload of the id lookup that searches by the coupon string instead.
        /// </summary>
        public CL_Cupom buscaCupom(string cupom, string con)
        {
            return BANCO.DB_Cupom.buscaCupom(cupom, con);
        }
    }
}
