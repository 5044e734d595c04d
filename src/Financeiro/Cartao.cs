/*
 * Card payment: a Pagamento subtype holding the transaction status, card token and authentication
 * URL, plus links to a BeneficiarioCartao and a CedenteCartao.
 */
using Data.Entities.Global;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class Cartao : Pagamento
    {
        public StatusTransacao StatusTransacao { get; set; }

        public string TokenCartao { get; set; }

        public string UrlAutenticacao { get; set; }

        [ForeignKey("BeneficiarioCartao")]
        public int BeneficiarioCartaoId { get; set; }

        public virtual BeneficiarioCartao BeneficiarioCartao { get; set; }

        [ForeignKey("CedenteCartao")]
        public int CedenteCartaoId { get; set; }

        public virtual CedenteCartao CedenteCartao { get; set; }

        protected Cartao() { }

        /// <summary>
        /// Like Boleto, sets both directions of the Cobranca link; the protected constructor above
        /// is left for Entity Framework, and a null cobranca throws.
        /// </summary>
        public Cartao(Cobranca cobranca) : this()
        {
            Cobranca = cobranca;
            cobranca.Pagamento = this;
        }
    }
}
