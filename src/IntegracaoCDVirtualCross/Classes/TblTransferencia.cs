/*
 * JSON shape of a transfer header with its item lines nested under tblItemTransferencia; keys are
 * fixed by JsonProperty, so property names can change without altering the JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IntegracaoCDVirtualCross
{
    public class TblTransferencia
    {
        [JsonProperty("numTransf")]
        public int NumTransf { get; set; }

        /// <summary>
        /// Not nullable: a missing dataTransf leaves DateTime.MinValue, and a null value fails
        /// deserialization.
        /// </summary>
        [JsonProperty("dataTransf")]
        public DateTime DataTransf { get; set; }

        [JsonProperty("codEmitente")]
        public int CodEmitente { get; set; }

        [JsonProperty("nrPedCli")]
        public string NrPedCli { get; set; }

        [JsonProperty("tipo")]
        public string Tipo { get; set; }

        [JsonProperty("tipoPedidoId")]
        public string TipoPedidoId { get; set; }

        [JsonProperty("cdOrigem")]
        public string CdOrigem { get; set; }

        [JsonProperty("cdDestino")]
        public string CdDestino { get; set; }

        [JsonProperty("observacao")]
        public string Observacao { get; set; }

        /// <summary>
        /// Null when the key is absent; an empty JSON array gives an empty list.
        /// </summary>
        [JsonProperty("tblItemTransferencia")]
        public List<TblItemTransferencia> TblItemTransferencia { get; set; }

    }
}
