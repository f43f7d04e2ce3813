namespace CLASSE
{
    /// <summary>
    /// A customer's equipment (serial number, asset tag, plate) that service orders refer to;
    /// brand and model come as names (e_marca, e_modelo) and as their catalogue records.
    /// </summary>
    public class CL_Equipamento
    {
        public int e_cod { get; set; }
        public string e_nserie { get; set; }
        public string e_nPatrimon { get; set; }
        public string e_descri { get; set; }
        public string e_placa { get; set; }
        public string e_marca { get; set; }
        public string e_modelo { get; set; }
        public CL_ComlMarca marca { get; set; }
        public CL_ComlModelo modelo { get; set; }

        /// <summary>
        /// Brand and model start as empty records, so their names read as null rather than
        /// throwing.
        /// </summary>
        public CL_Equipamento()
        {
            marca = new CL_ComlMarca();
            modelo = new CL_ComlModelo();
        }
    }
}
