using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Evento
{
    /// <summary>
    /// One of several venues of an event, used when Evento.MultiplosEnderecos is on.
    /// </summary>
    public class LocalEventoMultiplo
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// Nome do Local do evento
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Telefone para contato do local do evento
        /// </summary>
        public string TelefoneContato { get; set; }

        /// <summary>
        /// Endereco do Local do evento
        /// </summary>
        public int EnderecoEventoId { get; set; }

        /// <summary>
        /// Each venue owns its own EnderecoEvento row through this required key.
        /// </summary>
        [ForeignKey("EnderecoEventoId")]
        public virtual EnderecoEvento EnderecoEvento { get; set; }

        /// <summary>
        /// Número de vagas disponíveis no local do evento
        /// Esse número não bloqueia as inscrições dos usuários no evento, apenas o local que ele escolheu. Caso o local escolhido fique lotado, o usuário tem que trocar para outro local
        /// </summary>
        public int NumeroVagas { get; set; }

        /// <summary>
        /// Registrations that chose this venue, through Inscricao.LocalEventoMultiploId.
        /// </summary>
        public virtual IList<Inscricao> Inscricoes { get; set; }

        /// <summary>
        /// Required key, so a venue cannot exist without its event.
        /// </summary>
        public int EventoId { get; set; }
        [ForeignKey("EventoId")]
        public virtual Evento Evento { get; set; }
    }
}
