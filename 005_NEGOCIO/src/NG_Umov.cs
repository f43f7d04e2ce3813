using BANCO;
using CLASSE;
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Web;

namespace NEGOCIO
{
    /// <summary>
    /// Client of the field-service app's web API (the same api.umov.me CenterWeb address the
    /// synchronization screens read from), addressed with the company's token. Entities are sent
    /// as "data=&lt;entity&gt;...&lt;/entity&gt;" forms and looked up by their alternativeIdentifier, which is
    /// this system's own code. Every call answers "OK" or the app's (or the exception's) text.
    /// </summary>
    public class NG_Umov
    {
        /// <summary>
        /// The API's address up to the token; conexao.ini's umov= key replaces it at the start.
        /// </summary>
        public static string URL = "https://api.umov.me/CenterWeb/api/";

        /// <summary>
        /// Creates an entity (serviceLocal, schedule, item...) in the app from a "data=..." form.
        /// </summary>
        public static string sincronizaApp(string token, string entidade, string dados)
        {
            return envia(URL + token + "/" + entidade + ".xml", dados);
        }

        /// <summary>
        /// Updates the entity whose alternativeIdentifier is idAlternativo from a "data=..." form.
        /// </summary>
        public static string attDadosApp(string token, string entidade, string dados, string idAlternativo)
        {
            return envia(URL + token + "/" + entidade + "/alternativeIdentifier/" + Uri.EscapeDataString(idAlternativo) + ".xml", dados);
        }

        /// <summary>
        /// Runs the local statement that marks a record as synchronized.
        /// </summary>
        public static string attSituac(string sql, string con)
        {
            return DB_Funcoes.att(sql, con);
        }

        /// <summary>
        /// Sends participant clicod to the app as a service place (created, or updated when it is
        /// already there). With codend above zero the place is that extra address of the
        /// participant, identified as "clicod-codend".
        /// </summary>
        public static string confereParticip(int clicod, int codend, string token, string con)
        {
            CL_Particip p = DB_Particip.buscarParticip(clicod.ToString(), con);
            if (p == null) return "PARTICIPANTE NÃO ENCONTRADO: " + clicod;

            string id = clicod.ToString(), nome = p.p_nome, ende = p.p_ende, nr = p.p_nr, compl = p.p_comend, bairro = p.p_bairro,
                   cida = p.p_cida, uf = p.p_est, cep = p.p_cep, fone = p.acertaTel(), email = p.p_email;
            if (codend > 0)
            {
                CL_Partcomplende c = DB_Partcomplende.buscaPartComplende(codend, con);
                if (c == null) return "ENDEREÇO NÃO ENCONTRADO: " + codend;
                id = clicod + "-" + codend;
                nome = c.pc_nome; ende = c.pc_ende; nr = c.pc_nr; compl = c.pc_compl; bairro = c.pc_bairro;
                cida = c.pc_cida; uf = c.pc_uf; cep = c.pc_cep; fone = c.pc_fone; email = c.pc_email;
            }

            string xml = "<serviceLocal>" + tag("description", nome) + "<active>true</active>" + tag("alternativeIdentifier", id) +
                         tag("corporateName", p.p_fantas) + tag("country", p.trocaPais(p.p_pais)) + tag("state", uf) + tag("city", cida) +
                         tag("cityNeighborhood", bairro) + tag("street", ende) + tag("streetNumber", p.trocaNum(nr).Trim()) +
                         tag("streetComplement", compl) + tag("zipCode", cep) + tag("cellphoneNumber", codend > 0 ? "" : p.acertaCel()) +
                         tag("phoneNumber", fone) + tag("email", email) + "</serviceLocal>";
            return existe(token, "serviceLocal", id) ? attDadosApp(token, "serviceLocal", "data=" + xml, id) : sincronizaApp(token, "serviceLocal", "data=" + xml);
        }

        /// <summary>
        /// Sends product est_cod to the app as an item: created or updated while ativo, marked
        /// inactive when ativo is false (the product was deleted here). idApp above zero is the
        /// app's own id of the item, used instead of looking it up.
        /// </summary>
        public static string confereProduto(string est_cod, int idApp, string token, bool ativo, string con)
        {
            string id = (est_cod ?? "").Trim();
            string xml;
            if (ativo)
            {
                CL_Est objEst = DB_Est.buscaProd(id, con);
                if (objEst == null) return "PRODUTO NÃO ENCONTRADO: " + id;
                xml = "<item>" + tag("description", objEst.est_nome) + tag("alternativeIdentifier", id) + "<active>true</active></item>";
            }
            else
            {
                xml = "<item><active>false</active></item>";
            }
            if (idApp > 0) return envia(URL + token + "/item/" + idApp + ".xml", "data=" + xml);
            if (existe(token, "item", id)) return attDadosApp(token, "item", "data=" + xml, id);
            return ativo ? sincronizaApp(token, "item", "data=" + xml) : "OK";
        }

        static string tag(string nome, string valor)
        {
            return "<" + nome + ">" + SecurityElement.Escape((valor ?? "").Trim()) + "</" + nome + ">";
        }

        /// <summary>
        /// Whether the app holds an entity with this alternativeIdentifier (its listing has an
        /// entry). A failed lookup answers false.
        /// </summary>
        static bool existe(string token, string entidade, string idAlternativo)
        {
            try
            {
                WebRequest request = WebRequest.Create(URL + token + "/" + entidade + ".xml?alternativeIdentifier=" + Uri.EscapeDataString(idAlternativo));
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd().Contains("<entry");
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// POSTs the form; the xml after "data=" is URL-encoded. "OK" for a 2xx answer.
        /// </summary>
        static string envia(string url, string dados)
        {
            try
            {
                string corpo = dados.StartsWith("data=") ? "data=" + HttpUtility.UrlEncode(dados.Substring(5)) : dados;
                byte[] bytes = Encoding.UTF8.GetBytes(corpo);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = bytes.Length;
                using (Stream s = request.GetRequestStream())
                {
                    s.Write(bytes, 0, bytes.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    int status = (int)response.StatusCode;
                    return status >= 200 && status < 300 ? "OK" : response.StatusDescription;
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
                    {
                        return reader.ReadToEnd();
                    }
                }
                return ex.Message;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }
    }
}
