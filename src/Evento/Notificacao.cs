/*
 * Key-only entity stored through the context's Notificacao set.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Evento
{
    public class Notificacao
    {
        [Key]
        public int Id { get; set; }
    }
}
