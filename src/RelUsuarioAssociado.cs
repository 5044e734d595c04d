/*
 * Entity linking a Usuario to an Associado category from DataIni to an optional DataFim. It
 * carries up to three proof-document paths, a validation state with its date, a rejection reason
 * and an annual update date. The constructor with parameters stamps DataIni with local time, while
 * the empty constructor leaves it at its default.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Global;

namespace Data.Entities
{
    public class RelUsuarioAssociado
    {
        [Key]
        public int Id { get; set; }
        public DateTime DataIni { get; set; }
        public DateTime? DataFim { get; set; }
        public int UsuarioId { get; set; }
        public int AssociadoId { get; set; }
        public string PathDocumentoComprobatorio { get; set; }
        public string PathDocumentoComprobatorio2 { get; set; }
        public string PathDocumentoComprobatorio3 { get; set; }
        public ValidacaoGarnezo? ValidacaoGarnezo { get; set; }
        public DateTime? DataEnvioDocumento { get; set; }
        public DateTime? DataValidacaoGarnezo { get; set; }
        public string MotivoReprovacao { get; set; }
        public DateTime? DataAtualizacaoAnual { get; set; }

        [ForeignKey("UsuarioId")]
        [JsonIgnoreAttribute]
        public virtual Usuario Usuario { get; set; }

        [ForeignKey("AssociadoId")]
        public virtual Associado Associado { get; set; }

        public RelUsuarioAssociado()
        {

        }

        public RelUsuarioAssociado(int pUsuarioId, int pAssociadoId)
        {
            DataIni = DateTime.Now;
            this.UsuarioId = pUsuarioId;
            this.AssociadoId = pAssociadoId;
        }

        /// <summary>
        /// NotMapped keeps this out of the table. It is true only for AssociadoId 17, 18, 19 or 20,
        /// so for example 18 gives true and 21 gives false.
        /// </summary>
        [NotMapped]
        public bool IsAgregado
        {
            get
            {
                return this.AssociadoId == 17 || this.AssociadoId == 18 || this.AssociadoId == 19 || this.AssociadoId == 20;
            }
        }
    }
}
