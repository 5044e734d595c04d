/*
 * Key-only entity, referenced by Boleto and by AnuidadeGerada.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Financeiro
{
    public class CedenteBoleto
    {
        [Key]
        public int Id { get; set; }
    }
}
