/*
 * Carries receipt search criteria: payment date range, charge, payment option, description,
 * application, user login, category, association type, and card or slip beneficiary data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class RecebivelFiltro
    {
        /// <summary>
        /// Unset dates read as DateTime.MinValue and unset ids as 0, which a query cannot tell
        /// apart from real values.
        /// </summary>
        public DateTime DataPagamentoInicio { get; set; }
        public DateTime DataPagamentoFinal { get; set; }

        public int CobrancaId { get; set; }
        public OpcaoPagamento OpcaoPagamento { get; set; }
        public string DescricaoCobranca { get; set; }
        public int AplicacaoId { get; set; }

        public int CategoriaAssociado { get; set; }
        public string LoginUsuario { get; set; }
        public TipoAssociacao TipoAssociacao { get; set; }

        public int NumeroAfiliacaoBeneficiarioCartao { get; set; }
        public string AgenciaBeneficiarioBoleto { get; set; }
        public string ContaCorrenteBeneficiarioBoleto { get; set; }

    }
}
