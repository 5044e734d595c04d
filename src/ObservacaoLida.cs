/*
 * Entity recording whether a given Usuario has read a UsuarioObservacao. It holds both foreign
 * keys, a read flag and a registration time that has no default.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class ObservacaoLida
    {
        public int Id { get; set; }

        public int ObservacaoId { get; set; }

        public int UsuarioLeuId { get; set; }

        public bool IsObservacaoLida { get; set; }
        public DateTime DataCadastro { get; set; }

        [ForeignKey("ObservacaoId")]
        public virtual UsuarioObservacao Observacao { get; set; }

        [ForeignKey("UsuarioLeuId")]
        public virtual Usuario UsuarioLeu { get; set; }
    }
}
