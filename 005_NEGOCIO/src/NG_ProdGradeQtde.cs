/*
 * Business layer over DB_ProdGradeQtde. gravaProdGrade does not look up existence itself; it
 * forwards the existeGrade flag it is given, which existeGrade can supply beforehand. Both objects
 * are normalized before the write.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
   public class NG_ProdGradeQtde
    {
        public List<CL_ProdGradeQtde> listar(string est_cod, string con)
        {
            return DB_ProdGradeQtde.listar(est_cod, con);
        }

        public static bool existeGrade(CL_ProdGradeQtde objGrade, string con)
        {
            return DB_ProdGradeQtde.existeGrade(objGrade, con);
        }

        /// <summary>
        /// The flag is passed through as is, so a stale value makes DB_ProdGradeQtde act on the
        /// wrong assumption.
        /// </summary>
        public static string gravaProdGrade(CL_ProdGradeQtde objGrade, CL_Movest objMovestAux, bool existeGrade, string con)
        {
            objGrade = NG_Funcoes.AtribuirValorPadrao(objGrade);
            objMovestAux = NG_Funcoes.AtribuirValorPadrao(objMovestAux);

            return DB_ProdGradeQtde.gravaProdGrad(objGrade, objMovestAux, existeGrade, con);

        }

        /// <summary>
        /// est_cod is typed object here, unlike the string in listar, and is forwarded untouched.
        /// </summary>
        public List<CL_ProdGradeQtde> listarCor(object est_cod, int cor, string con)
        {
            return DB_ProdGradeQtde.listarCor(est_cod, cor, con);
        }
    }
}
