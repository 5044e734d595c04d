/*
 * Key-only entity, listed in an Evento's Materiais collection.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Evento
{
    public class MaterialEvento
    {
        [Key]
        public int Id { get; set; }
    }
}
