/*
 * Join entity holding an active flag for the pairing of one card beneficiary configuration and one
 * generated fee charge. It mirrors the boleto status entity, and both of its foreign keys are
 * required.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Anuidade
{
    public class BeneficiarioCartaoAnuidadeGeradaStatus
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public int BeneficiariosCartaoAnuidadeId { get; set; }
        [ForeignKey("BeneficiariosCartaoAnuidadeId")]
        public virtual BeneficiariosCartaoAnuidade BeneficiariosCartaoAnuidade { get; set; }
        public int AnuidadeGeradaId { get; set; }
        [ForeignKey("AnuidadeGeradaId")]
        public virtual AnuidadeGerada AnuidadeGerada { get; set; }
        public bool StatusAtivo { get; set; }
    }
}
