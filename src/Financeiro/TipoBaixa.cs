/*
 * Settlement kind: automatic (1) or manual (2). Zero is not defined.
 */
namespace Data.Entities.Financeiro
{
    public enum TipoBaixa
    {
        Automatica = 1,
        Manual = 2
    }
}
