/*
 * Checks XML against an XSD file, taking the XML either from a file path or from an XmlDocument
 * already in memory. Each method builds an XmlReaderSettings with ValidationType.Schema and the
 * XSD added under the schema's own target namespace, then reads the whole document through a
 * validating reader. Because no validation event handler is attached, the first schema error stops
 * reading with an exception instead of being collected. Each catch wraps that error in a new
 * Exception whose text contains "Erro:" and the time, so the boolean methods either return true or
 * throw.
 */
using System;
using System.IO;
using System.Xml;
using System.Net;

namespace Operacoes.Classes
{
    /// <summary>
    /// Classe que faz a validação de um XML
    /// </summary>
    public class ValidacaoXML
    {
        /// <summary>
        /// Valida se o arquivo XML está bem formado.
        /// </summary>
        /// <param name="xmlPath">Caminho físico para o arquivo XML</param>
        /// <param name="xsdPath">Caminho físico para o arquivo XSD</param>
        public XmlDocument ValidarXMLSchema(string xmlPath, string xsdPath)
        {
            // The XML file is opened read-only and streamed straight through the validating
            // reader. The online resolver, which uses the current user's default network
            // credentials, is attached to the reader settings.
            try
            {
                // Criando as configurações para fazer a leitura
                XmlReaderSettings settings = new XmlReaderSettings();
                // Adiciona a URI e o XSD
                settings.Schemas.Add(null, xsdPath);

                // Cria um objeto para realizar a solução da URL
                XmlUrlResolver resolver = new XmlUrlResolver();
                // Indica quais as credenciais usadas para fazer a solução
                resolver.Credentials = CredentialCache.DefaultCredentials;

                // Adiciona o objeto as configurações
                settings.XmlResolver = resolver;
                // Indica que o XML será validado através do XSD
                settings.ValidationType = ValidationType.Schema;

                // Obtém o Stream do documento XML
                using (FileStream fs = new FileStream(xmlPath, FileMode.Open, FileAccess.Read))
                {
                    // Cria o leitor XML com o Stream do XML e as configurações de validação
                    using (XmlReader xml = XmlReader.Create(fs, settings))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // Loading through the validating reader makes the load itself the
                        // validation step, so a document is only returned if it passed the whole
                        // schema check.
                        xmlDoc.Load(xml);

                        return xmlDoc;
                    }
                }
            }
            catch (Exception ex)
            {
                // The original exception becomes only part of the message text, so its type and
                // stack trace do not reach callers.
                string erro = String.Format("Erro na validação do XML. \nErro: {0}. \nComponente: Operacoes. \nClasse: ValidacaoXML. Método: ValidarXMLSchema. Data: {1}.",
                                            ex.Message,
                                            DateTime.Now);
                throw new Exception(erro);
            }
        }

        /// <summary>
        /// Valida se o arquivo XML está bem formado.
        /// Este método é para validação offline.
        /// </summary>
        /// <param name="xmlPath">Caminho físico para o arquivo XML</param>
        /// <param name="xsdPath">Caminho físico para o arquivo XSD</param>
        public bool ValidarDocumentoXML(string xmlPath, string xsdPath)
        {
            try
            {
                // Cria a configuração para realizar a leitura
                XmlReaderSettings settings = new XmlReaderSettings();
                // Adiciona o namespace e o XSD dela
                settings.Schemas.Add(null, xsdPath);
                // Indica que o XML será validado com um XSD
                settings.ValidationType = ValidationType.Schema;

                // Cria um documento com o XML para converter em texto
                XmlDocument xmlDoc = new XmlDocument();
                // Setting XmlResolver to null stops the document from fetching external resources
                // while the file is loaded, which keeps this overload offline for the loading
                // step.
                xmlDoc.XmlResolver = null;
                // The file is parsed first without validation, and then its InnerXml is re-read
                // through the validating reader below, so a malformed file fails here before any
                // schema check.
                xmlDoc.Load(xmlPath);

                // Cria um leitor XML com o texto do documento e as configurações
                XmlReader xml = XmlReader.Create(new StringReader(xmlDoc.InnerXml), settings);

                // Lê o documento, percorrendo todas as suas TAGs
                while (xml.Read()) { }

                // Reaching this line means that every node was read without a validation
                // exception.
                return true;
            }
            catch (Exception ex)
            {
                string erro = String.Format("Erro na validação do XML. \nErro: {0}. \nComponente: Operacoes. \nClasse: ValidacaoXML. \nMétodo: ValidarXMLSchema. \nData: {1}.",
                                            ex.Message,
                                            DateTime.Now);
                throw new Exception(erro);
            }
        }


