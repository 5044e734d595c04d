/*
 * Key-only entity stored through the context's Montadora set.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.ManualEletronico
{
    public class Montadora
    {
        [Key]
        public int Id { get; set; }
    }
}
