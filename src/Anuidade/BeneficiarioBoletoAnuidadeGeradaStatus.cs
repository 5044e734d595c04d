/*
 * Join entity that marks, with an active flag, whether one boleto beneficiary configuration
 * applies to one generated fee charge. Both foreign keys are non-nullable, so every row needs both
 * parent records.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Anuidade;

namespace Data.Entities.Anuidade
{
    public class BeneficiarioBoletoAnuidadeGeradaStatus
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public int BeneficiariosBoletoAnuidadeId { get; set; }
        [ForeignKey("BeneficiariosBoletoAnuidadeId")]
        public virtual BeneficiariosBoletoAnuidade BeneficiariosBoletoAnuidade { get; set; }
        public int AnuidadeGeradaId { get; set; }
        [ForeignKey("AnuidadeGeradaId")]
        public virtual AnuidadeGerada AnuidadeGerada { get; set; }
        /// <summary>
        /// The flag switches the link off without deleting the row.
        /// </summary>
        public bool StatusAtivo { get; set; }
    }
}
