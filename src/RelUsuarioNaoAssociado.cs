/*
 * Entity linking a Usuario to a NaoAssociado category, shaped like RelUsuarioAssociado. It holds
 * period dates, up to three proof-document paths, a validation state and date, and a rejection
 * reason, plus an Especialidade text. It has no computed members and no annual update date.
 */
using Data.Entities.Global;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class RelUsuarioNaoAssociado
    {
        [Key]
        public int Id { get; set; }
        public DateTime DataIni { get; set; }
        public DateTime? DataFim { get; set; }
        public int UsuarioId { get; set; }
        public int NaoAssociadoId { get; set; }
        public string PathDocumentoComprobatorio { get; set; }
        public string PathDocumentoComprobatorio2 { get; set; }
        public string PathDocumentoComprobatorio3 { get; set; }
        public ValidacaoGarnezo? ValidacaoGarnezo { get; set; }
        public DateTime? DataEnvioDocumento { get; set; }
        public DateTime? DataValidacaoGarnezo { get; set; }
        public string MotivoReprovacao { get; set; }
        public string Especialidade { get; set; }

        [ForeignKey("UsuarioId")]
        [JsonIgnoreAttribute]
        public virtual Usuario Usuario { get; set; }

        [ForeignKey("NaoAssociadoId")]
        public virtual NaoAssociado NaoAssociado { get; set; }

        public RelUsuarioNaoAssociado()
        {

        }

        /// <summary>
        /// Stamps DataIni with local time, whereas the parameterless constructor leaves it at
        /// DateTime.MinValue, so callers using that one must set the start date.
        /// </summary>
        public RelUsuarioNaoAssociado(int pUsuarioId, int pNaoAssociadoId)
        {
            DataIni = DateTime.Now;
            this.UsuarioId = pUsuarioId;
            this.NaoAssociadoId = pNaoAssociadoId;
        }
    }
}
