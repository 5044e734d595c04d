/*
 * Links an Anuidade year to a BeneficiarioBoleto, with a creation date and active flag. The
 * Anuidade navigation is ignored in JSON because Anuidade.BeneficiariosBoletoAnuidade lists these
 * rows, which would otherwise serialize in a cycle.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Global;
using Newtonsoft.Json;

namespace Data.Entities.Anuidade
{
    public class BeneficiariosBoletoAnuidade
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public int AnuidadeId { get; set; }
        [ForeignKey("AnuidadeId")]
        [JsonIgnore]
        public virtual Anuidade Anuidade { get; set; }
        public int BeneficiarioBoletoId { get; set; }
        [ForeignKey("BeneficiarioBoletoId")]
        public virtual BeneficiarioBoleto BeneficiarioBoleto { get; set; }
        public DateTime DataCadastro { get; set; }
        /// <summary>
        /// Setting this to false turns the link off while keeping the row.
        /// </summary>
        public bool StatusAtivo { get; set; }
    }
}
