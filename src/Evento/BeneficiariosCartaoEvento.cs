/*
 * Links an Evento to a BeneficiarioCartao, with a creation date, an active flag and an instalment
 * count. The Evento navigation is ignored in JSON because Evento.BeneficiariosCartaoEvento lists
 * these rows, which would otherwise serialize in a loop.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Global;
using Newtonsoft.Json;

namespace Data.Entities.Evento
{
    public class BeneficiariosCartaoEvento
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public int EventoId { get; set; }
        [ForeignKey("EventoId")]
        [JsonIgnore]
        public virtual Evento Evento { get; set; }
        public int BeneficiarioCartaoId { get; set; }
        [ForeignKey("BeneficiarioCartaoId")]
        public virtual BeneficiarioCartao BeneficiarioCartao { get; set; }
        public DateTime DataCadastro { get; set; }
        public bool StatusAtivo { get; set; }
        /// <summary>
        /// Número de parcelas que o beneficiário suporta
        /// </summary>
        public int Parcelas { get; set; }
    }
}
