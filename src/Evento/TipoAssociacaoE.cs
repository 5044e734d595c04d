/*
 * Event association type: member (1) or non-member (2). Values start at one.
 */
namespace Data.Entities.Evento
{
    public enum TipoAssociacaoE
    {
        Socio = 1,
        NaoSocio = 2
    }
}
