/*
 * Join row that ties an Inscricao to a BeneficiariosBoletoEvento and carries an active flag; each
 * ForeignKey attribute names the scalar key that its navigation uses.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Evento
{
    public class BeneficiarioBoletoInscricaoStatus
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public int BeneficiariosBoletoEventoId { get; set; }
        [ForeignKey("BeneficiariosBoletoEventoId")]
        public virtual BeneficiariosBoletoEvento BeneficiariosBoletoEvento { get; set; }

        public int InscricaoId { get; set; }
        [ForeignKey("InscricaoId")]
        public virtual Inscricao Inscricao { get; set; }

        /// <summary>
        /// Kept per link and separate from BeneficiariosBoletoEvento.StatusAtivo, so each of the
        /// two can be switched on its own.
        /// </summary>
        public bool StatusAtivo { get; set; }
    }
}
