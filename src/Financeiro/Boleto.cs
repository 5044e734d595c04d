/*
 * Bank-slip payment: a Pagamento subtype tied to a BeneficiarioBoleto and a CedenteBoleto.
 */
using Data.Entities.Global;
using System.ComponentModel.DataAnnotations.Schema;


namespace Data.Entities.Financeiro
{
    public class Boleto : Pagamento
    {
        [ForeignKey("BeneficiarioBoleto")]
        public int BeneficiarioBoletoId { get; set; }

        public virtual BeneficiarioBoleto BeneficiarioBoleto { get; set; }

        [ForeignKey("CedenteBoleto")]
        public int CedenteBoletoId { get; set; }

        public virtual CedenteBoleto CedenteBoleto { get; set; }

        /// <summary>
        /// Protected so that outside code must go through the Cobranca constructor, while Entity
        /// Framework can still materialize rows.
        /// </summary>
        protected Boleto() { }

        /// <summary>
        /// Sets both ends of the one-to-one link, so Cobranca.Pagamento and this Cobranca agree
        /// before saving; a null cobranca throws at the back-assignment.
        /// </summary>
        public Boleto(Cobranca cobranca) : this()
        {
            Cobranca = cobranca;
            cobranca.Pagamento = this;
        }
    }
}
