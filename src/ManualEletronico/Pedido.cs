/*
 * Stores an order placed by an Expositor, with its lines, a creation time, a cancelled flag, and
 * optional links to a card beneficiary and a bank-slip beneficiary.
 */
using Data.Entities.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.ManualEletronico
{
    public class Pedido
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public int ExpositorId { get; set; }
        [ForeignKey("ExpositorId")]
        public virtual Expositor Expositor { get; set; }

        public DateTime DataCadastro { get; set; }

        public virtual IList<DetalhePedido> DetalhesPedido { get; set; }

        /// <summary>
        /// Both beneficiary keys are nullable, so an order may carry either one, both or neither;
        /// this class does not require exactly one.
        /// </summary>
        public int? BeneficiarioCartaoId { get; set; }
        [ForeignKey("BeneficiarioCartaoId")]
        public virtual BeneficiarioCartao BeneficiarioCartao { get; set; }

        public int? BeneficiarioBoletoId { get; set; }
        [ForeignKey("BeneficiarioBoletoId")]
        public virtual BeneficiarioBoleto BeneficiarioBoleto { get; set; }

        public bool Cancelado { get; set; }
    }

}
