/*
 * Key-only entity, listed in an Evento's UsuariosLiberados.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Evento
{
    public class UsuarioLiberadoEvento
    {
        [Key]
        public int Id { get; set; }
    }
}
