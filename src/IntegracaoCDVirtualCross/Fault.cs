/*
 * Holds the faultcode and faultstring elements of a SOAP fault; UserLogin returns only
 * faultstring, prefixed with ERRO|.
 */
using System.Xml.Serialization;

namespace IntegracaoCDVirtualCross
{
    [XmlRoot(ElementName = "Fault")]
    public class Fault
    {
        [XmlElement(ElementName = "faultcode")]
        public string Faultcode { get; set; }

        [XmlElement(ElementName = "faultstring")]
        public string Faultstring { get; set; }
    }
}
