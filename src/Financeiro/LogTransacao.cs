/*
 * Log entry attached to a Cobranca, recording a code, a description, a payment option and a
 * processing URL, with a registration time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class LogTransacao
    {
        [Key]
        public int Id { get; set; }

        public DateTime DataCadastro { get; set; }

        public int Codigo { get; set; }

        public string DescricaoTransacao { get; set; }

        public OpcaoPagamento OpcaoPagamento { get; set; }

        public string UrlProcessamento { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the Cobranca navigation below; because
        /// Cobranca.LogTransacao is Json-ignored, a serialized entry includes its charge but a
        /// serialized charge leaves out its entries.
        /// </summary>
        [ForeignKey("Cobranca")]
        public int CobrancaId { get; set; }
        public virtual Cobranca Cobranca { get; set; }
    }
}
