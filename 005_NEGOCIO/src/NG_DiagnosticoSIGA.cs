/*
 * Read-only access to diagnosis records: one lookup by numeric code or the full list, both from
 * the data layer.
 */
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_DiagnosticoSIGA
    {
        public CL_DiagnosticoSIGA buscaDiagnostico(int d_cod, string con)
        {
            return BANCO.DB_DiagnosticoSIGA.buscaDiagnostico(d_cod, con);
        }
        public List<CL_DiagnosticoSIGA> listar(string con)
        {
            return BANCO.DB_DiagnosticoSIGA.listar(con);
        }
    }
}
