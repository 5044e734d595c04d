/*
 * Credit of Valor granted to a user and tied to a required Cobranca. Amounts drawn from it are
 * kept as UsuarioCreditoUtilizado rows in CreditoUtilizados. The constructor creates that list
 * empty so that uses can be added to a new credit at once.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Financeiro;

namespace Data.Entities
{
    public class UsuarioCredito
    {
        public int Id { get; set; }
        public decimal Valor { get; set; }
        public TipoCredito Tipo { get; set; }
        public int CobrancaId { get; set; }
        public int UsuarioId { get; set; }

        [ForeignKey("CobrancaId")]
        public virtual Cobranca Cobranca { get; set; }

        [ForeignKey("UsuarioId")]
        public virtual Usuario Usuario { get; set; }

        public virtual IList<UsuarioCreditoUtilizado> CreditoUtilizados { get; set; }

        public UsuarioCredito()
        {
            CreditoUtilizados = new List<UsuarioCreditoUtilizado>();
        }
    }
}
