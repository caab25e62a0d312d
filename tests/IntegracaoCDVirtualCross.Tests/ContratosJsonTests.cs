/*
 * Checks the JSON names the contract types produce and read with Json.NET: one test serializes a
 * nested transfer and matches fragments of the text, the other deserializes a literal return
 * payload.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Xunit;

namespace IntegracaoCDVirtualCross.Tests
{
    public class ContratosJsonTests
    {
        [Fact]
        public void Transferencia_UsaOsNomesDoErp()
        {
            Transferencia transferencia = new Transferencia
            {
                dsTransferencia = new DsTransferencia
                {
                    TblTransferencia = new List<TblTransferencia>
                    {
                        new TblTransferencia
                        {
                            NumTransf = 7,
                            TblItemTransferencia = new List<TblItemTransferencia> { new TblItemTransferencia { CodLocaliza = "A1" } }
                        }
                    }
                }
            };

            string json = JsonConvert.SerializeObject(transferencia);

            Assert.StartsWith("{\"dsTransferencia\":{\"tblTransferencia\":[{\"numTransf\":7,", json);
            // The item never sets its own numTransf, so it serializes as the default 0 rather than
            // taking the parent's 7.
            Assert.Contains("\"tblItemTransferencia\":[{\"numTransf\":0,", json);
            Assert.Contains("\"cod-localiza\":\"A1\"", json);
        }

        [Fact]
        public void RetornoLst_LeTTPRetorno()
        {
            RetornoLst retorno = JsonConvert.DeserializeObject<RetornoLst>(
                "{\"Status\":\"OK\",\"TT-pRetorno\":[{\"Sequencia\":1,\"Tipo\":\"E\",\"Mensagem\":\"Item sem saldo\"}]}");

            // Assert.Single fails unless exactly one entry was read, so this also proves that the
            // TT-pRetorno key maps to lstTTPRetorno.
            Assert.Equal("Item sem saldo", Assert.Single(retorno.lstTTPRetorno).Mensagem);
        }
    }
}
