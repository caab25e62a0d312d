// Stand-in (stub) for the ExecBO web service of TOTVS Datasul, which can't be had here: it answers only
// the SOAP operation userLogin, the one IntegraCD calls, with a new token for the login in arg0, or a
// SOAP fault (HTTP 500) when arg0 is empty. For the tests and the example; it is not the ERP's server.
using System;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace ExecBO
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Iniciar(args[0]);
            Console.WriteLine("ExecBO (stand-in) em " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Iniciar(string prefixo)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefixo);
            listener.Start();
            new Thread(() => { while (true) Responder(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        private static void Responder(HttpListenerContext contexto)
        {
            XmlDocument pedido = new XmlDocument();
            pedido.Load(contexto.Request.InputStream);
            XmlNode arg0 = pedido.SelectSingleNode("//*[local-name()='userLogin']/arg0");
            string login = arg0 == null ? "" : arg0.InnerText;

            string corpo;
            if (login != "")
            {
                corpo = "<ns2:userLoginResponse xmlns:ns2=\"http://service.execbo.ws.framework.totvs.com\"><return>"
                    + SecurityElement.Escape(login + "-" + Guid.NewGuid()) + "</return></ns2:userLoginResponse>";
            }
            else
            {
                contexto.Response.StatusCode = 500;
                corpo = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>Usuário inválido</faultstring></soap:Fault>";
            }

            byte[] dados = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + corpo + "</soap:Body></soap:Envelope>");
            contexto.Response.ContentType = "text/xml; charset=utf-8";
            contexto.Response.OutputStream.Write(dados, 0, dados.Length);
            contexto.Response.Close();
        }
    }
}
