/*
 * City entity with a description and an Estado navigation that JSON serialization skips.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class Cidade
    {

        [Key]
        public int Id { get; set; }
        public string Descricao { get; set; }
        [JsonIgnoreAttribute]
        public virtual Estado Estado { get; set; }
    }
}
