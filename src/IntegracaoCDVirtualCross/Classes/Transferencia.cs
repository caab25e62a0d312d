/*
 * Root JSON object that wraps the transfer dataset under the dsTransferencia key.
 */
using Newtonsoft.Json;

namespace IntegracaoCDVirtualCross
{
    public class Transferencia
    {
        public DsTransferencia dsTransferencia { get; set; }
    }
}
