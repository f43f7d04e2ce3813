/*
 * Wrapper for CL_Sinistro over BANCO.DB_Sinistro. Reads pass straight through. gravaSinistro picks
 * insert, update or delete from altera and forwards the atualizaPerda string to each write. It
 * asks the user to confirm a delete in a Windows Forms dialog, and turns any exception into a
 * logged error plus a returned text.
 */
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Sinistro
    {
        public static int buscaCodigo(string con)
        {
            return BANCO.DB_Sinistro.buscaCodigo(con);
        }

        public CLASSE.CL_Sinistro buscaSinistro(int codigo,string con)
        {
            return BANCO.DB_Sinistro.buscaSinistro(codigo,con);
        }

        public List<CLASSE.CL_Sinistro> listaPendencias(string con)
        {
            return BANCO.DB_Sinistro.listaPendencias(con);
        }

        /// <summary>
        /// pesquisa, filtro, coluna and ordemList go to the data layer unchanged and in the same
        /// order.
        /// </summary>
        public List<CLASSE.CL_Sinistro> listar(string pesquisa, string filtro, string coluna, string ordemList, string con)
        {
            return BANCO.DB_Sinistro.listar(pesquisa, filtro, coluna, ordemList, con);
        }

        public static string gravaSinistro(CLASSE.CL_Sinistro objSinistro,string atualizaPerda, int altera,string con)
        {
            // The try covers AtribuirValorPadrao, the database calls and the dialog, so a failure
            // in any of them ends in the catch.
            try
            {
                objSinistro = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Sinistro>(objSinistro);

                if (altera == 0)
                {
                    return BANCO.DB_Sinistro.cadastraSinistro(objSinistro, atualizaPerda, con);
                }
                else if (altera == 1)
                {
                    return BANCO.DB_Sinistro.alteraSinistro(objSinistro, atualizaPerda, con);
                }
                else if (altera == 2)
                {
                    // A modal Yes/No box blocks until the user answers. Only Yes calls
                    // excluiSinistro; No returns a fixed message and writes nothing.
                    if (System.Windows.Forms.MessageBox.Show("Tem certeza que deseja que deseja excluir o sinistro?",
                        "Atenção", System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        return BANCO.DB_Sinistro.excluiSinistro(objSinistro,atualizaPerda, con);
                    }
                    else
                    {
                        return "Sinistro não excluído";
                    }
                }
                else
                {
                    // Values other than 0, 1 and 2 return the fixed text "ERRO" with no write.
                    return "ERRO";
                }
            }

            catch (Exception e)
            {
                // The full exception text is logged through NG_Funcoes.gravaErro with the same
                // con, then returned as the result string. An exception thrown by gravaErro itself
                // leaves the method uncaught.
                NEGOCIO.NG_Funcoes.gravaErro(e.ToString(), con);
                return e.ToString();
            }
        }
    }
}
