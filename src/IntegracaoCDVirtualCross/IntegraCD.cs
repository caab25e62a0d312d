/*
 * Sends a login call to a SOAP service whose address comes from the UrlCross app setting, and
 * turns the reply into a string. UserLogin posts a hand-built envelope, strips namespaces from the
 * reply with an XDocument pass and then RemoveAllXmlNamespace, and passes the result to
 * Deserializar. Deserializar maps it onto Envelope, or onto EnvelopeFault when the server answered
 * with an HTTP error status. The other static helpers convert XML without network access and keep
 * no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace IntegracaoCDVirtualCross
{
    [Serializable]
    public class IntegraCD
    {
        /// <summary>
        /// Returns the service's return text, or "ERRO|" plus the fault string on an HTTP error;
        /// any other failure, including a reply missing the expected elements, is rethrown as a
        /// plain Exception.
        /// </summary>
        public string UserLogin(string Login)
        {
            // This read sits outside the try, so a missing UrlCross setting throws straight to the
            // caller without being wrapped.
            string urlCross = System.Web.Configuration.WebConfigurationManager.AppSettings["UrlCross"].ToString();
            string sRetornoLOGIN = "";
            try
            {
                HttpWebRequest httpRequestSET = (HttpWebRequest)WebRequest.Create(urlCross);

                // Escape turns characters such as < and & in the login into entities, so they
                // arrive as text inside arg0 and not as markup.
                string soapXmlData =
                               @"<soapenv:Envelope xmlns:soapenv='http://schemas.xmlsoap.org/soap/envelope/' xmlns:ser='http://service.execbo.ws.framework.totvs.com'>
                               <soapenv:Header/>
                               <soapenv:Body>
                                  <ser:userLogin>
                                     <!--Optional:-->
                                     <arg0>" + System.Security.SecurityElement.Escape(Login) + @"</arg0>
                                  </ser:userLogin>
                               </soapenv:Body>
                            </soapenv:Envelope>";


                // ASCII encoding turns any non-ASCII character into '?'; ContentLength must be set
                // from this byte count.
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte[] data = encoding.GetBytes(soapXmlData);

                httpRequestSET.Method = "POST";
                httpRequestSET.ContentLength = data.Length;
                httpRequestSET.Headers.Add("SOAPAction", @"http://service.execbo.ws.framework.totvs.com/ExecBOServiceEndpoint/userLoginRequest");
                httpRequestSET.ContentType = "application/soap+xml; charset=utf-8";
                using (Stream stream = httpRequestSET.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                HttpWebResponse response = (HttpWebResponse)httpRequestSET.GetResponse();
                Stream responseStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseStream);
                string responseData = reader.ReadToEnd();

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // A malformed reply throws here and reaches the generic rethrow below; a null
                // XmlResolver stops external references from being resolved.
                doc.LoadXml(responseData);

                string strResposta = string.Empty;

                XDocument xDoc = XDocument.Parse(responseData, LoadOptions.PreserveWhitespace);
                // The XmlSerializer types declare no namespace, so declarations are dropped here
                // and any that ToString still writes are removed as text by RemoveAllXmlNamespace.
                xDoc.Descendants().Attributes().Where(a => a.IsNamespaceDeclaration).Remove();

                strResposta = RemoveAllXmlNamespace(xDoc.ToString());

                Envelope _envelope = Deserializar(strResposta, typeof(Envelope)) as Envelope;

                // Throws NullReferenceException when Body or userLoginResponse is absent, and that
                // lands in the generic branch of the catch.
                sRetornoLOGIN = _envelope.Body.UserLoginResponse.Return;
                
            }
            catch (Exception e)
            {
                // With ProtocolError, the error body is read as a SOAP fault envelope and goes
                // through the same namespace stripping.
                if (e is WebException && ((WebException)e).Status == WebExceptionStatus.ProtocolError)
                {
                    WebResponse errResp = ((WebException)e).Response;
                    using (Stream respStream = errResp.GetResponseStream())
                    {
                        StreamReader reader = new StreamReader(respStream);
                        string responseData = reader.ReadToEnd();

                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(responseData);

                        string strResposta = string.Empty;

                        XDocument xDoc = XDocument.Parse(responseData, LoadOptions.PreserveWhitespace);
                        xDoc.Descendants().Attributes().Where(a => a.IsNamespaceDeclaration).Remove();
                        strResposta = RemoveAllXmlNamespace(xDoc.ToString());

                        EnvelopeFault _envelope = Deserializar(strResposta, typeof(EnvelopeFault)) as EnvelopeFault;
                        sRetornoLOGIN = "ERRO|" + _envelope.Body.Fault.Faultstring;
                    }
                }
                else
                {
                    // Only the message is kept; the original exception type and stack trace are
                    // lost.
                    throw new Exception(e.Message);
                }
            }

            return sRetornoLOGIN;
        }

        /// <summary>
        /// XmlSerializer throws InvalidOperationException when the root element does not match
        /// tipo; callers cast the result with as.
        /// </summary>
        public static object Deserializar(string xml, Type tipo)
        {
            StringReader leitor = new StringReader(xml);
            XmlSerializer serializador = new XmlSerializer(tipo);
            return serializador.Deserialize(leitor);
        }

        /// <summary>
        /// Each char becomes one byte, so a char above 255 throws OverflowException; that and any
        /// SoapFormatter failure give null instead of an exception.
        /// </summary>
        public static object DeserializeObject(string xml)
        {
            object inputObject = null;
            try
            {
                System.IO.Stream stream = new System.IO.MemoryStream();
                foreach (var b in xml.ToCharArray())
                {
                    stream.WriteByte(Convert.ToByte(b));
                }
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                var sf = new SoapFormatter();
                inputObject = sf.Deserialize(stream);
                stream.Close();
            }
            catch (System.Exception)
            {
                inputObject = null;
            }
            return inputObject;
        }

        public static string RemoveAllXmlNamespace(string xmlData)
        {
            // Matches whitespace, "xmlns", an optional colon with exactly one word character, "="
            // and a double-quoted value: ` xmlns:a="u"` matches, but ` xmlns:ns2="u"` does not.
            string xmlnsPattern = "\\s+xmlns\\s*(:\\w)?\\s*=\\s*\\\"(?<url>[^\\\"]*)\\\"";

            MatchCollection matchCol = Regex.Matches(xmlData, xmlnsPattern);

            foreach (Match m in matchCol)
            {
                xmlData = xmlData.Replace(m.ToString(), "");
            }
            return xmlData;
        }

        /// <summary>
        /// Sets the element and its attributes to their local names in place; recursion over
        /// Descendants renames deep elements once per ancestor, with the same result.
        /// </summary>
        public static void RemoveNamespacePrefix(XElement element)
        {
            // Remove the namespace prefix
            if (element.Name.Namespace != null)
                element.Name = element.Name.LocalName;

            // Add back attributes with the prefix removed
            XAttribute[] atts = element.Attributes().ToArray();
            // Attributes are detached and re-added in order; two that share a local name under
            // different namespaces collide, and Add throws.
            element.RemoveAttributes();
            foreach (XAttribute att in atts)
            {
                XAttribute newAtt = att;

                if (att.Name.Namespace != null)
                    newAtt = new XAttribute(att.Name.LocalName, att.Value);

                element.Add(newAtt);
            }

            // Recursively remove prefixes
            foreach (var child in element.Descendants())
                RemoveNamespacePrefix(child);
        }
    }
}
