//Blibiotecas utilizadas
using System.Windows.Controls;

namespace Operacoes.Extensions
{
    public static class IntExtension
    {
        public static int Sum(this int value)
        {
            // Sums decimal digits recursively: 123 gives Sum(12)+3 = 6; negatives are returned
            // unchanged.
            return (value < 10) ? value : Sum(value / 10) + (value % 10);
        }
    }
}
