/*
 * PerfilNavegacao stores a data string owned by a user under a group and an identifier. Validation
 * caps each of those two at 256 characters. PerfilNavegacaoModel carries the four fields a caller
 * supplies. The constructor that takes the model copies them and stamps DataCadastro, whose
 * private setter keeps outside code from changing it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class PerfilNavegacao
    {
        [Key]
        public int Id { get; set; }
        public int IdUsuario { get; set; }
        [MaxLength(256, ErrorMessage="O campo grupo não deve ter mais que 256 caracteres")]
        public string Grupo { get; set; }
        [MaxLength(256, ErrorMessage = "O campo Identificador não deve ter mais que 256 caracteres")]
        public string Identificador { get; set; }
        /// <summary>
        /// No length limit applies here, unlike Grupo and Identificador.
        /// </summary>
        public string Dados { get; set; }
        public DateTime DataCadastro { get; private set; }


        [ForeignKey("IdUsuario")]
        public Usuario Usuario { get; set; }

        public PerfilNavegacao()
        {
            DataCadastro = DateTime.Now;
        }

        /// <summary>
        /// Copies the fields without validating them, and a null model throws
        /// NullReferenceException at the first read.
        /// </summary>
        public PerfilNavegacao(PerfilNavegacaoModel model)
        {
            IdUsuario = model.IdUsuario;
            Grupo = model.Grupo;
            Identificador = model.Identificador;
            Dados = model.Dados;
            DataCadastro = DateTime.Now;
        }
    }

    public class PerfilNavegacaoModel
    {
        public int IdUsuario { get; set; }
        public string Grupo { get; set; }
        public string Identificador { get; set; }
        public string Dados { get; set; }
    }
}
