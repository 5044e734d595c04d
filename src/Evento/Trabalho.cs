/*
 * A work linked to an event through the required EventoId foreign key, with authors and presenter
 * identified by CPF strings. All co-authors share the single Autores string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Evento
{
    public class Trabalho
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Sigla { get; set; }
        public string Tema { get; set; }
        public string CpfAutor { get; set; }
        public string CpfApresentador { get; set; }

        public string AutorPrincipal { get; set; }
        public string Autores { get; set; }

        public int EventoId { get; set; }
        [ForeignKey("EventoId")]
        public virtual Evento Evento { get; set; }

        /// <summary>
        /// There is no navigation or [ForeignKey] for this id, so Entity Framework creates no
        /// relation for it.
        /// </summary>
        public int ResponsavelId { get; set; }
    }
}
