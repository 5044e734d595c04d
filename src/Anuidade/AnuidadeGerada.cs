/*
 * Entity Framework entity for one generated annual-fee charge of an Anuidade year, recording the
 * user who generated it and optionally the boleto or card beneficiary configuration, Cobranca and
 * CedenteBoleto it used. Each foreign key is an int property that a [ForeignKey] attribute on a
 * virtual navigation property names. Nullable ids make those links optional, while AnuidadeId and
 * UsuarioId are always required. The Melromex transfer is tracked by the nullable
 * RepasseMelromexXmlId link and two separate booleans.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Financeiro;
using Newtonsoft.Json;

namespace Data.Entities.Anuidade
{
    public class AnuidadeGerada
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public int AnuidadeId { get; set; }
        public bool Inativa { get; set; }

        [ForeignKey("AnuidadeId")]
        public virtual Anuidade Anuidade { get; set; }
        /// <summary>
        /// Null until a Melromex transfer file includes this charge.
        /// </summary>
        public int? RepasseMelromexXmlId { get; set; }
        [ForeignKey("RepasseMelromexXmlId")]
        public virtual RepasseMelromexXml RepasseMelromexXml { get; set; }
        /// <summary>
        /// Usuário que gerou a anuidade em situação de emergência, caso contrário, será o propriedo usuário do beneficiario trasnação de anuidade
        /// </summary>
        public int UsuarioId { get; set; }
        [ForeignKey("UsuarioId")]
        public virtual Usuario Usuario { get; set; }
        /// <summary>
        /// Both beneficiary ids are nullable and nothing here ties them together, so a row can
        /// reference a boleto configuration, a card configuration, both, or neither.
        /// </summary>
        public int? BeneficiariosBoletoAnuidadeId { get; set; }
        [ForeignKey("BeneficiariosBoletoAnuidadeId")]
        public virtual BeneficiariosBoletoAnuidade BeneficiariosBoletoAnuidade { get; set; }
        public int? BeneficiariosCartaoAnuidadeId { get; set; }
        [ForeignKey("BeneficiariosCartaoAnuidadeId")]
        public virtual BeneficiariosCartaoAnuidade BeneficiariosCartaoAnuidade { get; set; }
        public int? CobrancaId { get; set; }
        [ForeignKey("CobrancaId")]
        public virtual Cobranca Cobranca { get; set; }
        public int? CedenteBoletoId { get; set; }
        [ForeignKey("CedenteBoletoId")]
        public virtual CedenteBoleto CedenteBoleto { get; set; }

        /// <summary>
        /// No constructor sets this, so a caller that never assigns it stores DateTime.MinValue.
        /// </summary>
        public DateTime DataCadastro { get; set; }
        
        /// <summary>
        /// RepasseMelromex and ProcessandoRepasseMelromex are separate flags that track the Melromex
        /// transfer.
        /// </summary>
        public bool RepasseMelromex { get; set; }
        
        public bool ProcessandoRepasseMelromex { get; set; }
        
        public bool GeradaEmLote { get; set; }

        /// <summary>
        /// MaxLength(255) limits the token to 255 characters for both the column size and
        /// DataAnnotations validation.
        /// </summary>
        [MaxLength(255)]
        public string TokenCobranca { get; set; }
        /// <summary>
        /// Each status row points back here through its AnuidadeGerada navigation, so ignoring
        /// these lists in JSON keeps serialization from looping between charge and status.
        /// </summary>
        [JsonIgnore]
        public virtual List<BeneficiarioBoletoAnuidadeGeradaStatus> BeneficiariosBoletoAnuidadeGeradaStatus { get; set; }
        [JsonIgnore]
        public virtual List<BeneficiarioCartaoAnuidadeGeradaStatus> BeneficiariosCartaoAnuidadeGeradaStatus { get; set; }
    }
}
