/*
 * Holds three string properties with public getters and setters and no validation; unset values
 * stay null.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Operacoes;


namespace CLASSE
{
    public class Product
    {
        public string Name { get; set; }
        public string Location { get; set; }
        public string Phone { get; set; }


    }
}
