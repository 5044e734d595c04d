/*
 * Event price for one association type and category, valid up to a deadline. The Evento navigation
 * is JSON-ignored because Evento.CategoriaPrazoEvento lists these rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Data.Entities.Evento
{
    public class EventoCategoriaPrazo
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public TipoAssociacaoE TipoAssociacao { get; set; }
        /// <summary>
        /// Categoria is a bare int, and CategoriaNome keeps a copy of its name alongside it.
        /// </summary>
        public int Categoria { get; set; }
        public string CategoriaNome { get; set; }
        public DateTime Prazo { get; set; }
        public decimal Valor { get; set; }
        public int EventoId { get; set; }
        [ForeignKey("EventoId")]
        [JsonIgnore]
        public virtual Evento Evento { get; set; }
        public bool GanhaAnuidade { get; set; }
    }
}
