/*
 * Stores a credential holder registered by an Expositor and typed by a TipoCredencial, with full
 * name, CPF, role, and creation and update times; both links are required because their keys are
 * non-nullable ints.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.ManualEletronico
{
    public class Credenciado
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public int TipoCredencialId { get; set; }
        [ForeignKey("TipoCredencialId")]
        public virtual TipoCredencial TipoCredencial { get; set; }

        public int ExpositorId { get; set; }
        [ForeignKey("ExpositorId")]
        public virtual Expositor Expositor { get; set; }

        public string NomeCompletoCredenciado { get; set; }

        public string CPF { get; set; }

        public string CargoCredenciado { get; set; }

        /// <summary>
        /// Neither date is set in this class, so callers must stamp both.
        /// </summary>
        public DateTime DataCadastro { get; set; }

        public DateTime DataAtualizacao { get; set; }
    }
}
