/*
 * Key-only entity; an inscription lists these in Acompanhantes.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Evento
{
    public class Acompanhante
    {
        [Key]
        public int Id { get; set; }
    }
}
