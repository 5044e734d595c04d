/*
 * Event coupon control: by CPF list (1) or by the balance of registrations made (2).
 */
namespace Data.Entities.Evento
{
    public enum TipoControleCupomE
    {
        PorListaCPF = 1,
        PorSaldoDeInscricoesRealizadas = 2
    }
}
