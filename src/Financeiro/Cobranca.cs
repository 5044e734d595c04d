/*
 * Central charge record, with amounts, status, the billed user and an optional responsible user,
 * the owning Aplicacao, and a single Pagamento plus logs, donations, annual fees and PagSeguro
 * notifications. The constructor issues a fresh token and timestamps, and the Boleto and Cartao
 * constructors attach themselves as its Pagamento. JsonIgnore on Aplicacao, LogTransacao and
 * AnuidadeGeradas keeps serialization of a charge from following those links.
 */
using Data.Entities.AcaoSocial;
using Data.Entities.Anuidade;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class Cobranca
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [ForeignKey("Aplicacao")]
        public int AplicacaoId { get; set; }

        public bool HasSentEmail { get; set; }

        public string DescricaoCobranca { get; set; }

        public string Observacoes { get; set; }

        public string OrigemCobranca { get; set; }

        public string Atendente { get; set; }

        /// <summary>
        /// ValorBruto, ValorDesconto, ValorCredito and ValorLiquido are stored independently;
        /// nothing in this class derives one from the others.
        /// </summary>
        public decimal ValorBruto { get; set; }

        public string TokenCobranca { get; set; }

        [ForeignKey("UsuarioCobranca")]
        public int UsuarioCobrancaId { get; set; }

        /// <summary>
        /// Nullable, so a charge may have no responsible user, while UsuarioCobrancaId is a
        /// required int.
        /// </summary>
        [ForeignKey("UsuarioResponsavel")]
        public int? UsuarioResponsavelId { get; set; }

        public string CodigoIdentificadorCupomDesconto { get; set; }

        public decimal ValorLiquido { get; set; }

        public decimal ValorDesconto { get; set; }

        public decimal ValorCredito { get; set; }

        public bool IsDeleted { get; set; }

        public bool Inativa { get; set; }

        public DateTime DataCadastro { get; set; }

        public DateTime DataAtualizacao { get; set; }

        public StatusCobranca StatusCobranca { get; set; }

        public string LinkPagamentoPagSeguro { get; set; }

        public string ReferencePagSeguro { get; set; }

        public string TransactionCode { get; set; }

        public bool ManuallyEdited { get; set; }

        public virtual UsuarioCobranca UsuarioCobranca { get; set; }

        /// <summary>
        /// Second link to UsuarioCobranca; UsuarioCobranca.Cobrancas uses InverseProperty to bind
        /// only to UsuarioCobranca and not to this navigation.
        /// </summary>
        public virtual UsuarioCobranca UsuarioResponsavel { get; set; }

        [JsonIgnore]
        public virtual Aplicacao Aplicacao { get; set; }

        [JsonIgnore]
        public virtual IList<LogTransacao> LogTransacao { get; set; }

        /// <summary>
        /// Holds one payment per charge; Pagamento.Cobranca is JsonIgnore, so serializing a charge
        /// includes its payment without looping back.
        /// </summary>
        public virtual Pagamento Pagamento { get; set; }

        public virtual IList<DoacaoLaboratorio> DoacaoLaboratorio { get; set; }

        [JsonIgnore]
        public virtual IList<AnuidadeGerada> AnuidadeGeradas { get; set; }

        public virtual IList<NotificacaoPagSeguro> NotificacoesPagSeguro { get; set; }

        /// <summary>
        /// Each new instance gets a new GUID string in the default 36-character hyphenated form as
        /// its token, and both dates are set from local time.
        /// </summary>
        public Cobranca()
        {
            TokenCobranca = Guid.NewGuid().ToString();
            DataCadastro = DateTime.Now;
            DataAtualizacao = DateTime.Now;
        }
    }
}
