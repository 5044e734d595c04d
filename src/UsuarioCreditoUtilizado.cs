/*
 * Records one use of a UsuarioCredito, with its amount and a note. CobrancaId is nullable here, so
 * a use need not point at a charge, unlike the required CobrancaId of the credit.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Financeiro;

namespace Data.Entities
{
    public class UsuarioCreditoUtilizado
    {
        public int Id { get; set; }
        public decimal Valor { get; set; }
        public string Observacao { get; set; }
        public int? CobrancaId { get; set; }
        public int UsuarioCreditoId { get; set; }

        [ForeignKey("CobrancaId")]
        public virtual Cobranca Cobranca { get; set; }

        [ForeignKey("UsuarioCreditoId")]
        public virtual UsuarioCredito UsuarioCredito { get; set; }
    }
}
