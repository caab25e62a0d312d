using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace IntegracaoCDVirtualCross.Tests
{
    public class IntegraCDTests
    {
        // O App.config aponta UrlCross para o stand-in do ExecBO, iniciado uma vez no processo dos testes.
        static IntegraCDTests()
        {
            // xUnit builds a new instance for each test, so starting the listener here keeps a
            // second HttpListener from claiming the same prefix; Iniciar returns once the listener
            // has started.
            ExecBO.Program.Iniciar("http://127.0.0.1:8180/");
        }

        [Fact]
        public void UserLogin_DevolveTokenNovoDoLogin()
        {
            // The ampersand must survive XML escaping in both the request and the reply for the
            // token to start with it unchanged.
            string token = new IntegraCD().UserLogin("ana&bia");

            Assert.StartsWith("ana&bia-", token);
            // The listener appends a new Guid on each call, so two logins for the same user must
            // give different tokens.
            Assert.NotEqual(token, new IntegraCD().UserLogin("ana&bia"));
        }

        [Fact]
        public void UserLogin_FalhaSoapDevolveErroComFaultstring()
        {
            // An empty login makes the listener answer HTTP 500 with a SOAP fault; the test
            // expects the faultstring prefixed with ERRO|, not an exception.
            Assert.Equal("ERRO|Usuário inválido", new IntegraCD().UserLogin(""));
        }

        [Fact]
        public void Deserializar_LeRespostaEFalhaSemNamespaces()
        {
            string resposta = IntegraCD.RemoveAllXmlNamespace(
                "<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body>"
                + "<callProcedureWithTokenAndCompanyResponse xmlns=\"http://service.execbo.ws.framework.totvs.com\">"
                + "<return xmlns=\"\">{\"ok\":1}</return></callProcedureWithTokenAndCompanyResponse></Body></Envelope>");
            string falha = IntegraCD.RemoveAllXmlNamespace(
                "<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body><Fault>"
                + "<faultcode xmlns=\"\">soap:Server</faultcode><faultstring xmlns=\"\">Token expirado</faultstring></Fault></Body></Envelope>");

            Envelope envelope = (Envelope)IntegraCD.Deserializar(resposta, typeof(Envelope));
            EnvelopeFault envelopeFault = (EnvelopeFault)IntegraCD.Deserializar(falha, typeof(EnvelopeFault));

            Assert.Equal("{\"ok\":1}", envelope.Body.CallProcedureWithTokenAndCompanyResponse.Return);
            Assert.Equal("Token expirado", envelopeFault.Body.Fault.Faultstring);
        }

        [Fact]
        public void RemoveNamespacePrefix_DeixaSoNomesLocais()
        {
            XElement envelope = XElement.Parse(
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<ns2:userLoginResponse xmlns:ns2=\"http://service.execbo.ws.framework.totvs.com\">"
                + "<return>tk</return></ns2:userLoginResponse></soap:Body></soap:Envelope>");

            IntegraCD.RemoveNamespacePrefix(envelope);

            Assert.All(envelope.DescendantsAndSelf(), e => Assert.Equal(XNamespace.None, e.Name.Namespace));
            Assert.Equal("tk", envelope.Element("Body").Element("userLoginResponse").Element("return").Value);
        }

        [Fact]
        public void DeserializeObject_LeSoapFormatterOuDevolveNull()
        {
            MemoryStream stream = new MemoryStream();
            new SoapFormatter().Serialize(stream, "token-123");

            Assert.Equal("token-123", IntegraCD.DeserializeObject(Encoding.ASCII.GetString(stream.ToArray())));
            // Input that isn't SoapFormatter output yields null instead of an exception.
            Assert.Null(IntegraCD.DeserializeObject("texto que nao e SOAP"));
        }
    }
}
