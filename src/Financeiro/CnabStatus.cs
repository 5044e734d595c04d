/*
 * CNAB processing states, using the same 1 to 3 values as ImportaAnuidadeStatus.
 */
namespace Data.Entities.Financeiro
{
    public enum CnabStatus
    {
        Aguardando = 1,
        Processando = 2,
        Finalizado = 3
    }
}
