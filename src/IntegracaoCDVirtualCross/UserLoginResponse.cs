using System.Xml.Serialization;

namespace IntegracaoCDVirtualCross
{
    [XmlRoot(ElementName = "userLoginResponse")]
    public class UserLoginResponse
    {
        /// <summary>
        /// Login result text, returned unchanged by UserLogin when no fault occurs.
        /// </summary>
        [XmlElement(ElementName = "return")]
        public string Return { get; set; }
    }
}
