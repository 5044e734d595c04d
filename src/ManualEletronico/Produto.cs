/*
 * Key-only entity, referenced by each DetalhePedido as Produto.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.ManualEletronico
{
    public class Produto
    {
        [Key]
        public int Id { get; set; }
    }
}
