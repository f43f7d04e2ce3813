/*
 * Describes a machine owned by a customer, keyed by cod and codcli, with chassis, brand, model,
 * series, line and status. Manufacture and model years are stored as text.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Maquina
    {
        public Int32 cod { get; set; }
        public Int32 codcli { get; set; }
        public String chassi { get; set; }
        public String marca { get; set; }
        public String modelo { get; set; }
        public String serie { get; set; }
        public String anofab { get; set; }
        public String anomod { get; set; }
        public String linha { get; set; }
        public String situac { get; set; }

        //Construtor Padrão
        public CL_Maquina()
        {
        }
    }
}
