/*
 * Stores remittance detail text for a Pagamento with its charge date; Json.NET skips the Pagamento
 * navigation, which breaks the loop with Pagamento.DetalheRemessaItau.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class DetalheRemessaItau
    {
        public int Id { get; set; }

        public DateTime DataCobranca { get; set; }

        public string DetalheRemessa { get; set; }

        public int PagamentoId { get; set; }
        [JsonIgnore]
        [ForeignKey("PagamentoId")]
        public virtual Pagamento Pagamento { get; set; }

    }
}
