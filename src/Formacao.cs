/*
 * Education record of a user, holding a description, a type and a year. The nullable FaculdadeId
 * makes the Faculdade link optional, and the owning Usuario is hidden from JSON.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class Formacao
    {
        [Key]
        public int Id { get; set; }
        public string Descricao { get; set; }
        public string Tipo { get; set; }
        public int Ano { get; set; }

        public int? FaculdadeId { get; set; }
        [ForeignKey("FaculdadeId")]
        public Faculdade Faculdade { get; set; }

        [JsonIgnoreAttribute]
        public virtual Usuario Usuario { get; set; }
    }
}
