/*
 * Holds the card and cardholder data for a card payment: brand, holder name, number, installment
 * count, expiry, security-code indicator, holder birth date and CPF, token, and failure reason.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class CedenteCartao
    {
        [Key]
        public int Id { get; set; }

        public BandeiraCartao Bandeira { get; set; }

        public string NomePortador { get; set; }

        public string NumeroCartao { get; set; }

        /// <summary>
        /// Installment count as a plain int; this class imposes no range on it.
        /// </summary>
        public int Parcela { get; set; }

        public string Produto { get; set; }

        public DateTime DataVencimentoCartao { get; set; }

        public IndicadorCodigoSegurancaCartao IndicadorCodigoSeguranca { get; set; }

        public string MotivoFalha { get; set; }

        public DateTime DataNascimentoPortador { get; set; }

        public string CpfPortador { get; set; }

        public string TokenCartao { get; set; }
    }
}
