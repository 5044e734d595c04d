/*
 * Key-only entity, referenced by a Credenciado as TipoCredencial.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.ManualEletronico
{
    public class TipoCredencial
    {
        [Key]
        public int Id { get; set; }
    }
}
