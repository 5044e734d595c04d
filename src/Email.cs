/*
 * Email address entity owned by a Usuario, with an IsPublic flag, and with the owner navigation
 * left out of JSON.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class Email
    {
        [Key]
        public int Id { get; set; }
        public string Descricao { get; set; }
        public bool IsPublic { get; set; }

        [JsonIgnoreAttribute]
        public virtual Usuario Usuario { get; set; }
    }
}
