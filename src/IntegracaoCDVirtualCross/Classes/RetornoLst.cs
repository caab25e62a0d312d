/*
 * JSON shape of a status reply: an overall Status and Mensagem, plus a list of numbered, typed
 * messages.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IntegracaoCDVirtualCross
{
    public class RetornoLst
    {
        public string Status { get; set; }
        public string Mensagem { get; set; }

        /// <summary>
        /// Bound to the JSON key TT-pRetorno, which is not a valid C# name.
        /// </summary>
        [JsonProperty("TT-pRetorno")]
        public List<TTPRetorno> lstTTPRetorno { get; set; }
    }

    public class TTPRetorno
    {
        public int Sequencia { get; set; }

        public string Tipo { get; set; }

        public string Mensagem { get; set; }
    }
}
