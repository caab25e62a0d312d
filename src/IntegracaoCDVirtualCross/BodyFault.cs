/*
 * Maps a SOAP Body that holds a Fault, used for error replies.
 */
using System.Xml.Serialization;

namespace IntegracaoCDVirtualCross
{
    [XmlRoot(ElementName = "Body")]
    public class BodyFault
    {
        [XmlElement(ElementName = "Fault")]
        public Fault Fault { get; set; }
    }
}
