/*
 * Key-only entity, referenced by UsuarioCobranca as its EnderecoCobranca.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Financeiro
{
    public class EnderecoCobranca
    {
        [Key]
        public int Id { get; set; }
    }
}
