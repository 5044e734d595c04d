/*
 * Key-only entity, reached from a user's Formacoes entries.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class Faculdade
    {
        [Key]
        public int Id { get; set; }
    }
}
