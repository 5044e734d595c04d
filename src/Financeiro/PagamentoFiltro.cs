/*
 * Carries payment search criteria: transaction and payment date ranges, charge id, payment option,
 * charge description and origin, user login, category and association type, and card or slip
 * beneficiary data. Non-nullable fields read as 0, DateTime.MinValue or null when left unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class PagamentoFiltro
    {
        public DateTime DataTransacaoInicio { get; set; }
        public DateTime DataTransacaoFinal { get; set; }
        public int CobrancaId { get; set; }
        public OpcaoPagamento OpcaoPagamento { get; set; }
        public string DescricaoCobranca { get; set; }
        public string OrigemCobranca { get; set; }
        public int CategoriaAssociado { get; set; }
        public string LoginUsuario { get; set; }
        public TipoAssociacao TipoAssociacao { get; set; }

        public DateTime DataPagamentoInicial { get; set; }
        public DateTime DataPagamentoFinal { get; set; }

        public int NumeroAfiliacaoBeneficiarioCartao { get; set; }
        public string AgenciaBeneficiarioBoleto { get; set; }
        public string ContaCorrenteBeneficiarioBoleto { get; set; }
    }
}
