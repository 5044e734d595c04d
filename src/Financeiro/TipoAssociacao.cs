/*
 * Association type with the same member (1) and non-member (2) values as TipoAssociacaoE.
 */
namespace Data.Entities.Financeiro
{
    public enum TipoAssociacao
    {
        Socio = 1,
        NaoSocio = 2
    }
}
