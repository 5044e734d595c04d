/*
 * Links one Usuario to one ApcAtividades; AtividadeId and UsuarioId pair with their navigations
 * through the Name plus Id convention.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Evento
{
    public class ApcAtividadesInscricao
    {
        public int Id { get; set; }
        public int AtividadeId { get; set; }
        public int UsuarioId { get; set; }
        public virtual ApcAtividades Atividade { get; set; }
        public virtual Usuario Usuario { get; set; }
    }
}
