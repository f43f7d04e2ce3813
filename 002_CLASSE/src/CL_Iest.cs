/*
 * Turns responses from a registration lookup web service into lists of CL_Iest entries. The string
 * overload loads the response as XML and reads the STATUS code from the PARAMETROS elements,
 * returning null unless it is "00". Otherwise it builds either one detailed entry or, when
 * QUANTIDADE exceeds 1, one entry per EMPRESA element. The XmlDocument overload makes one entry
 * per infCad element, pairs it by position with an ender element for its address, and zero-pads RS
 * registrations to ten digits. A null return means no usable result; the second overload also
 * returns null on any exception.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CLASSE
{
    public class CL_Iest
    {
        /// <summary>
        /// Only the single-entry results of the string overload set this, and it is always "00"
        /// there.
        /// </summary>
        public string i_status { get; set; }
        public string i_ie { get; set; }
        public string i_cnpj { get; set; }
        public string i_cpftitular { get; set; }
        public int i_quantidade { get; set; }
        public string i_tipoestab { get; set; }
        public string i_iedup { get; set; }
        /// <summary>
        /// These three fields are filled only for entries built from EMPRESA elements, whose IEDUP
        /// text is stored in i_ie.
        /// </summary>
        public string i_sitdup { get; set; }
        public string i_tipodup { get; set; }
        public string i_vinculodup { get; set; }
        public string i_tipopessoa { get; set; }
        public string i_categoria { get; set; }
        public string i_cnae { get; set; }
        public string i_uf { get; set; }
        public string i_vinculo { get; set; }
        public string i_situac { get; set; }
        /// <summary>
        /// Dates are kept as the text received from the service, with no parsing.
        /// </summary>
        public string i_datainicio { get; set; }
        public string i_databaixa { get; set; }

        /// <summary>
        /// Address fields are filled only by the XmlDocument overload, from the ender element
        /// matched to each registration.
        /// </summary>
        public string i_ende { get; set; }
        public string i_nr { get; set; }
        public string i_bairro { get; set; }
        public string i_ibge { get; set; }
        public string i_cida { get; set; }
        public string i_cep { get; set; }

        /// <summary>
        /// Converte retorno do Webservice para classe
        /// </summary>
        /// <param name="retorno">XML do retorno do Webservice</param>
        /// <returns>Lista de Inscricoes, caso o retorno não seja nulo, então, a consulta foi realizada com sucesso</returns>
        public static List<CL_Iest> acertaIeWebService(string retorno)
        { 
             List<CL_Iest> lista = new List<CL_Iest>();

            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            // Clearing the resolver stops LoadXml from fetching external DTDs or entities
            // referenced in the response.
            xml.XmlResolver = null;

            // Everything after the first closing xmp tag is cut off, so trailing markup such as
            // "...</xmp><br>" does not make LoadXml reject content after the root element. Without
            // the tag, the whole string is loaded. A null retorno throws here.
            int fimXmp = retorno.IndexOf("</xmp>", StringComparison.Ordinal);

            if (fimXmp >= 0)
                retorno = retorno.Substring(0, fimXmp + "</xmp>".Length);

            xml.LoadXml(retorno);


            string sta = "";

            XmlNodeList parametros = xml.GetElementsByTagName("PARAMETROS");

            // Each iteration overwrites sta, so with several PARAMETROS elements the last one's
            // STATUS counts. With none, sta stays empty and the method returns null.
            for (int i = 0; i < parametros.Count; i++)
                sta = parametros[i]["STATUS"].InnerText;


            if (sta == "00")
            {
                var result = new CL_Iest();
                result.i_status = sta;                

                // Detail values are read from the first PARAMETROS element. If a child element is
                // missing, the indexer returns null and the InnerText access throws, and this
                // overload does not catch that exception.
                if(parametros[0]["IE"].InnerText != null)
                    result.i_ie = parametros[0]["IE"].InnerText;
                if(parametros[0]["CNPJ"].InnerText != null)
                    result.i_cnpj = parametros[0]["CNPJ"].InnerText;
                if(parametros[0]["CPFTITULAR"].InnerText != null)
                result.i_cpftitular = parametros[0]["CPFTITULAR"].InnerText;
                if(parametros[0]["TIPOESTAB"].InnerText != null)
                result.i_tipoestab = parametros[0]["TIPOESTAB"].InnerText;
                // An empty or non-numeric QUANTIDADE makes Convert.ToInt32 throw a
                // FormatException.
                if(parametros[0]["QUANTIDADE"].InnerText != null)
                result.i_quantidade = Convert.ToInt32(parametros[0]["QUANTIDADE"].InnerText);

                // QUANTIDADE chooses the shape of the result. A count of 1 gives one entry with
                // the person, category, CNAE, state, link, situation and date fields. A count
                // above 1, for example 3, gives one entry per EMPRESA element. A count of 0 or
                // less takes the last branch, which fills the same fields as the first.
                if (result.i_quantidade == 1)
                {
                    if (parametros[0]["TIPOPESSOA"].InnerText != null)
                        result.i_tipopessoa = parametros[0]["TIPOPESSOA"].InnerText;
                    if (parametros[0]["CATEGORIA"].InnerText != null)
                        result.i_categoria = parametros[0]["CATEGORIA"].InnerText;
                    if (parametros[0]["CNAE"].InnerText != null)
                        result.i_cnae = parametros[0]["CNAE"].InnerText;
                    if (parametros[0]["UF"].InnerText != null)
                        result.i_uf = parametros[0]["UF"].InnerText;
                    if (parametros[0]["VINCULO"].InnerText != null)
                        result.i_vinculo = parametros[0]["VINCULO"].InnerText;
                    if (parametros[0]["SITUACAO"].InnerText != null)
                        result.i_situac = parametros[0]["SITUACAO"].InnerText;
                    if (parametros[0]["DATAINICIO"].InnerText != null)
                        result.i_datainicio = parametros[0]["DATAINICIO"].InnerText;
                    if (parametros[0]["DATABAIXA"].InnerText != null)
                         result.i_databaixa = parametros[0]["DATABAIXA"].InnerText;

                    lista.Add(result);
                    return lista;
                }
                else if (result.i_quantidade > 1)
                {
                    // The variable now holds EMPRESA elements, so the number of entries follows
                    // how many of them the document has, not QUANTIDADE.
                    parametros = xml.GetElementsByTagName("EMPRESA");

                    for (int j = 0; j < parametros.Count; j++)
                    {
                        // Each entry starts with a copy of the shared identity fields and the
                        // count. It then takes its own registration number, situation, type and
                        // link from its EMPRESA element.
                        var resultado = new CL_Iest();
                        resultado.i_ie = result.i_ie;
                        resultado.i_cnpj = result.i_cnpj;
                        resultado.i_cpftitular = result.i_cpftitular;
                        resultado.i_tipoestab = result.i_tipoestab;
                        resultado.i_quantidade = result.i_quantidade;
                        

                        if (parametros[0]["IEDUP"].InnerText != null)
                            resultado.i_ie = parametros[j]["IEDUP"].InnerText;
                        if (parametros[0]["SITDUP"].InnerText != null)
                            resultado.i_sitdup = parametros[j]["SITDUP"].InnerText;
                        if (parametros[0]["TIPODUP"].InnerText != null)
                            resultado.i_tipodup = parametros[j]["TIPODUP"].InnerText;
                        if (parametros[0]["VINCULODUP"].InnerText != null)
                            resultado.i_vinculodup = parametros[j]["VINCULODUP"].InnerText;

                        lista.Add(resultado);
                    }

                    return lista;
                }
                else
                {
                    if (parametros[0]["TIPOPESSOA"].InnerText != null)
                        result.i_tipopessoa = parametros[0]["TIPOPESSOA"].InnerText;
                    if (parametros[0]["CATEGORIA"].InnerText != null)
                        result.i_categoria = parametros[0]["CATEGORIA"].InnerText;
                    if (parametros[0]["CNAE"].InnerText != null)
                        result.i_cnae = parametros[0]["CNAE"].InnerText;
                    if (parametros[0]["UF"].InnerText != null)
                        result.i_uf = parametros[0]["UF"].InnerText;
                    if (parametros[0]["VINCULO"].InnerText != null)
                        result.i_vinculo = parametros[0]["VINCULO"].InnerText;
                    if (parametros[0]["SITUACAO"].InnerText != null)
                        result.i_situac = parametros[0]["SITUACAO"].InnerText;
                    if (parametros[0]["DATAINICIO"].InnerText != null)
                        result.i_datainicio = parametros[0]["DATAINICIO"].InnerText;
                    if (parametros[0]["DATABAIXA"].InnerText != null)
                        result.i_databaixa = parametros[0]["DATABAIXA"].InnerText;

                    lista.Add(result);
                    return lista;


                }
            }
            else return null;
        }

        /// <summary>
        /// Reads infCad elements in document order and maps the IE, CNPJ, CPF and UF children to
        /// identity fields, with CPF stored in i_cpftitular. Returns an empty list when there is no
        /// infCad element.
        /// </summary>
        public static List<CL_Iest> acertaIeWebService(XmlDocument xmlConsulta)
        {
            try
            {
                List<CL_Iest> listaIEs = new List<CL_Iest>();
                CL_Iest cl_iest = null;

                XmlNodeList parametros = xmlConsulta.GetElementsByTagName("infCad");

                for (int i = 0; i < parametros.Count; i++)
                {
                    cl_iest = new CL_Iest();
                    if (parametros[0]["IE"] != null)
                        cl_iest.i_ie = parametros[i]["IE"].InnerText;
                    if (parametros[0]["CNPJ"] != null)
                        cl_iest.i_cnpj = parametros[i]["CNPJ"].InnerText;
                    if (parametros[0]["CPF"] != null)
                        cl_iest.i_cpftitular = parametros[i]["CPF"].InnerText;
                    
                    if (parametros[0]["UF"] != null)
                        cl_iest.i_uf = parametros[i]["UF"].InnerText;

                    if (cl_iest.i_uf == "RS")
                    {
                        // RS numbers that are not ten characters long are parsed and rewritten
                        // with leading zeros, so "12345678" becomes "0012345678". Non-numeric
                        // text, a value above Int32.MaxValue or a missing IE throws and sends the
                        // method to the catch.
                        if (cl_iest.i_ie.Length != 10)
                            cl_iest.i_ie = Convert.ToInt32(cl_iest.i_ie).ToString("0000000000");
                    }

                    // Addresses are matched to registrations by index, so the i-th ender element
                    // is taken to belong to the i-th infCad. Having fewer ender elements than
                    // infCad elements ends in an exception and a null result.
                    XmlNodeList enderecos = xmlConsulta.GetElementsByTagName("ender");

                    if (enderecos[i]["xLgr"] != null)
                        cl_iest.i_ende = enderecos[i]["xLgr"].InnerText;
                    if (enderecos[i]["nro"] != null)
                        cl_iest.i_nr = enderecos[i]["nro"].InnerText;
                    if (enderecos[i]["xBairro"] != null)
                        cl_iest.i_bairro = enderecos[i]["xBairro"].InnerText;
                    if (enderecos[i]["cMun"] != null)
                        cl_iest.i_ibge = enderecos[i]["cMun"].InnerText;
                    if (enderecos[i]["xMun"] != null)
                        cl_iest.i_cida = enderecos[i]["xMun"].InnerText;
                    if (enderecos[i]["CEP"] != null)
                        cl_iest.i_cep = enderecos[i]["CEP"].InnerText;

                    listaIEs.Add(cl_iest);
                }

                return listaIEs;

            }
            catch (Exception ex)
            {
                // The exception text stays in this local only; callers see just the null return.
                string e = ex.ToString();

                return null;
            }
        }

    }

}
