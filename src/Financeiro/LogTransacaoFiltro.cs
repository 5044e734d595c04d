/*
 * Criteria for searching transaction logs by registration date range, code and payment option;
 * unset values read as DateTime.MinValue or 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class LogTransacaoFiltro
    {
        public DateTime DataCadastroInicio { get; set; }

        public DateTime DataCadastroFinal { get; set; }

        public int Codigo { get; set; }

        public OpcaoPagamento OpcaoPagamento { get; set; }

    }
}
