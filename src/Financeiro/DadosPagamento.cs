/*
 * Carries one Boleto reference and one Cartao reference, either of which may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class DadosPagamento
    {
        public Boleto Boleto { get; set; }
        public Cartao Cartao { get; set; }
    }
}
