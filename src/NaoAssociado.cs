/*
 * Entity for a non-associate category that mirrors Associado field for field and is reached from
 * users through RelUsuarioNaoAssociado rows.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class NaoAssociado
    {
        [Key]
        public int Id { get; set; }
        public string Tipo { get; set; }
        public bool IsHidden { get; set; }
        public bool AcessoApc { get; set; }
        public bool RequerDocumento { get; set; }
        public bool permiteCNA { get; set; }

        /// <summary>
        /// Left out of JSON so that a category does not serialize its user links.
        /// </summary>
        [JsonIgnoreAttribute]
        public virtual IList<RelUsuarioNaoAssociado> RelUsuarioNaoAssociado { get; set; }
    }
}
