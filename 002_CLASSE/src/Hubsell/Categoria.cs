/*
 * Category record with a numeric code, name, parent category text and an associable flag.
 */
namespace CLASSE.Hubsell
{
    public class Categoria
    {
        public int Codigo { get; set; }

        public string Nome { get; set; }

        public string CategoriaPai { get; set; }

        public bool Associavel { get; set; }
    }
}
