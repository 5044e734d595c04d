/*
 * Transaction outcome with zero as Sucesso, so a default value reads as success.
 */
namespace Data.Entities.Financeiro
{
    public enum StatusTransacao
    {
        Sucesso = 0,
        Falha = 1

    }
}
