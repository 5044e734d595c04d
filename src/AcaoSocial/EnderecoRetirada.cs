/*
 * Entity with no member but its [Key] integer Id.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.AcaoSocial
{
    public class EnderecoRetirada
    {
        [Key]
        public int Id { get; set; }
    }
}
