/*
 * Records the receipt of a Pagamento, with payment date, amount paid, fee, discount, settlement
 * type and notes. The constructor that takes a Pagamento sets both ends of the link.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Data.Entities.Financeiro
{
    public class Recebivel
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public DateTime DataPagamento { get; set; }

        public decimal ValorPago { get; set; }

        public decimal ValorTarifa { get; set; }

        public int PagamentoId { get; set; }
        [JsonIgnore]
        [ForeignKey("PagamentoId")]
        public virtual Pagamento Pagamento { get; set; }

        public decimal Desconto { get; set; }

        public TipoBaixa TipoBaixa { get; set; }

        public string Observacao { get; set; }

        public Recebivel() { }

        /// <summary>
        /// A null pagamento throws at the back-assignment; because the Pagamento navigation is
        /// Json-ignored, serializing a payment includes this receipt without looping.
        /// </summary>
        public Recebivel(Pagamento pagamento) : this()
        {
            Pagamento = pagamento;
            pagamento.Recebivel = this;
        }
    }
}
