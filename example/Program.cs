using System;
using IntegracaoCDVirtualCross;

namespace Example
{
    public static class Program
    {
        // Faz o login no ExecBO (app setting UrlCross do App.config) de cada login dado e escreve a resposta.
        public static void Main(string[] args)
        {
            // Each argument is one login; with no arguments nothing is sent.
            foreach (string login in args)
                Console.WriteLine(new IntegraCD().UserLogin(login));
        }
    }
}
