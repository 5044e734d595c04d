using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Financeiro;
using Newtonsoft.Json;

namespace Data.Entities.Evento
{
    /// <summary>
    /// Discount coupon scoped to a single event.
    /// </summary>
    public class Cupom
    {
        public Cupom()
        {
            // DataEmissao defaults to local server time at construction. Rows loaded by EF get the
            // stored value afterwards.
            DataEmissao = DateTime.Now;
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public DateTime DataEmissao { get; set; }
        public string Descricao { get; set; }

        //O cupom está vinculado apenas ao Evento em questão
        public int EventoId { get; set; }
        [ForeignKey("EventoId")]
        public virtual Evento Evento { get; set; }

        [JsonIgnore]
        public virtual IList<UsuarioCobranca> UsuariosCobranca { get; set; }

        /// <summary>
        /// Nullable, so a coupon may have no responsible user.
        /// </summary>
        public int? ResponsavelCupomId { get; set; }
        [ForeignKey("ResponsavelCupomId")]
        public virtual Usuario ResponsavelCupom { get; set; }

        //Desconto por valor ou porcentagem
        public decimal? DescontoPorValor { get; set; }
        public decimal? DescontoPorPorcentagem { get; set; }

        //Quantidade de inscrições
        public int QuantidadeInscricoes { get; set; }

        /// <summary>
        /// Matched against Inscricao.CodigoIdentificadorCupom by value only; no foreign key links
        /// the two.
        /// </summary>
        public string CodigoIdentificador { get; set; }

        //Desconto por Categoria de Associado
        public decimal? DescontoPorCategoriaAssociado { get; set; }
        /// <summary>
        /// Used together with DescontoPorCategoriaAssociado. Either may be null independently.
        /// </summary>
        public int? CategoriaAssociado { get; set; }

        /// <summary>
        /// Todos os destinatarios que aplicaram o cupom
        /// </summary>
        public virtual IList<DestinatarioCupom> DestinatarioCupom { get; set; }

        /// <summary>
        /// Se o cupom for ativo, ele será patrocinado
        /// Se for inativo, não será patrocinado e será apenas para Garnezo
        /// </summary>
        public bool Patrocinado { get; set; }

        /// <summary>
        /// Se o cupom é por adição ou subtração do valor da compra
        /// </summary>
        public bool Tipo { get; set; }

        /// <summary>
        /// Valor vindo do cupom
        /// </summary>
        public decimal ValorCobranca { get; set; }

        public TipoControleCupom TipoControle { get; set; }

        /// <summary>
        /// Validade, ou seja, após essa data, não é mais valido o cupom
        /// </summary>
        public DateTime DataValidade { get; set; }

        /// <summary>
        /// The same flag also exists on EventoCategoriaPrazo.
        /// </summary>
        public bool GanhaAnuidade { get; set; }
    }
}
