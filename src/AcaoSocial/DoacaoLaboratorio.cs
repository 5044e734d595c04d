/*
 * Entity for a laboratory donation: contact, CNPJ, phone, email, amount and an email-sent flag,
 * tied to a financial charge.
 */
using Data.Entities.Financeiro;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.AcaoSocial
{
    public class DoacaoLaboratorio
    {
        public int Id { get; set; }
        public string Contato { get; set; }
        public bool EmailEnviado { get; set; }
        public string Cnpj { get; set; }
        public string Email { get; set; }
        public decimal ValorDoacao { get; set; }
        public string Telefone { get; set; }

        /// <summary>
        /// Not nullable, so every laboratory donation must point to an existing Cobranca through
        /// the ForeignKey below.
        /// </summary>
        public int CobrancaId { get; set; }
        [ForeignKey("CobrancaId")]
        public virtual Cobranca Cobranca { get; set; }

        public DateTime DataCadastro { get; set; }
    }
}
