/*
 * Environment selector whose members carry the explicit numeric values 1 and 2.
 */
namespace CLASSE.XMLContador 
{
    public enum Ambiente
    {
        Producao = 1,
        Homologacao = 2
    }


}
