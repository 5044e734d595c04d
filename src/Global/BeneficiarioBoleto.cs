/*
 * Stores a bank-slip beneficiary account: holder, CPF or CNPJ, bank code, branch and account with
 * separate check digits, cedente code, wallet, species, company code, encryption key, processing
 * URL and PagSeguro settings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Global
{
    public class BeneficiarioBoleto
    {
        [Key]
        public int Id { get; set; }

        public string NomeTitular { get; set; }

        public string CpfCnpj { get; set; }

        public string CodigoBanco { get; set; }

        public string Agencia { get; set; }

        public string ContaCorrente { get; set; }

        public string CodigoCedente { get; set; }

        public int Carteira { get; set; }

        public string Especie { get; set; }

        /// <summary>
        /// Both check digits are ints, so only numeric digits can be stored here.
        /// </summary>
        public int DigitoAgencia { get; set; }

        public int DigitoContaCorrente { get; set; }

        public string Descricao { get; set; }

        public bool CobrancaRegistrada { get; set; }

        public string CodigoEmpresa { get; set; }

        public string ChaveCriptografia { get; set; }

        public string UrlProcessamento { get; set; }

        /// <summary>
        /// IsPagSeguro, IsSandbox, EmailPagSeguro and TokenPagSeguro are the same four fields that
        /// BeneficiarioCartao carries.
        /// </summary>
        public bool IsPagSeguro { get; set; }

        public bool IsSandbox { get; set; }

        public string EmailPagSeguro { get; set; }

        public string TokenPagSeguro { get; set; }
    }
}
