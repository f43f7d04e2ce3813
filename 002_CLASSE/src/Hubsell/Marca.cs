namespace CLASSE.Hubsell
{
    /// <summary>
    /// Brand entry; codigo is kept as a string.
    /// </summary>
    public class Marca
    {
        public string codigo { get; set; }

        /// <summary>
        /// Nome da marca
        /// </summary>
        public string nome { get; set; }
    }
}
