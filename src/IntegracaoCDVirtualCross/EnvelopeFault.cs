/*
 * Same root name as Envelope, but its Body maps a Fault, so the caller picks this type for error
 * replies.
 */
using System.Xml.Serialization;

namespace IntegracaoCDVirtualCross
{
    [XmlRoot(ElementName = "Envelope")]
    public class EnvelopeFault
    {
        [XmlElement(ElementName = "Header")]
        public string Header { get; set; }

        [XmlElement(ElementName = "Body")]
        public BodyFault Body { get; set; }
    }
}
