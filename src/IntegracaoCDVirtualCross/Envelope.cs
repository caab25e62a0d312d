/*
 * Root of a successful SOAP reply once namespaces are stripped; Header is mapped only as plain
 * text.
 */
using System.Xml.Serialization;

namespace IntegracaoCDVirtualCross
{
    [XmlRoot(ElementName = "Envelope")]
    public class Envelope
    {
        [XmlElement(ElementName = "Header")]
        public string Header { get; set; }

        [XmlElement(ElementName = "Body")]
        public Body Body { get; set; }
    }
}
