/*
 * Import states from waiting (1) through processing (2) to finished (3). No zero member.
 */
namespace Data.Entities.Anuidade
{
    public enum ImportaAnuidadeStatus
    {
        Aguardando = 1,
        Processando = 2,
        Finalizado = 3
    }
}
