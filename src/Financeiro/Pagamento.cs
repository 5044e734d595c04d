/*
 * Abstract base for payments, one per Cobranca, holding the transaction date, payment option,
 * active flag, notes, an optional Recebivel and Itaú remittance details.
 */
using Data.Entities.Financeiro;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public abstract class Pagamento
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public DateTime DataTransacao { get; set; }

        /// <summary>
        /// The private setter means callers cannot assign this key directly; it comes from Entity
        /// Framework or from the Cobranca navigation.
        /// </summary>
        public int CobrancaId { get; private set; }
        [JsonIgnore]
        [ForeignKey("CobrancaId")]
        public virtual Cobranca Cobranca { get; set; }

        public OpcaoPagamento OpcaoPagamento { get; set; }

        public bool Ativo { get; set; }

        public string Observacoes { get; set; }

        /// <summary>
        /// Not virtual, unlike the other navigations here, so a lazy-loading proxy does not fill it
        /// on access.
        /// </summary>
        public Recebivel Recebivel { get; set; }

        public virtual IList<DetalheRemessaItau> DetalheRemessaItau { get; set; }

        /// <summary>
        /// Protected, so only subclasses such as Boleto and Cartao can construct a payment.
        /// </summary>
        protected Pagamento() { }

    }
}
