/*
 * Holds the text of the return element inside a callProcedureWithTokenAndCompanyResponse element
 * of a SOAP reply.
 */
using System.Xml.Serialization;

namespace IntegracaoCDVirtualCross
{
    [XmlRoot(ElementName = "callProcedureWithTokenAndCompanyResponse")]
    public class CallProcedureWithTokenAndCompanyResponse
    {
        [XmlElement(ElementName = "return")]
        public string Return { get; set; }
    }
}
