/*
 * Assigns a Global.BeneficiarioBoleto to an Evento, with a registration date, an active flag and
 * an integer Desconto, under a database-generated key.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Evento
{
    public class BeneficiariosBoletoEvento
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public int EventoId { get; set; }
        /// <summary>
        /// Json.NET leaves this Evento navigation out when the row is serialized.
        /// </summary>
        [JsonIgnore]
        [ForeignKey("EventoId")]
        public virtual Evento Evento { get; set; }


        public int BeneficiarioBoletoId { get; set; }
        [ForeignKey("BeneficiarioBoletoId")]
        public virtual Global.BeneficiarioBoleto BeneficiarioBoleto { get; set; }

        /// <summary>
        /// No constructor sets this date, so it stays DateTime.MinValue unless a caller assigns it.
        /// </summary>
        public DateTime DataCadastro { get; set; }

        public bool StatusAtivo { get; set; }

        public int Desconto { get; set; }
    }
}
