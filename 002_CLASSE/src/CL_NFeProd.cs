/*
 * Internal class with no members except an empty parameterless constructor.
 */
namespace CLASSE
{
    class CL_NFeProd
    {
        public CL_NFeProd()
        {
        }
    }
}
