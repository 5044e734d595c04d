/*
 * Link entity joining an Anuidade to a BeneficiarioCartao, with a generated identity key, creation
 * date and active flag.
 */
using Data.Entities.Global;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Anuidade
{
    public class BeneficiariosCartaoAnuidade
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public int AnuidadeId { get; set; }

        /// <summary>
        /// JsonIgnore keeps Newtonsoft.Json from writing this Anuidade navigation when the link is
        /// serialized, while BeneficiarioCartao is still written.
        /// </summary>
        [ForeignKey("AnuidadeId")]
        [JsonIgnore]
        public virtual Anuidade Anuidade { get; set; }

        public int BeneficiarioCartaoId { get; set; }

        [ForeignKey("BeneficiarioCartaoId")]
        public virtual BeneficiarioCartao BeneficiarioCartao { get; set; }

        public DateTime DataCadastro { get; set; }

        public bool StatusAtivo { get; set; }
    }
}
