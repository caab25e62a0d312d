/*
 * Holds the tblTransferencia array of transfer headers inside dsTransferencia.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IntegracaoCDVirtualCross
{
    public class DsTransferencia
    {
        [JsonProperty("tblTransferencia")]
        public List<TblTransferencia> TblTransferencia { get; set; }
    }
}
