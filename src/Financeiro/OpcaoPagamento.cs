/*
 * Payment methods with Nenhum as zero, so a default value means none is chosen.
 */
namespace Data.Entities.Financeiro
{
    public enum OpcaoPagamento
    {
        Nenhum = 0,
        Boleto = 1,
        Cartao = 2,
        Cheque = 3,
        Dinheiro = 4,
        Deposito = 5
    }
}
