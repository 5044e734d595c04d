/*
 * Key-only entity stored through the context's Empresa set.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Caderno
{
    public class EmpresaCaderno
    {
        [Key]
        public int Id { get; set; }
    }
}
