/*
 * Key-only entity, listed in a Cupom's DestinatarioCupom collection.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Evento
{
    public class DestinatarioCupom
    {
        [Key]
        public int Id { get; set; }
    }
}
