/*
 * Event payment option: boleto (1) or card (2). Zero matches no member.
 */
namespace Data.Entities.Evento
{
    public enum OpcaoPagamentoE
    {
        Boleto = 1,
        Cartao = 2
    }
}
