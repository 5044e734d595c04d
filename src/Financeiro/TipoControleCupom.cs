/*
 * Coupon control modes whose names and values match TipoControleCupomE, in the financial
 * namespace.
 */
namespace Data.Entities.Financeiro
{
    public enum TipoControleCupom
    {
        PorListaCPF = 1,
        PorSaldoDeInscricoesRealizadas = 2
    }
}
