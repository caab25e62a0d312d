/*
 * Maps the Body of a SOAP reply for XmlSerializer; each property is filled only when the reply
 * holds an element with that unqualified name.
 */
using System.Xml.Serialization;

namespace IntegracaoCDVirtualCross
{
    [XmlRoot(ElementName = "Body")]
    public class Body
    {
        [XmlElement(ElementName = "userLoginResponse")]
        public UserLoginResponse UserLoginResponse { get; set; }

        [XmlElement(ElementName = "callProcedureWithTokenAndCompanyResponse")]
        public CallProcedureWithTokenAndCompanyResponse CallProcedureWithTokenAndCompanyResponse { get; set; }
    }
}
