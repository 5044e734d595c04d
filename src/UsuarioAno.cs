/*
 * Per-year record of a user, holding the year, a required Regional and the LiberacaoEventos and
 * LiberacaoBoleto flags. It has optional links to an associate relation and to a non-associate
 * relation. Both relation ids are nullable, so a year may carry one, both or neither, and this
 * type enforces no choice among them.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class UsuarioAno
    {
        public int Id { get; set; }
        public int Ano { get; set; }
        public int UsuarioId { get; set; }
        public int? RelUsuarioAssociadoId { get; set; }
        public int? RelUsuarioNaoAssociadoId { get; set; }
        public int RegionalId { get; set; }
        public bool LiberacaoEventos { get; set; }
        public bool LiberacaoBoleto { get; set; }

        [ForeignKey("UsuarioId")]
        public Usuario Usuario { get; set; }

        [ForeignKey("RelUsuarioAssociadoId")]
        public virtual RelUsuarioAssociado RelUsuarioAssociado { get; set; }

        [ForeignKey("RelUsuarioNaoAssociadoId")]
        public virtual RelUsuarioNaoAssociado RelUsuarioNaoAssociado { get; set; }

        [ForeignKey("RegionalId")]
        public Regional Regional { get; set; }
    }
}
