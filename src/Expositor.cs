/*
 * Key-only entity; credentialed people, orders and files reference one.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class Expositor
    {
        [Key]
        public int Id { get; set; }
    }
}
