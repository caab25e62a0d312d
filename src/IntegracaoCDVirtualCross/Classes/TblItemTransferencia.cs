/*
 * JSON shape of one transfer line; each property is bound to an explicit JSON key, so renaming a
 * property does not change the JSON it reads or writes.
 */
using Newtonsoft.Json;
using System;

namespace IntegracaoCDVirtualCross
{
    public class TblItemTransferencia
    {
        [JsonProperty("numTransf")]
        public int NumTransf { get; set; }

        [JsonProperty("seqItem")]
        public int SeqItem { get; set; }

        [JsonProperty("codItem")]
        public string CodItem { get; set; }

        [JsonProperty("quantidade")]
        public double Quantidade { get; set; }

        [JsonProperty("codDepos")]
        public string CodDepos { get; set; }

        /// <summary>
        /// The only key here with a hyphen, cod-localiza.
        /// </summary>
        [JsonProperty("cod-localiza")]
        public string CodLocaliza { get; set; }

        [JsonProperty("lote")]
        public string Lote { get; set; }

        /// <summary>
        /// Not nullable: a JSON null here fails to convert, while a missing key leaves
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("dataValidade")]
        public DateTime DataValidade { get; set; }

        [JsonProperty("vldesonerado")]
        public decimal vldesonerado { get; set; }

    }
}
