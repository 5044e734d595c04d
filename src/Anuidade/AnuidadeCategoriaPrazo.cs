using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Data.Entities.Anuidade
{
    /// <summary>
    /// Fee price per member category up to a deadline, with separate Garnezo and Melromex amounts.
    /// </summary>
    public class AnuidadeCategoriaPrazo
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public int AnuidadeId { get; set; }
        [JsonIgnore]
        [ForeignKey("AnuidadeId")]
        public virtual Anuidade Anuidade { get; set; }

        /// <summary>
        /// Plain int category with a cached display name. The two are not kept in sync by the
        /// model.
        /// </summary>
        public int CategoriaAssociado { get; set; }

        public string CategoriaAssociadoNome { get; set; }

        public DateTime Prazo { get; set; }

        /// <summary>
        /// Two amounts per tier, one for each entity. AnuidadeGerada.RepasseMelromex tracks the
        /// Melromex transfer.
        /// </summary>
        public decimal ValorGarnezo { get; set; }
        public decimal ValorMelromex { get; set; }
    }
}
