/*
 * Stores one line of a Pedido, naming a Produto with its unit price, quantity and creation time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.ManualEletronico
{
    public class DetalhePedido
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public int PedidoId { get; set; }
        [ForeignKey("PedidoId")]
        public virtual Pedido Pedido { get; set; }

        public int ProdutoId { get; set; }
        [ForeignKey("ProdutoId")]
        public virtual Produto Produto { get; set; }

        public decimal PrecoUnitario { get; set; }

        /// <summary>
        /// Decimal allows fractional quantities; this class stores no line total.
        /// </summary>
        public decimal Quantidade { get; set; }

        public DateTime DataCadastro { get; set; }
    }
}
