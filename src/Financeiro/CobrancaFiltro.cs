/*
 * Carries search criteria for charges: ids, user login and category, coupon, description,
 * application, status, token, payment option, association type, beneficiary card and slip data,
 * registration, due and payment date ranges, and regional. Every numeric, enum and DateTime field
 * is non-nullable, so an unset criterion reads as 0 or DateTime.MinValue and looks the same as an
 * explicit zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class CobrancaFiltro
    {
        public int CobrancaId { get; set; }

        public string LoginUsuario { get; set; }

        public int UsuarioCobrancaId { get; set; }

        public string CodigoIdentificadorCupom { get; set; }

        /// <summary>
        /// Each date range is a start and end pair; nothing here checks that the start comes before
        /// the end.
        /// </summary>
        public DateTime DataCadastroInicial { get; set; }

        public DateTime DataCadastroFinal { get; set; }

        public string DescricaoCobranca { get; set; }

        public int AplicacaoId { get; set; }

        public StatusCobranca StatusCobranca { get; set; }

        public string Token { get; set; }

        public OpcaoPagamento OpcaoPagamento { get; set; }

        public TipoAssociacao TipoAssociacao { get; set; }

        public int CategoriaAssociado { get; set; }

        public int NumeroAfiliacaoBeneficiarioCartao { get; set; }

        public string AgenciaBeneficiarioBoleto { get; set; }

        public string ContaCorrenteBeneficiarioBoleto { get; set; }

        public DateTime DataVencimentoInicial { get; set; }

        public DateTime DataVencimentoFinal { get; set; }

        public DateTime DataPagamentoInicial { get; set; }

        public DateTime DataPagamentoFinal { get; set; }

        public int Regional { get; set; }
    }
}
