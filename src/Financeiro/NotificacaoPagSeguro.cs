/*
 * Notification received from PagSeguro for a Cobranca, holding its code, time of receipt, amounts
 * received and discounted, and the transaction status.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class NotificacaoPagSeguro
    {
        public int Id { get; set; }
        public string NotificationCode { get; set; }

        public DateTime DataRecebimento { get; set; }

        public decimal ValorRecebido { get; set; }

        public decimal ValorDesconto { get; set; }

        public StatusPagSeguro TransactionStatus { get; set; }

        /// <summary>
        /// Non-nullable key, so each notification must belong to exactly one charge.
        /// </summary>
        public int CobrancaId { get; set; }
        [ForeignKey("CobrancaId")]
        public virtual Cobranca Cobranca { get; set; }
    }
}