        /// <summary>
        /// Valida se o arquivo XML está bem formado.
        /// </summary>
        /// <param name="xmlDoc">XML que será validado pelo XSD.</param>
        /// <param name="xsdPath">Caminho físico para o arquivo XSD</param>
        /// <returns>Retoena se o XML está bem formado ou não</returns>
        public bool ValidarXMLSchema(XmlDocument xmlDoc, string xsdPath)
        {
            // This overload validates a document already in memory by serializing it to InnerXml
            // and reading the text back, so the caller's XmlDocument is never modified.
            try
            {
                // Criando as configurações para fazer a leitura
                XmlReaderSettings settings = new XmlReaderSettings();
                // Adiciona a URI e o XSD
                settings.Schemas.Add(null, xsdPath);

                // Cria um objeto para realizar a solução da URL
                XmlUrlResolver resolver = new XmlUrlResolver();
                // Indica quais as credenciais usadas para fazer a solução
                resolver.Credentials = CredentialCache.DefaultCredentials;

                // Adiciona o objeto as configurações
                settings.XmlResolver = resolver;
                // Indica que o XML será validado através do XSD
                settings.ValidationType = ValidationType.Schema;

                // Cria o leitor XML com o document do XML e as configurações de validação
                XmlReader xmlReader = XmlReader.Create(new StringReader(xmlDoc.InnerXml), settings);

                // Lê o documento, percorrendo todas as suas TAGs
                while (xmlReader.Read()) { }

                // This overload, too, returns true or throws; it never returns false.
                return true;
            }
            catch (Exception ex)
            {
                string erro = String.Format("Erro na validação do XML. \nErro: {0}. \nComponente: Operacoes. \nClasse: ValidacaoXML. \nMétodo: ValidarXMLSchema. \nData: {1}.",
                                            ex.Message,
                                            DateTime.Now);
                throw new Exception(erro);
            }
        }

        /// <summary>
        /// Valida se o arquivo XML está bem formado.
        /// </summary>
        /// <param name="xmlDoc">XML que será validado pelo XSD.</param>
        /// <param name="xsdPath">Caminho físico para o arquivo XSD</param>
        /// <returns>Retoena se o XML está bem formado ou não</returns>
        public XmlDocument ValidarDocumentoXML(XmlDocument xmlDoc, string xsdPath)
        {
            try
            {
                // Criando as configurações para fazer a leitura
                XmlReaderSettings settings = new XmlReaderSettings();
                // Adiciona a URI e o XSD
                settings.Schemas.Add(null, xsdPath);

                // Cria um objeto para realizar a solução da URL
                XmlUrlResolver resolver = new XmlUrlResolver();
                // Indica quais as credenciais usadas para fazer a solução
                resolver.Credentials = CredentialCache.DefaultCredentials;

                // Adiciona o objeto as configurações
                settings.XmlResolver = resolver;
                // Indica que o XML será validado através do XSD
                settings.ValidationType = ValidationType.Schema;

                // Cria o leitor XML com o document do XML e as configurações de validação
                XmlReader xmlReader = XmlReader.Create(new StringReader(xmlDoc.InnerXml), settings);
                // A fresh document is loaded from the validating reader, so the caller receives a
                // validated copy and the input xmlDoc is left as it was.
                XmlDocument novoXmlDoc = new XmlDocument();
                novoXmlDoc.Load(xmlReader);

                return novoXmlDoc;
            }
            catch (Exception ex)
            {
                // The message format is the same as in the other methods, so callers can handle
                // all four failures in the same way.
                string erro = String.Format("Erro na validação do XML. \nErro: {0}. \nComponente: Operacoes. \nClasse: ValidacaoXML. \nMétodo: ValidarXMLSchema. \nData: {1}.",
                                            ex.Message,
                                            DateTime.Now);
                throw new Exception(erro);
            }
        }
    }
}
