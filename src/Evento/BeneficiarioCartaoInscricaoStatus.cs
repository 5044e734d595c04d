/*
 * Join entity holding an active flag for the pairing of one event card beneficiary configuration
 * and one Inscricao. Both foreign keys are non-nullable, so each row requires both parents.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Evento
{
    public class BeneficiarioCartaoInscricaoStatus
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public int BeneficiariosCartaoEventoId { get; set; }
        [ForeignKey("BeneficiariosCartaoEventoId")]
        public virtual BeneficiariosCartaoEvento BeneficiariosCartaoEvento { get; set; }
        public int InscricaoId { get; set; }
        [ForeignKey("InscricaoId")]
        public virtual Inscricao Inscricao { get; set; }
        public bool StatusAtivo { get; set; }
    }
}
