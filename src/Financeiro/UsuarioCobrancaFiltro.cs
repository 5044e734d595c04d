/*
 * Criteria for finding billed users by login, association type and category; an unset category
 * reads as 0.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class UsuarioCobrancaFiltro
    {
        public string LoginUsuario { get; set; }
        public TipoAssociacao TipoAssociacao { get; set; }
        public int CategoriaAssociado { get; set; }
    }
}
