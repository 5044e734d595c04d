/*
 * Stores a card beneficiary account: affiliation number, access key, description, processing URL,
 * and the same PagSeguro flags and credentials as BeneficiarioBoleto.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Global
{
    public class BeneficiarioCartao
    {
        [Key]
        public int Id { get; set; }

        public int NumeroAfiliacao { get; set; }

        public string ChaveAcesso { get; set; }

        public string Descricao { get; set; }

        public string UrlProcessamento { get; set; }

        public bool IsPagSeguro { get; set; }

        public bool IsSandbox { get; set; }

        public string EmailPagSeguro { get; set; }

        public string TokenPagSeguro { get; set; }
    }
}
