/*
 * Phone entity for a Usuario, with number, DDI and DDD held as separate strings, a byte type code,
 * and visibility and message-consent flags. The owner is left out of JSON.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class Telefone
    {
        [Key]
        public int Id { get; set; }
        public string Numero { get; set; }
        public byte Tipo { get; set; }
        public string TelefoneDDI { get; set; }
        public string TelefoneDDD { get; set; }
        public bool IsPublic { get; set; }
        public bool AutorizaMensagem { get; set; }

        [JsonIgnoreAttribute]
        public virtual Usuario Usuario { get; set; }
    }
}
