/*
 * Key-only entity, referenced from Usuario as InstituicaoResidencia.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class InstituicaoResidencia
    {
        [Key]
        public int Id { get; set; }
    }
}
