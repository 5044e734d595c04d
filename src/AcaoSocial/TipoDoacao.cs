/*
 * Donation mode: delivery (1) or pickup (2). Zero matches no member.
 */
namespace Data.Entities.AcaoSocial
{
    public enum TipoDoacao
    {
        Entrega = 1,
        Retirada = 2
    }
}
