/*
 * Card brands numbered 1 to 6. A zero value matches no brand.
 */
namespace Data.Entities.Financeiro
{
    public enum BandeiraCartao
    {
        Visa = 1,
        Mastercard = 2,
        Diners = 3,
        Discover = 4,
        Elo = 5, 
        Amex = 6
    }
}
