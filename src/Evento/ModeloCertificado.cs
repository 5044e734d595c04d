using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Evento
{
    /// <summary>
    /// Certificate layout for an event. An event may hold several, through
    /// Evento.ModelosCertificado.
    /// </summary>
    public class ModeloCertificado
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// Caminho da imagem passada na administração se o usuario tem direito ao certificado
        /// </summary>
        public string PathImagemCertificado { get; set; }
        /// <summary>
        /// Caminho da imagem passada na administração se o usuario tem direito ao certificado
        /// </summary>
        public string PathImagemCertificadoCna { get; set; }
        /// <summary>
        /// Texto do certificado
        /// </summary>
        public string Texto { get; set; }
        /// <summary>
        /// Kept apart from Texto.
        /// </summary>
        public string TextoTrabalho { get; set; }

        #region Posição do texto no certificado
        /// <summary>
        /// Margem direita para o início do texto do certificado
        /// </summary>
        public int MargemDireita { get; set; }
        /// <summary>
        /// Margem esquerda para o início do texto do certificado
        /// </summary>
        public int MargemEsquerda { get; set; }
        /// <summary>
        /// Topo do início do texto de certificado
        /// </summary>
        public int Topo { get; set; }
        #endregion

        public int EventoId { get; set; }
        [ForeignKey("EventoId")]
        public virtual Evento Evento { get; set; }
    }
}
