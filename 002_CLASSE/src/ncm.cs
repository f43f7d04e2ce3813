/*
 * Holds one classification row with no behaviour: identifying strings, four decimal rates, an
 * inicio to fim validity window and a version string.
 */
using System;

namespace CLASSE
{
    public class ncm
    {
        public string codigo { get; set; }
        public string ex { get; set; }
        public string tipo { get; set; }
        public string descricao { get; set; }
        public decimal nacional { get; set; }
        public decimal importado { get; set; }
        public decimal estadual { get; set; }
        public decimal municipal { get; set; }
        /// <summary>
        /// Unset dates stay DateTime.MinValue.
        /// </summary>
        public DateTime inicio { get; set; }
        public DateTime fim { get; set; }
        public string versao { get; set; }
    }
}
