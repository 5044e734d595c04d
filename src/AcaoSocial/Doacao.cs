/*
 * Entity for one person's donation: name, CPF, email and whether an email was sent. TipoDoacao
 * marks it as delivery or pickup.
 */
using Data.Entities.Financeiro;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.AcaoSocial
{
    public class Doacao
    {
        public int Id { get; set; }
        public TipoDoacao TipoDoacao { get; set; }
        public string Nome { get; set; }
        public string Cpf { get; set; }
        public bool EmailEnviado { get; set; }
        public string Email { get; set; }

        /// <summary>
        /// Both location ids are nullable, so a donation can be saved with neither a regional nor a
        /// pickup address.
        /// </summary>
        public int? RegionalEntregaId { get; set; }
        [ForeignKey("RegionalEntregaId")]
        public virtual Regional RegionalEntrega { get; set; }

        public int? EnderecoRetiradaId { get; set; }
        [ForeignKey("EnderecoRetiradaId")]
        public virtual EnderecoRetirada EnderecoRetirada { get; set; }

        public DateTime DataCadastro { get; set; }
    }
}
