/*
 * Entity for a stored manual file of an Expositor, holding name, description, path and
 * registration time. The database generates its Id, and it lists its WorkflowManualEletronico
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.ManualEletronico
{
    public class ArquivoManualEletronico
    {

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string NomeArquivo { get; set; }
        public string Descricao { get; set; }
        public string PathArquivo { get; set; }
        public int ExpositorId { get; set; }

        [ForeignKey("ExpositorId")]
        public virtual Expositor Expositor { get; set; }

        public virtual IList<WorkflowManualEletronico> WorkflowManualEletronico { get; set; }

        /// <summary>
        /// No default is assigned here, so the value stays DateTime.MinValue unless a caller sets
        /// it.
        /// </summary>
        public DateTime DataCadastro { get; set; }

    }
}
