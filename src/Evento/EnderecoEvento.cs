/*
 * Key-only entity, addressed from UsuarioEvento and LocalEventoMultiplo.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Evento
{
    public class EnderecoEvento
    {
        [Key]
        public int Id { get; set; }
    }
}
