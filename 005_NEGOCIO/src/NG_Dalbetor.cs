/*
 * Business layer for CL_Dalbetor records. Most members pass straight through to DB_Dalbetor.
 * gravaDalbetor adds validation and an action code on top. The saving methods first run the object
 * through NG_Funcoes.AtribuirValorPadrao, then return the data layer's string result. Most members
 * take a connection string con, but listarServidor, attAvisoServidor and attCGC do not.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Dalbetor
    {
        public static int buscaCodDalbetor(string con)
        {
            return DB_Dalbetor.buscaCodDalbetor(con);
        }

        public CL_Dalbetor buscaDalbetor(string condicao, int tipo, string con)
        {
            return DB_Dalbetor.buscaDalbetor(condicao, tipo, con);
        }

        /// <summary>
        /// Unlike the other lookups, this calls an instance of DB_Dalbetor rather than a static
        /// member.
        /// </summary>
        public List<CL_Dalbetor> listar(string con)
        {
            return new DB_Dalbetor().listar(con);
        }

        /// <summary>
        /// altera selects the action: 1 inserts, 2 updates and 3 deletes. Results, validation
        /// messages and caught exceptions all come back as the returned string.
        /// </summary>
        public static string gravaDalbetor(CL_Dalbetor objDalbetor, int altera, string con)
        {
            try
            {
                objDalbetor = NG_Funcoes.AtribuirValorPadrao<CL_Dalbetor>(objDalbetor);
                // The name check runs before the action code is read, so even a delete with an
                // empty u_nome returns "PREENCHER NOME". Only an exact empty string is rejected
                // here, after defaults are applied.
                if (objDalbetor.u_nome != "")
                {
                    if (altera == 1)
                    {
                        // A password is required only when inserting; updates and deletes skip
                        // this check.
                        if (objDalbetor.u_senha != "")
                        {
                            return DB_Dalbetor.incluiDalbetor(objDalbetor, con);
                        }
                        else
                        {
                            return "PREENCHER SENHA";
                        }
                    }
                    else if (altera == 2)
                    {
                        return DB_Dalbetor.alteraDalbetor(objDalbetor, con);
                    }
                    else if (altera == 3)
                    {
                        return DB_Dalbetor.excluiDalbetor(objDalbetor, con);
                    }
                    // Reached for any altera other than 1, 2 or 3, for example 0.
                    return "ENTRE EM CONTATO COM A DORLANEX";
                }
                return "PREENCHER NOME";
            }
            catch (Exception erro)
            {
                // The full exception text is logged with the same con and also returned, so the
                // caller sees it as the result string instead of an exception.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                return erro.ToString();
            }
        }

        public CL_Dalbetor BuscaUsuario(string email, string senha, string con)
        {
            return DB_Dalbetor.BuscaUsuario(email, senha, con);
        }

        public List<CL_Dalbetor> listarServidor(int codigo, string nome, string bd, string email, string aviso, string cnpj, DateTime ultacesso)
        {
            return DB_Dalbetor.listarServidor(codigo, nome, bd, email, aviso, cnpj, ultacesso);
        }

        /// <summary>
        /// The SQL text is handed to the data layer unchanged, and no connection string is passed,
        /// unlike most members.
        /// </summary>
        public static string attAvisoServidor(string sql)
        {
            return DB_Dalbetor.attAvisoServidor(sql);
        }

        public static string attCGC(string sql)
        {
            return DB_Dalbetor.attCGC(sql);
        }

        public static string gravaNovaSenha(CL_Dalbetor objUsuario, string senha, string email, string novasenha, string emailnovo, string con)
        {
            objUsuario = NG_Funcoes.AtribuirValorPadrao(objUsuario);

            return DB_Dalbetor.gravaNovaSenha(objUsuario, senha, email, novasenha, emailnovo, con);
        }

        public static string attPerfil(CL_Dalbetor objDalbetor, string con)
        {
            objDalbetor = NG_Funcoes.AtribuirValorPadrao(objDalbetor);
            return DB_Dalbetor.attPerfil(objDalbetor, con);
        }

        /// <summary>
        /// This overload looks a user up by code, while BuscaUsuario above looks one up by email
        /// and password. Both call DB_Dalbetor.BuscaUsuario.
        /// </summary>
        public CL_Dalbetor buscaUsuario(int codigo, string con)
        {
            return DB_Dalbetor.BuscaUsuario(codigo, con);
        }
    }
}
