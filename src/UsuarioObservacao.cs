/*
 * A note attached to users through two separate Usuario foreign keys, UsuarioId and
 * UsuarioCadastroId, each with its own navigation. It has creation and change times with no
 * defaults, and ObservacaoLida rows refer to it by ObservacaoId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class UsuarioObservacao
    {
        public int Id { get; set; }

        public int UsuarioCadastroId { get; set; }

        public int UsuarioId { get; set; }

        public string Observacao { get; set; }

        public DateTime DataCadastro { get; set; }

        public DateTime DataAlteracao { get; set; }

        [ForeignKey("UsuarioId")]
        public virtual Usuario Usuario { get; set; }

        [ForeignKey("UsuarioCadastroId")]
        public virtual Usuario UsuarioCadastro { get; set; }
    }
}
