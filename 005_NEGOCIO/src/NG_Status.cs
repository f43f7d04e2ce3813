/*
 * Passes CL_Status lookups and listings straight to DB_Status, filtered by id, by type text or by
 * a long tray id. gravaStatus passes the record through NG_Funcoes.AtribuirValorPadrao and
 * requires s_id above zero. It then chooses insert, update or delete from the altera flag and
 * returns the database layer's message.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Status
    {
        public static int buscaCod(string con)
        {
            return DB_Status.buscaCod(con);
        }

        public CL_Status buscaStatus(int s_id, string con)
        {
            return DB_Status.buscaStatus(s_id,con);
        }


        public List<CL_Status> listar(string tipostatus, string con)
        {
            return DB_Status.listar(tipostatus, con);
        }


        public static String gravaStatus(CL_Status objStatus, int altera, string con)
        {
            objStatus = NG_Funcoes.AtribuirValorPadrao<CL_Status>(objStatus);

            // No description is checked here, only s_id. A value of 0 or below returns the code
            // message before altera is read.
            if (objStatus.s_id > 0)
            {
                if (altera == 0)
                {
                    return DB_Status.cadastraStatus(objStatus, con);
                }
                else if (altera == 1)
                {
                    return DB_Status.alteraStatus(objStatus, con);
                }
                else if (altera == 2)
                {
                    return DB_Status.excluiStatus(objStatus, con);
                }
                else
                {
                    return "ENTRAR EM CONTATO COM A NORTEVALE";
                }
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }

        public CL_Status buscaStatusTipo(int nstatus, string tipostatus, string con)
        {
            return DB_Status.buscaStatusTipo(nstatus, tipostatus, con);
        }

        public List<CL_Status> listarTipo(string tipo, string con)
        {
            return DB_Status.listarTipo(tipo, con);
        }

        public CL_Status buscaStatusTray(long id_tray, string con)
        {
            return DB_Status.buscaStatusTray(id_tray, con);
        }
    }
}
