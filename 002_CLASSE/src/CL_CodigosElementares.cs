/*
 * Plain data holders with only string properties and default constructors; atividade_principal and
 * atividades_secundarias share the same text/code shape but are distinct types.
 */
using System.Xml.Serialization;

namespace CLASSE
{
    public class atividade_principal
    {
        public string text { get; set; }
        public string code { get; set; }
    }

    public class qsa
    {
        public string qual { get; set; }
        public string nome { get; set; }
    }


    public class atividades_secundarias
    {
        public string text { get; set; }
        public string code { get; set; }
    }
}
