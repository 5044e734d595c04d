/*
 * Charge states from open (1) to cancelled (4). Zero matches no member.
 */
namespace Data.Entities.Financeiro
{
    public enum StatusCobranca
    {
        EmAberto = 1,
        EmProcesso = 2,
        Finalizado = 3,
        Cancelado = 4
    }
}
