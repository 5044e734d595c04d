/*
 * Key-only entity referenced by an Evento through LocalEvento.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Evento
{
    public class LocalEvento
    {
        [Key]
        public int Id { get; set; }
    }
}
