/*
 * Forwards lookups and listings of CL_Sittitulo records to DB_Sittitulo. Before a save, gravaSit
 * passes the record through NG_Funcoes.AtribuirValorPadrao and checks it, then picks insert,
 * update or delete from the altera flag. Every method returns whatever the database layer returns.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Sittitulo
    {
        public static int buscaCod(string con) 
        {
            return DB_Sittitulo.buscaCod(con);
        }

        public CL_Sittitulo buscaSit(int cod, string con) 
        {
            return DB_Sittitulo.buscaSit(cod,con);        
        }

        public List<CL_Sittitulo> listar(string con)
        {
            return DB_Sittitulo.listar(con);
        }

        public static String gravaSit(CL_Sittitulo objSittitulo, int altera, string con) 
        {
            // The returned instance replaces the parameter, so both the checks and the database
            // call see the processed object.
            objSittitulo = NG_Funcoes.AtribuirValorPadrao<CL_Sittitulo>(objSittitulo);

            // Code is tested before description, so s_codigo 0 with an empty description returns
            // the code message.
            if (objSittitulo.s_codigo > 0)
            {
                if (objSittitulo.s_descri != "")
                {
                    // altera 0 inserts, 1 updates and 2 deletes; any other value returns a fixed
                    // message with no database call.
                    if (altera == 0)
                    {
                        return DB_Sittitulo.cadSit(objSittitulo, con);
                    }
                    else if (altera == 1)
                    {
                        return DB_Sittitulo.alteraSit(objSittitulo, con);
                    }
                    else if (altera == 2)
                    {
                        return DB_Sittitulo.excluiSit(objSittitulo, con);
                    }
                    else 
                    {
                        return "ENTRAR EM CONTATO COM A NORTEVALE";
                    }                    
                }
                else 
                {
                    return "PREENCHER DESCRIÇÃO";
                }
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }
    }
}
