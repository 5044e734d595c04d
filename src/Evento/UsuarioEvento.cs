using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Evento
{
    /// <summary>
    /// Participant data captured at registration. It may exist without a matching Usuario.
    /// </summary>
    public class UsuarioEvento
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// Login vinculado ao usuario da tabela Usuario, caso exista um registro atrelado a esse usuario específico
        /// </summary>
        public string LoginUsuario { get; set; }

        /// <summary>
        /// Nome dentro do crachá que será preenchido na hora da inscrição manual
        /// </summary>
        public string NomeCracha { get; set; }
        /// <summary>
        /// Plain int category, also copied onto Inscricao.
        /// </summary>
        public int CategoriaAssociado { get; set; }

        #region Dados básicos do participante

        public string Crm { get; set; }
        public string CrmUf { get; set; }
        public string Nome { get; set; }
        public string TelefoneNumero { get; set; }
        public string Email { get; set; }
        public TipoAssociacaoE TipoAssociacao { get; set; }
        /// <summary>
        /// Phone parts are stored separately. DDI and DDD are ints, so leading zeros are not kept.
        /// </summary>
        public int TelefoneDDI { get; set; }
        public int TelefoneDDD { get; set; }
        /// <summary>
        /// Required, so every participant needs an EnderecoEvento row.
        /// </summary>
        public int EnderecoEventoId { get; set; }

        #endregion

        [ForeignKey("EnderecoEventoId")]
        public virtual EnderecoEvento EnderecoEvento { get; set; }
    }
}
