/*
 * Entity that attaches a city name, held as free text, to a Regional through RegionalId. It has a
 * soft-delete flag and an inclusion time set when the object is built.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Data.Entities
{
    public class CidadeRegional
    {
        [Key]
        public int Id { get; set; }

        public int RegionalId { get; set; }

        public string Cidade { get; set; }

        public DateTime DataInclusao { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// JSON-ignored so that the Cidades list of a Regional does not serialize back into its
        /// parent.
        /// </summary>
        [ForeignKey("RegionalId")]
        [JsonIgnore]
        public virtual Regional Regional { get; set; }

        public CidadeRegional()
        {
            DataInclusao = DateTime.Now;
        }
    }
}
